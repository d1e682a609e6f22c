/*
 * Opens the application's windows against an in-memory globals.data and drives them through the
 * statically imported Modal helpers Get, Click and Run, with one handler for each window that
 * opens, in order. The tests cover the grid search, the report criteria and date limit, the month
 * list and chart of the balance, and a licence transfer through the stub licensing control. Each
 * test replaces the globals it reads, because those globals and the statics of frmSearch and
 * frmReportSet outlive a single test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Welsabex;
using Xunit;
using static Modal;

// The windows read globals and frmSearch/frmReportSet keep statics, so these stay in one collection.
[Collection("Welsabex")]
public class FormsTests
{
    [Fact]
    public void SearchMovesToEachCellHoldingTheTextInTurnAndSaysWhenNoneIsLeft()
    {
        // A fresh dataset is used so that rows from earlier tests do not leak into this one.
        globals.data = new welsabexDataSet();
        DataTable plans = globals.data.Tables["Абонамент"];
        // Three names contain "карта" in some letter case. The search starts after the current
        // cell in row 0, so it finds row 1 and then row 2. The third search finds nothing, shows a
        // box and leaves the grid on row 2.
        plans.Rows.Add("Месечна карта", 30m, 30, 12);
        plans.Rows.Add("Годишна КАРТА", 300m, 365, 0);
        plans.Rows.Add("Карта 10 посещения", 20m, 60, 10);
        plans.Rows.Add("Дневна", 5m, 1, 1);
        // The grid as frmEditDatabase binds it, and the search as its Търсене opens it.
        using (Form editor = new Form())
        {
            DataGridView grid = new DataGridView { DataSource = globals.data, DataMember = "Абонамент", Dock = DockStyle.Fill };
            editor.Controls.Add(grid);
            editor.Show();
            grid.CurrentCell = grid[0, 0];
            // frmSearch takes its grid from this static field, so the field is set before the form
            // is created.
            frmSearch.dgData = grid;
            frmSearch search = new frmSearch();
            search.Show(editor);
            Assert.True(frmSearch.active);
            Get<TextBox>(search, "txtSearch").Text = "карта";

            List<int> rows = new List<int>();
            for (int i = 0; i < 2; i++)
            {
                Click(search, "pbOK");
                rows.Add(grid.CurrentCell.RowIndex);
            }
            string said = null;
            Run(() => Click(search, "pbOK"), box => { said = box.Text; box.Close(); });

            Assert.Equal(new[] { 1, 2 }, rows);
            Assert.Equal("Търсене", said);
            Assert.Equal(2, grid.CurrentCell.RowIndex);
            Click(search, "pbCancel");
            Assert.False(frmSearch.active);
        }
    }

    [Fact]
    public void ReportSetGivesTheReportItsCriteriaTableAndTheCalendarsDateLimit()
    {
        globals.data = new welsabexDataSet();
        DataTable sales = globals.data.Tables["Продажби"];
        sales.Rows.Add(null, "Вода", 3f, 1.5m, DateTime.Today);
        sales.Rows.Add(null, "Вода", 1f, 1.5m, DateTime.Today);
        sales.Rows.Add(null, "Вода", 5f, 1.5m, DateTime.Today.AddDays(1));
        sales.Rows.Add(null, "Вода", 4f, 1.5m, DateTime.Today.AddDays(3));
        // The static date is reset, so the test can see that opening the form sets it to today.
        frmReportSet.date = DateTime.MinValue;
        DateTime opened = DateTime.MinValue;
        object[] tables = null, columns = null;
        frmReportSet set = new frmReportSet();
        DialogResult result = DialogResult.None;

        // As frmAnalyses' Справки: the table, one criterion, a date from the calendar, then OK.
        Run(() => result = set.ShowDialog(),
            f =>
            {
                opened = frmReportSet.date;
                ComboBox cbTable = Get<ComboBox>(f, "cbTable");
                tables = cbTable.Items.Cast<object>().ToArray();
                cbTable.SelectedItem = "Продажби";
                columns = Get<DataGridViewComboBoxColumn>(f, "colColumn").Items.Cast<object>().ToArray();
                ((DataTable)Get<DataGridView>(f, "dgFilter").DataSource).Rows.Add("Кол", ">", "1");
                Get<Button>(f, "btnDate").PerformClick();
            },
            calendar =>
            {
                Get<MonthCalendar>(calendar, "cal").SetDate(DateTime.Today.AddDays(1));
                Get<Button>(calendar, "btnOK").PerformClick();
            },
            f => Click(f, "pbOK"));

        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(DateTime.Today, opened);
        Assert.Equal(DateTime.Today.AddDays(1), frmReportSet.date);
        Assert.DoesNotContain("Рецепта TID", tables);
        Assert.Contains("Продажби", tables);
        Assert.Equal(sales.Columns.Cast<DataColumn>().Select(c => c.ColumnName), columns);
        DataTable filter = set.GetFilterDataTable();
        Assert.Equal("Продажби", filter.TableName);
        Assert.Equal(new[] { "Колона", "Оператор", "Стойност" }, filter.Columns.Cast<DataColumn>().Select(c => c.ColumnName));

        DataView shown = null;
        // frmReport is built inside Run in case it opens a window of its own.
        Run(() => shown = (DataView)Get<DataGridView>(new frmReport(globals.data.Tables[filter.TableName], filter), "dgData").DataSource);
        // Кол > 1 up to tomorrow: today's 3 and tomorrow's 5.
        Assert.Equal(new[] { 3f, 5f }, shown.Cast<DataRowView>().Select(r => (float)r["Кол"]));
    }

    [Fact]
    public void BalanceSetListsTheMonthsNewestFirstAndDrawsUpToFiveFromTheirFirstDay()
    {
        globals.data = new welsabexDataSet();
        DataTable sales = globals.data.Tables["Продажби"], deliveries = globals.data.Tables["Доставки"];
        foreach (DateTime d in new[] { new DateTime(2023, 11, 20), new DateTime(2024, 1, 5), new DateTime(2024, 1, 1), new DateTime(2024, 2, 10), new DateTime(2024, 4, 3), new DateTime(2024, 5, 15), new DateTime(2024, 6, 1) })
            sales.Rows.Add(null, "Вода", 2f, 1.5m, d);
        deliveries.Rows.Add(null, null, 10f, 1m, new DateTime(2024, 3, 1));
        deliveries.Rows.Add(null, null, 10f, 1m, new DateTime(2023, 12, 31));
        // A deleted sale's month is not offered.
        globals.data.AcceptChanges();
        sales.Rows[6].Delete();
        // The December and March entries come from the deliveries and June is gone, so months are
        // gathered from both tables and deleted rows are skipped; months 11 and 12 belong to 2023.
        string[] expected = new[] { 5, 4, 3, 2, 1, 12, 11 }.Select(m => new ListBoxItem(new DateTime(m > 10 ? 2023 : 2024, m, 1)).ToString()).ToArray();
        string[] listed = null;
        int ticked = 0;
        Charting.Series[] drawn = null;

        Run(() => new frmBalanceSet().ShowDialog(),
            f =>
            {
                CheckedListBox months = Get<CheckedListBox>(f, "clbMonths");
                listed = months.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                // All seven months are ticked, but only five stay checked.
                for (int i = 0; i < months.Items.Count; i++)
                    months.SetItemChecked(i, true);
                ticked = months.CheckedItems.Count;
                Click(f, "pbOK");
            },
            balance =>
            {
                drawn = Get<Charting.Series[]>(Get<Charting.Chart>(balance, "chart"), "series");
                balance.Close();
            });

        Assert.Equal(expected, listed);
        // Two days of one month are one month wherever months are gathered.
        Assert.Single(new[] { new ListBoxItem(new DateTime(2024, 1, 5)), new ListBoxItem(new DateTime(2024, 1, 1)) }.Distinct());
        Assert.Equal(5, ticked);
        Assert.Equal(expected.Take(5), drawn.Select(s => s.Name));
        // The 1st of January and of March are in: each month is read from its first day.
        Assert.Equal(3.0, drawn[4][0]);
        Assert.Equal(-10.0, drawn[2][0]);
    }

    [Fact]
    public void TransferFromTheRegistrationShowsTheControlsRefusal()
    {
        // The stub control refuses every transfer, so the answer that comes back is its fixed
        // refusal text.
        globals.oSolar = new Stubs.Solarcontrol();
        globals.RegType = RegistrationType.Registered;
        globals.settings = new Settings { RegisteredTo = "Клуб" };
        globals.ProductSerial = globals.oSolar.GenerateSerial(null, null);
        string empty = null, answer = null, warned = null;

        using (frmRegistration registration = new frmRegistration())
        {
            // As frmRegistration's Transfer: no serial is refused there and then, a serial goes to the control.
            Run(() => Click(registration, "pbTransfer"),
                f => Click(f, "pbOK"),
                box => { warned = box.Text; box.Close(); },
                f =>
                {
                    empty = Get<TextBox>(f, "txtAnswer").Text;
                    Get<TextBox>(f, "txtSerial").Text = "1A2B-3C4D-5E6F-7A8B";
                    Click(f, "pbOK");
                },
                f =>
                {
                    answer = Get<TextBox>(f, "txtAnswer").Text;
                    Click(f, "pbCancel");
                });
        }

        Assert.Equal("Въведете номер", warned);
        Assert.Equal("", empty);
        Assert.Equal(globals.oSolar.TransferLicense("1A2B-3C4D-5E6F-7A8B"), answer);
        Assert.Contains("не може", answer);
    }
}
