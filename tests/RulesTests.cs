/*
 * Each test checks one rule the windows enforce, on the same fresh club that Club builds for every
 * test. The rules are which report rows a date criterion keeps and when a row delete is refused.
 * The rest cover how a flag that was never set is shown, the refusal of an empty required field,
 * and how closing the editor saves. The windows are driven through Modal, and the result is read
 * back from the row state, the bound view, or the files.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Welsabex;
using Xunit;
using static Modal;

[Collection("Welsabex")]
public class RulesTests : Club
{
    // A date criterion takes in or leaves out whole days, whatever the time of the sale.
    [Theory]
    [InlineData("=", new[] { 2, 3 })]
    [InlineData(">=", new[] { 2, 3, 4, 5 })]
    [InlineData("<=", new[] { 1, 2, 3 })]
    [InlineData("<>", new[] { 1, 4, 5 })]
    public void ReportsDateCriteriaTakeWholeDays(string op, int[] kept)
    {
        // The five sales fall at 23:00 the day before, midnight, 23:54, the next midnight and the
        // next noon. Their quantities are 1 to 5, so a kept row is known by its quantity.
        DateTime day = DateTime.Today.AddDays(-3);
        DataTable sales = Table("Продажби");
        foreach (DateTime at in new[] { day.AddHours(-1), day, day.AddHours(23.9), day.AddDays(1), day.AddDays(1).AddHours(12) })
            sales.Rows.Add(null, "Вода", sales.Rows.Count + 1f, 1m, at);
        DataTable filter = new DataTable();
        filter.Columns.AddRange(new[] { new DataColumn("Колона"), new DataColumn("Оператор"), new DataColumn("Стойност") });
        filter.Rows.Add("Дата", op, day.ToShortDateString());
        // All five sales lie before today, so the report's own upper date bound drops none of
        // them.
        frmReportSet.date = DateTime.Today;
        DataView shown = null;
        Run(() => new frmReport(sales, filter).ShowDialog(), f =>
        {
            shown = (DataView)Get<DataGridView>(f, "dgData").DataSource;
            f.Close();
        });
        Assert.Equal(kept.Select(k => (float)k), shown.Cast<DataRowView>().Select(r => (float)r["Кол"]));
    }

    // Deleting a row picked by its header with the Delete key asks first; a subscription with both
    // days and visits left, and the first picture, stay.
    [Theory]
    [InlineData("Абонаменти", 0, "Да", true, true)]
    [InlineData("Абонаменти", 1, "Да", false, false)]
    [InlineData("Абонаменти", 2, "Да", false, false)]
    [InlineData("Абонаменти", 1, "Не", true, false)]
    [InlineData("Галерия", 0, "Да", true, true)]
    [InlineData("Галерия", 1, "Да", false, false)]
    public void EditorRefusesToDeleteAValidSubscriptionOrTheFirstPicture(string table, int row, string answer, bool cancelled, bool warned)
    {
        DateTime today = DateTime.Today;
        // Columns are id, name, client, start, end and visits. The first has a day and a visit
        // left, the second has expired, and the third has no visits left.
        Table("Абонаменти").Rows.Add(null, "Месечна карта", 1, today.AddDays(-5), today.AddDays(1), 1);
        Table("Абонаменти").Rows.Add(null, "Месечна карта", 1, today.AddDays(-40), today.AddDays(-1), 5);
        Table("Абонаменти").Rows.Add(null, "Месечна карта", 1, today.AddDays(-5), today.AddDays(20), 0);
        // The new picture copies the first one's image, and the client is linked to it so its
        // removal can be checked.
        object picture = Table("Галерия").Rows.Add(null, Table("Галерия").Rows[0]["Снимка"])["Снимка №"];
        DataRow client = Client("Иван");
        client["Снимка №"] = picture;
        string warning = null;
        using (frmEditDatabase editor = new frmEditDatabase(Table(table)))
        {
            editor.Show();
            DataGridView grid = Get<DataGridView>(editor, "dgData");
            DataRow target = ((DataRowView)grid.Rows[row].DataBoundItem).Row;
            // Clicking the row header selects the whole row, so the Delete key acts on the row.
            ClickCell(grid, -1, row);
            Run(() => Key(grid, Keys.Delete),
                new Action<Form>[] { box => Press(box, answer), box => { warning = box.Text; box.Close(); } }.Take(warned ? 2 : 1).ToArray());
            // A row that is neither Deleted nor Detached means the delete was cancelled.
            Assert.Equal(cancelled, (target.RowState & (DataRowState.Deleted | DataRowState.Detached)) == 0);
        }
        Assert.Equal(warned ? "Съобщение" : null, warning);
        // A picture that goes leaves its clients without one.
        Assert.Equal(table == "Галерия" && !cancelled ? DBNull.Value : picture, client["Снимка №"]);
    }

    // The record window shows a flag that was never set as unchecked.
    [Fact]
    public void RecordWindowOpensARowWhoseFlagWasNeverSet()
    {
        DataRow employee = Table("Служители").Rows.Add(null, "Анна", "Илиева", null, false);
        // The flag is cleared after Add so the row holds DBNull in it.
        employee["Админ права"] = DBNull.Value;
        using (frmEdit edit = new frmEdit(Table("Служители"), employee, null))
            Assert.False(edit.Controls.OfType<CheckBox>().Single(c => c != edit.chkNew).Checked);
    }

    // A required text left empty is refused, and the record window stays open.
    [Fact]
    public void RecordWindowRefusesARequiredTextLeftEmpty()
    {
        string said = null;
        // The static list makes column 0 required for this test. The finally block resets it so
        // later tests are unaffected.
        frmEdit.MustFillColumns = new[] { 0 };
        try
        {
            Run(() => new frmEdit(Table("Абонамент"), null, null).ShowDialog(),
                edit =>
                {
                    TextBox[] txt = Get<TextBox[]>(edit, "txt");
                    // Every column except 0 is filled, so the only fault is the empty required
                    // text.
                    txt[1].Text = txt[2].Text = "30";
                    txt[3].Text = "12";
                    Click(edit, "pbOK");
                },
                box => { said = box.Text; box.Close(); },
                edit => Click(edit, "pbCancel"));
        }
        finally { frmEdit.MustFillColumns = null; }
        Assert.Equal("Грешка", said);
        // The refusal must add no row.
        Assert.Equal(0, Table("Абонамент").Rows.Count);
    }

    // Closing the editor saves, asks or leaves the files as the settings say; Отказ keeps it open.
    [Theory]
    [InlineData(SaveType.AlwaysSave, null, true, false)]
    [InlineData(SaveType.PromtToSave, "Да", true, false)]
    [InlineData(SaveType.PromtToSave, "Не", false, false)]
    [InlineData(SaveType.PromtToSave, "Отказ", false, true)]
    [InlineData(SaveType.NeverSave, null, false, false)]
    public void ClosingTheEditorSavesAsTheSettingsSay(SaveType saveType, string answer, bool saved, bool open)
    {
        Table("Абонамент").Rows.Add("Месечна карта", 30m, 30, 12);
        globals.settings.saveType = saveType;
        using (frmEditDatabase editor = new frmEditDatabase(Table("Абонамент")))
        {
            editor.Show();
            // The confirm box appears only when the settings prompt, so the steps are empty
            // otherwise.
            Run(() => editor.Close(), answer == null ? new Action<Form>[0] : new Action<Form>[] { box => Press(box, answer) });
            Assert.Equal(open, editor.Visible);
            // The setting is reset before the editor is disposed; with Отказ the editor is still
            // open at that point.
            globals.settings.saveType = SaveType.NeverSave;
        }
        // The shipped file has no rows here, so 1 means the close saved and 0 means it did not.
        Assert.Equal(saved ? 1 : 0, DataBase.Load().Tables["Абонамент"].Rows.Count);
    }
}
