/*
 * Each test gets a club of its own and then drives its windows the way a person would. The Club
 * constructor copies the shipped data files into a new temporary folder and points DataBase.Folder
 * at it. It then refills the one shared data set from those files and resets the globals the
 * windows read. xUnit builds a new instance for every test and calls Dispose afterwards, which
 * puts the folder back and deletes the copy. Each Run call hands the windows it opens to the step
 * lambdas in the order they appear. The asserts then read the result either from the files again,
 * through DataBase.Load, or from the tables in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welsabex;
using Xunit;
using static Modal;

// A club as the program finds it: the shipped data copied to a folder of its own, the shipped
// employee logged in, and the windows' settings (never save on closing, unless a test says so).
public abstract class Club : IDisposable
{
    // frmBuyReceipt keeps the tables of the first data set it meets, so every test fills this one.
    static readonly welsabexDataSet Data = new welsabexDataSet();
    /// <summary>
    /// The Guid keeps concurrent or leftover folders apart, so no test sees another test's files.
    /// </summary>
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "welsabex-club-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// This is captured as a field initializer, before the constructor body changes
    /// DataBase.Folder, so Dispose can restore the value.
    /// </summary>
    readonly string oldFolder = DataBase.Folder;

    /// <summary>
    /// The files must be copied before DataBase.Folder is switched and the data loaded.
    /// AcceptChanges marks the loaded rows Unchanged, so only the rows a test adds or edits count
    /// as changes.
    /// </summary>
    protected Club()
    {
        Directory.CreateDirectory(folder);
        // File.Copy would throw on an existing target, but the folder was just created, so it
        // starts empty.
        foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data")))
            File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
        DataBase.Folder = folder;
        Data.Clear();
        Data.Merge(DataBase.Load());
        Data.AcceptChanges();
        globals.data = Data;
        globals.book = ReceiptBook.Load(Path.Combine(folder, "Recipes.xml"));
        globals.settings = new Settings { saveType = SaveType.NeverSave };
        // The first employee row becomes the logged-in user, so the shipped data must hold at
        // least one employee. A test that needs other rights replaces this user.
        globals.user = (СлужителиRow)Data.Tables["Служители"].Rows[0];
        globals.oSolar = new Stubs.Solarcontrol();
        globals.RegType = RegistrationType.Trial;
    }

    /// <summary>
    /// Deleting recursively removes the copied files and everything the windows saved there during
    /// the test.
    /// </summary>
    public void Dispose()
    {
        DataBase.Folder = oldFolder;
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// This reads through globals.data rather than Data, so it follows a test that replaces the
    /// data set.
    /// </summary>
    protected static DataTable Table(string name) => globals.data.Tables[name];

    // The cell texts of a grid's rows.
    protected static string[][] Rows(DataGridView grid) =>
        grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();

    // A click on a grid's cell, or on a row's header where the column is -1.
    protected static void ClickCell(DataGridView grid, int column, int row, int clicks = 1)
    {
        // For a column of -1 this gives the row header's rectangle. For a cell that is not
        // displayed, the rectangle is empty, so the click lands at the grid's corner.
        System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
        // Aiming 5 pixels in from the corner puts the press inside the cell and off its border
        // line.
        Mouse(grid, cell.X + 5, cell.Y + 5, clicks);
    }

    /// <summary>
    /// The surname is fixed, so the grids show names such as "Иван Петров". Other columns keep
    /// their defaults, and the row is returned so a test can set or read its links.
    /// </summary>
    protected static DataRow Client(string name, DateTime? birth = null, DateTime? inSince = null, DateTime? outAt = null)
    {
        DataRow client = Table("Клиенти").NewRow();
        client["Име"] = name;
        client["Фамилия"] = "Петров";
        // The object cast lets ?? pick DBNull.Value for a missing date, because a null DateTime?
        // boxes to null.
        client["Рожд дата"] = (object)birth ?? DBNull.Value;
        client["Посл посещение от"] = (object)inSince ?? DBNull.Value;
        client["Посл посещение до"] = (object)outAt ?? DBNull.Value;
        Table("Клиенти").Rows.Add(client);
        return client;
    }
}

/// <summary>
/// Sharing one collection name makes xUnit run these classes one after another, which the static
/// data set and the globals require.
/// </summary>
[Collection("Welsabex")]
public class JobsTests : Club
{
    [Fact]
    public void EditorSavesAChangedCellToTheTablesFile()
    {
        // The values follow the column order name, price, days, visits, as the subscription sale
        // test bears out.
        Table("Абонамент").Rows.Add("Месечна карта", 30m, 30, 12);
        Table("Абонамент").Rows.Add("Годишна карта", 300m, 365, 0);
        Run(() => new frmEditDatabase(Table("Абонамент")).ShowDialog(), f =>
        {
            DataGridView grid = Get<DataGridView>(f, "dgData");
            grid.CurrentCell = grid[1, 0];
            // The cell opens for editing as it is entered; the text typed in it is taken as the row is left.
            grid.EditingControl.Text = "35";
            // Moving to another row commits the typed text before saving.
            grid.CurrentCell = grid[1, 1];
            Get<ToolStripButton>(f, "tbbSave").PerformClick();
        });
        // The value is read from the files, not from memory, so this checks that the save wrote
        // it.
        Assert.Equal(35m, DataBase.Load().Tables["Абонамент"].Rows[0]["Цена"]);
    }

    [Fact]
    public void RecordEditedInItsOwnWindowChangesTheRowInPlace()
    {
        Table("Абонамент").Rows.Add("Месечна карта", 30m, 30, 12);
        Table("Абонамент").Rows.Add("Годишна карта", 300m, 365, 0);
        Run(() => new frmEditDatabase(Table("Абонамент")).ShowDialog(),
            f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dgData");
                // Selecting the second row means tbbEdit opens that row. The asserts below check
                // that the row count stays at 2 and the first row is untouched.
                grid.CurrentCell = grid[0, 1];
                Get<ToolStripButton>(f, "tbbEdit").PerformClick();
            },
            edit =>
            {
                // The text uses FalseDecPoint, so the window has to accept the other separator:
                // "320" plus that separator plus "5" must become 320.5.
                Get<TextBox[]>(edit, "txt")[1].Text = "320" + globals.FalseDecPoint + "5";
                Click(edit, "pbOK");
            });
        Assert.Equal(2, Table("Абонамент").Rows.Count);
        Assert.Equal(320.5m, Table("Абонамент").Rows[1]["Цена"]);
        Assert.Equal(30m, Table("Абонамент").Rows[0]["Цена"]);
    }

    [Fact]
    public void FirstCardAndClientOfANewClubAreAddedThroughTheRecordWindow()
    {
        // The new club starts with no cards and no clients. tbbEdit with nothing selected opens an
        // empty record, and the table combo switches what the editor shows.
        DataTable clients = Table("Клиенти");
        Run(() => new frmEditDatabase(Table("Карти")).ShowDialog(),
            f => Get<ToolStripButton>(f, "tbbEdit").PerformClick(),
            card =>
            {
                Get<TextBox[]>(card, "txt")[0].Text = "1";
                // The single check box other than chkNew is the card's own flag; Single throws if
                // there is more than one.
                card.Controls.OfType<CheckBox>().Single(c => c != ((frmEdit)card).chkNew).Checked = true;
                Click(card, "pbOK");
            },
            f =>
            {
                Get<ToolStripComboBox>(f, "tbcTable").SelectedItem = "Клиенти";
                Get<ToolStripButton>(f, "tbbEdit").PerformClick();
            },
            client =>
            {
                Get<TextBox[]>(client, "txt")[clients.Columns["Име"].Ordinal].Text = "Иван";
                // The combos carry their column's ordinal in Tag. Index 0 picks the only card,
                // number 1, which was just added.
                Get<ComboBox[]>(client, "cmb").Single(c => (int)c.Tag == clients.Columns["Карта №"].Ordinal).SelectedIndex = 0;
                Click(client, "pbOK");
            },
            f =>
            {
                Get<ToolStripComboBox>(f, "tbcTable").SelectedItem = "Карти";
                Get<ToolStripButton>(f, "tbbSave").PerformClick();
            });
        // Single fails if the shipped file had clients or if the save lost the new one.
        DataRow saved = DataBase.Load().Tables["Клиенти"].Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { "Иван", 1 }, new[] { saved["Име"], saved["Карта №"] });
    }

    [Fact]
    public void ClientOpenedInTheRecordWindowKeepsItsLinksAndTakesTheNewAddress()
    {
        Table("Карти").Rows.Add(1, false);
        Table("Карти").Rows.Add(2, true);
        DataRow client = Client("Иван");
        // All three links point at row 1 of their tables. The second card exists so the card combo
        // has another choice it must not drift to.
        client["Снимка №"] = client["Служител №"] = client["Карта №"] = 1;
        client["Адрес"] = "София";
        string[] chosen = null;
        Run(() => new frmEditDatabase(Table("Клиенти")).ShowDialog(),
            f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dgData");
                ClickCell(grid, grid.Columns["Адрес"].Index, 0);
                Get<ToolStripButton>(f, "tbbEdit").PerformClick();
            },
            edit =>
            {
                // Each link combo should show the row's own value, "1", when the window opens.
                chosen = Get<ComboBox[]>(edit, "cmb").Select(c => c.Text).ToArray();
                Get<TextBox[]>(edit, "txt")[client.Table.Columns["Адрес"].Ordinal].Text = "Варна";
                Click(edit, "pbOK");
            },
            f =>
            {
                // The address cell the record was picked by is left.
                DataGridView grid = Get<DataGridView>(f, "dgData");
                ClickCell(grid, grid.Columns["Име"].Index, 0);
            });
        Assert.Equal(new[] { "1", "1", "1" }, chosen);
        // The same DataRow object is checked, so the edit must change it in place and keep its
        // card.
        Assert.Equal(new object[] { "Варна", 1 }, new[] { client["Адрес"], client["Карта №"] });
    }

    [Fact]
    public void BirthDatePickedFromTheCalendarLandsInTheCellAndIsSaved()
    {
        Client("Иван", new DateTime(1990, 5, 1));
        DateTime picked = new DateTime(1990, 5, 13);
        Run(() => new frmEditDatabase(Table("Клиенти")).ShowDialog(),
            f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dgData");
                // The double click opens the calendar as a modal window, so tbbSave runs only
                // after the calendar step has closed it.
                ClickCell(grid, grid.Columns["Рожд дата"].Index, 0, 2);
                Get<ToolStripButton>(f, "tbbSave").PerformClick();
            },
            calendar =>
            {
                // The picked day differs from the stored 1 May, so the assert proves the
                // calendar's value was used.
                Get<MonthCalendar>(calendar, "cal").SetDate(picked);
                Get<Button>(calendar, "btnOK").PerformClick();
            });
        Assert.Equal(picked, DataBase.Load().Tables["Клиенти"].Rows[0]["Рожд дата"]);
    }

    [Fact]
    public void SubscriptionSoldToAClientIsRecordedAndSaved()
    {
        Table("Абонамент").Rows.Add("Месечна карта", 30m, 30, 12);
        Table("Абонамент").Rows.Add("Карта 10 посещения", 20m, 60, 10);
        // Column 0 holds the number the table gave the new client; it is typed into the input box
        // that follows.
        object number = Client("Иван")[0];
        Run(() => new frmMain().ShowDialog(),
            main => main.Controls.OfType<Button>().Single(b => b.Text == "Нов абонамент").PerformClick(),
            box => Enter(box, number.ToString()),
            buy =>
            {
                // Index 1 is the 60-day, 10-visit card priced 20, so the expected expiry is today
                // plus 60 days.
                Get<ComboBox>(buy, "cbAbonament").SelectedIndex = 1;
                Click(buy, "pbOK");
            });

        welsabexDataSet saved = DataBase.Load();
        DataRow sub = saved.Tables["Абонаменти"].Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { "Карта 10 посещения", number, DateTime.Today.AddDays(60), 10 }, new[] { sub["Абонамент"], sub["Клиент №"], sub["Изтича на"], sub["Ост посещения"] });
        DataRow sale = saved.Tables["Продажби"].Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { "Карта 10 посещения", 1f, 20m }, new[] { sale["Продукт/Услуга"], sale["Кол"], sale["Цена"] });
        // The in-memory table must hold the one subscription too, not only the file.
        Assert.Equal(1, Table("Абонаменти").Rows.Count);
    }

    [Fact]
    public void RecipeSoldPastTheStockIsRefusedAndWithinItRaisesTheSpending()
    {
        // The product has a price of 0.5 and no prior spending. The single delivery of 10 sets the
        // stock.
        Table("Продукти").Rows.Add("Портокал", 0.5m, 0f, DateTime.Today);
        Table("Доставки").Rows.Add(null, "Портокал", 10f, 0.3m, DateTime.Today);
        string refused = null;
        // Three oranges a glass, ten in stock: 2 glasses, then 2 more are past it, then 1 more is not.
        Run(() => new frmMain().ShowDialog(),
            main => main.Controls.OfType<Button>().Single(b => b.Text == "Рецепти").PerformClick(),
            buy =>
            {
                Get<ComboBox>(buy, "cbReceipts").SelectedItem = "Фреш от портокали";
                Add(buy, "2");
                // This second Add is refused with a message box, which becomes the next window
                // handed to a step; the sale window comes back after it closes.
                Add(buy, "2");
            },
            box => { refused = box.Text; box.Close(); },
            buy =>
            {
                Add(buy, "1");
                Click(buy, "pbOK");
            });

        Assert.Equal("Недостатъчна наличност", refused);
        DataRow orange = DataBase.Load().Tables["Продукти"].Rows.Find("Портокал");
        // After 3 glasses at three oranges each, the spending is 9.
        Assert.Equal(9f, orange["Разход"]);
        // The 10 delivered less the 9 spent leaves 1. This value is read from memory, not from the
        // file.
        Assert.Equal(1f, Table("Продукти").Rows[0]["Кр салдо"]);
        DataRow sale = DataBase.Load().Tables["Продажби"].Rows.Cast<DataRow>().Single();
        // The sale is recorded under the product, for its 9 pieces at the product's price.
        Assert.Equal(new object[] { "Портокал", 9f, 0.5m }, new[] { sale["Продукт/Услуга"], sale["Кол"], sale["Цена"] });

        // With no recipes in the book, Добави adds nothing.
        globals.book.receipts.Clear();
        // The value -1 marks that the step never ran.
        int listed = -1;
        Run(() => new frmBuyReceipt().ShowDialog(), buy =>
        {
            Add(buy, "1");
            listed = Get<DataGridView>(buy, "dgData").Rows.Count;
            Click(buy, "pbCancel");
        });
        Assert.Equal(0, listed);
    }

    /// <summary>
    /// Types a quantity and clicks the add button of the recipe sale window.
    /// </summary>
    static void Add(Form buy, string glasses)
    {
        Get<TextBox>(buy, "txtQuantity").Text = glasses;
        Get<Button>(buy, "btnAdd").PerformClick();
    }

    [Fact]
    public void ClientsInTheClubAreThoseAndTheGuestsWhoCameAndHaveNotLeft()
    {
        // Мария arrives at 8:30, Петър came and left, Георги never came, and Иван arrives at 8:15.
        // The guest card comes in at 9:00 with no exit time.
        DateTime day = new DateTime(2024, 3, 5);
        Client("Мария", inSince: day.AddHours(8.5));
        Client("Петър", inSince: day.AddHours(7), outAt: day.AddHours(8));
        Client("Георги");
        Client("Иван", inSince: day.AddHours(8.25));
        Table("Карти за гости").Rows.Add(5, "Гост", day.AddHours(9), null);
        string[][] rows = null;
        string total = null;
        Run(() => new frmAnalyses().ShowDialog(),
            f => Get<Button>(f, "btnClients").PerformClick(),
            clients =>
            {
                rows = Rows(Get<DataGridView>(clients, "dgData"));
                total = Get<Label>(clients, "lblTotal").Text;
                clients.Close();
            });
        // Column 1 holds the full name. The expected order follows the arrival times 8:15, 8:30
        // and 9:00.
        Assert.Equal(new[] { "Иван Петров", "Мария Петров", "Гост" }, rows.Select(r => r[1]));
        Assert.Equal(Functions.GetDateTimeString(day.AddHours(9)), rows[2][2]);
        // The total counts the two clients and the guest, 3.
        Assert.EndsWith("3", total);
    }

    [Fact]
    public void BirthdaysWithinThirtyDaysOfClientsEmployeesOrBoth()
    {
        DateTime today = DateTime.Today;
        // Birthdays fall at +20, +45, -2 and +3 days, so only Иван and Георги fall within the 30
        // days ahead. The birth years differ, which shows the age does not matter.
        Client("Иван", today.AddDays(20).AddYears(-30));
        Client("Мария", today.AddDays(45).AddYears(-30));
        Client("Петър", today.AddDays(-2).AddYears(-30));
        Client("Георги", today.AddDays(3).AddYears(-25));
        // Анна at +10 days is within the window and Стоян at +60 is not. The trailing false is the
        // admin flag.
        Table("Служители").Rows.Add(null, "Анна", "Илиева", today.AddDays(10).AddYears(-40), false);
        Table("Служители").Rows.Add(null, "Стоян", "Илиев", today.AddDays(60).AddYears(-40), false);
        string[][][] shown = new string[3][][];
        Run(() => new frmAnalyses().ShowDialog(),
            f => Get<Button>(f, "btnBirthdays").PerformClick(),
            birthdays =>
            {
                for (int i = 0; i < 3; i++)
                {
                    // Indexes 0, 1 and 2 select clients, employees and both, as the asserts below
                    // bear out.
                    Get<ComboBox>(birthdays, "cbTypes").SelectedIndex = i;
                    shown[i] = Rows(Get<DataGridView>(birthdays, "dgData"));
                }
                birthdays.Close();
            });
        Assert.Equal(new[] { "Георги Петров", "Иван Петров" }, shown[0].Select(r => r[0]));
        Assert.Equal(new[] { "Анна Илиева" }, shown[1].Select(r => r[0]));
        Assert.Equal(new[] { "Иван Петров", "Георги Петров", "Анна Илиева" }, shown[2].Select(r => r[0]));
        // Column 1 names each row's kind when both are shown.
        Assert.Equal(new[] { "клиент", "клиент", "служител" }, shown[2].Select(r => r[1]));
    }

    [Fact]
    public void MonthsBalanceIsEachDaysSalesLessItsDeliveries()
    {
        // March 2024 has 31 days, so the series has 31 points, one per day.
        DateTime march = new DateTime(2024, 3, 1);
        Table("Продажби").Rows.Add(null, "Вода", 2f, 1.5m, march);
        Table("Продажби").Rows.Add(null, "Вода", 1f, 10m, march.AddDays(14).AddHours(18));
        Table("Продажби").Rows.Add(null, "Вода", 4f, 1m, march.AddDays(30).AddHours(23));
        Table("Продажби").Rows.Add(null, "Вода", 9f, 1m, march.AddMonths(1));
        Table("Доставки").Rows.Add(null, "Вода", 10f, 0.5m, march.AddDays(14).AddHours(9));
        // A delivery on the day before March must stay out of the month.
        Table("Доставки").Rows.Add(null, "Вода", 10f, 0.5m, march.AddDays(-1));
        Charting.Series drawn = null;
        Run(() => new frmBalance(new List<DateTime> { march }).ShowDialog(), f =>
        {
            drawn = Get<Charting.Series[]>(Get<Charting.Chart>(f, "chart"), "series").Single();
            f.Close();
        });
        double[] expected = new double[31];
        expected[0] = 3;
        // Day 15 (index 14) sold 1 × 10 = 10 and took a delivery of 10 × 0.5 = 5, leaving 5. Day 1
        // gives 2 × 1.5 = 3 and day 31 gives 4 × 1 = 4.
        expected[14] = 5;
        expected[30] = 4;
        // The April sale is left out, so every other day stays 0.
        Assert.Equal(expected, drawn.data);
    }

    [Fact]
    public void ReportShowsTheRowsTheCriteriaLetThroughAndTheirSum()
    {
        DataTable sales = Table("Продажби");
        sales.Rows.Add(null, "Вода", 3f, 2.5m, DateTime.Today.AddDays(-3));
        sales.Rows.Add(null, "Сок", 2f, 3m, DateTime.Today.AddDays(-2));
        sales.Rows.Add(null, "Вода", 1f, 4m, DateTime.Today.AddDays(-1));
        // This sale is dated tomorrow, so the up-to-today bound on the next lines must drop it.
        sales.Rows.Add(null, "Вода", 5f, 1m, DateTime.Today.AddDays(1));
        DataTable filter = new DataTable();
        filter.Columns.AddRange(new[] { new DataColumn("Колона"), new DataColumn("Оператор"), new DataColumn("Стойност") });
        filter.Rows.Add("Продукт/Услуга", "=", "Вода");
        // As frmReportSet leaves it: up to today.
        frmReportSet.date = DateTime.Today;
        string[][] rows = null;
        string sum = null;
        Run(() => new frmReport(sales, filter).ShowDialog(), f =>
        {
            rows = Rows(Get<DataGridView>(f, "dgData"));
            sum = Get<Label>(f, "lblSum").Text;
            Click(f, "pbOK");
        });
        // Column 2 is the quantity. Сок fails the criterion and tomorrow's sale fails the date
        // bound.
        Assert.Equal(new[] { "3", "1" }, rows.Select(r => r[2]));
        // The sum is 3 × 2.5 + 1 × 4 = 11.5. Concatenating the double uses the current culture, as
        // the label does.
        Assert.Equal("Сума: " + 11.5 + " " + CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, sum);
    }

    [Fact]
    public void DayReportShowsTodaysSales()
    {
        DataTable sales = Table("Продажби");
        sales.Rows.Add(null, "Вода", 1f, 1m, DateTime.Today.AddMinutes(-1));
        sales.Rows.Add(null, "Вода", 2f, 1m, DateTime.Today);
        sales.Rows.Add(null, "Вода", 3f, 1m, DateTime.Today.AddHours(23.9));
        sales.Rows.Add(null, "Вода", 4f, 1m, DateTime.Today.AddDays(1));
        string[][] rows = null;
        Run(() => new frmAnalyses().ShowDialog(),
            f => Get<Button>(f, "btnDayReport").PerformClick(),
            report =>
            {
                rows = Rows(Get<DataGridView>(report, "dgData"));
                Click(report, "pbOK");
            });
        // The sale one minute before midnight belongs to yesterday and the one at midnight tonight
        // to tomorrow, which leaves quantities 2 and 3.
        Assert.Equal(new[] { "2", "3" }, rows.Select(r => r[2]));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ReportsAreForEmployeesWithAdminRightsOnly(bool admin)
    {
        // Rows.Add returns the new row, which is cast to the typed employee row. The last value is
        // the admin flag under test.
        globals.user = (СлужителиRow)Table("Служители").Rows.Add(null, "Анна", "Илиева", null, admin);
        using (frmAnalyses analyses = new frmAnalyses())
        {
            Assert.Equal(admin, Get<Button>(analyses, "btnReports").Enabled);
            // The day report stays open to every employee.
            Assert.True(Get<Button>(analyses, "btnDayReport").Enabled);
        }
    }

    [Theory]
    [InlineData("Клуб Сила", "1234-5678-9ABC", "Невалиден ключ")]
    [InlineData("", "1234-5678-9ABC", "Въведете име")]
    public void RegistrationIsRefusedAndSaysWhy(string name, string key, string said)
    {
        // The serial comes from the stub, so the key fails and nothing gets registered.
        globals.ProductSerial = globals.oSolar.GenerateSerial(null, null);
        string caption = null;
        bool stays = false;
        // Run returns what ShowDialog returned. The third step receives the registration window
        // again, because it is the newest visible one once the message box closes.
        DialogResult result = Run(() => new frmRegistration().ShowDialog(),
            f =>
            {
                Get<TextBox>(f, "txtName").Text = name;
                Get<TextBox>(f, "txtKey").Text = key;
                Click(f, "pbOK");
            },
            box => { caption = box.Text; box.Close(); },
            f => { stays = f is frmRegistration; Click(f, "pbCancel"); });
        Assert.Equal(said, caption);
        Assert.True(stays);
        Assert.Equal(DialogResult.Cancel, result);
        Assert.Equal(RegistrationType.Trial, globals.RegType);
        Assert.Null(globals.settings.RegisteredTo);
    }

    [Fact]
    public void StartLoadsTheDataAndLetsInOnlyAKnownEmployee()
    {
        string settingsFile = globals.SettingsFile;
        // Init reads its settings from a path inside the throwaway folder, and the real path is
        // restored straight after.
        globals.SettingsFile = Path.Combine(folder, "Settings.xml");
        // Clearing the data shows that Init is what loads it.
        globals.data = null;
        Program.Init();
        globals.SettingsFile = settingsFile;
        string said = null;
        // Employee 7 is refused with a message, and the input box is then shown again for employee
        // 1.
        Assert.True(Run(() => Program.LogIn(),
            box => Enter(box, "7"),
            box => { said = box.Text; box.Close(); },
            box => Enter(box, "1")));
        Assert.Equal("Непознат служител", said);
        Assert.Equal("Администратор", globals.user["Име"]);
        Assert.Equal(RegistrationType.Trial, globals.RegType);
        // Closing the input box without an answer makes LogIn return false.
        Assert.False(Run(() => Program.LogIn(), box => box.Close()));
    }
}
