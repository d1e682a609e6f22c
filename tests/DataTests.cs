/*
 * Checks the typed dataset and its storage: the shipped data files, the computed columns that keep
 * cards, stock and recipe totals in step, and save/load round trips. xUnit makes a new instance
 * for each test, so the constructor points DataBase.Folder at a fresh temp folder before every
 * test and Dispose restores the old folder and deletes the temp one afterwards. Tests that build a
 * dataset with new welsabexDataSet() touch no files, while those that call DataBase.Load or Save
 * use only the temp folder.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Welsabex;
using Xunit;

[Collection("Welsabex")]
public class DataTests : IDisposable
{
    /// <summary>
    /// The Guid gives every test its own folder, so files saved by one test never show up in
    /// another.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "welsabex-data-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Field initializers run before the constructor body, so this captures the folder that was in
    /// force before the test changed it.
    /// </summary>
    private readonly string oldFolder = DataBase.Folder;

    public DataTests()
    {
        Directory.CreateDirectory(folder);
        DataBase.Folder = folder;
    }

    public void Dispose()
    {
        // The folder is restored before the delete, so a later test never starts out pointing at a
        // removed folder.
        DataBase.Folder = oldFolder;
        Directory.Delete(folder, true);
    }

    [Fact]
    public void ShippedDataLetsTheAdminInAndHoldsThePlaceholderAndTheRecipes()
    {
        // This test reads the shipped Data folder beside the build output; Dispose still deletes
        // only the temp folder.
        DataBase.Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        welsabexDataSet data = DataBase.Load();
        ReceiptBook book = ReceiptBook.Load(Path.Combine(DataBase.Folder, "Recipes.xml"));

        Assert.Equal(true, ((СлужителиRow)data.Tables["Служители"].Rows.Find(1))["Админ права"]);
        Assert.Equal(1, data.Tables["Галерия"].Rows[0]["Снимка №"]);
        using (var picture = System.Drawing.Image.FromStream(new MemoryStream((byte[])data.Tables["Галерия"].Rows[0]["Снимка"])))
            Assert.True(picture.Width > 0);
        // Two rows across all tables: the admin employee and the one gallery picture.
        Assert.Equal(2, data.Tables.Cast<DataTable>().Sum(t => t.Rows.Count));
        Assert.InRange(book.receipts.Count, 2, 3);
        Assert.All(book.receipts.SelectMany(r => r.products), p => Assert.True(p.Name.Length > 0 && p.Quantity > 0));
    }

    [Theory]
    [InlineData("друга карта")]
    [InlineData("без карта")]
    [InlineData("изтрит")]
    public void CardIsFreeUntilAClientTakesItAndFreeAgainWhenTheClientLeaves(string leave)
    {
        welsabexDataSet data = new welsabexDataSet();
        DataTable cards = data.Tables["Карти"];
        cards.Rows.Add(7);
        cards.Rows.Add(8);
        DataRow client = data.Tables["Клиенти"].NewRow();
        client["Име"] = "Иван";

        Assert.Equal(new object[] { true, true }, Free(cards));
        client["Карта №"] = 7;
        data.Tables["Клиенти"].Rows.Add(client);
        Assert.Equal(new object[] { false, true }, Free(cards));
        // The typed relation resolves the client's card number to card 7's own row.
        Assert.Same(cards.Rows[0], ((КлиентиRow)client).КартиRow);

        if (leave == "изтрит")
            client.Delete();
        else
            client["Карта №"] = leave == "без карта" ? (object)DBNull.Value : 8;
        // In the "друга карта" case card 8 is now taken and card 7 is the only free card; in the
        // other two cases both are free and card 7 comes first, so the Select finds card 7 either
        // way.
        Assert.Equal(true, cards.Rows[0]["Свободна"]);
        Assert.Equal(7, cards.Select("Свободна = 'true'")[0]["Пор №"]);
    }

    private static object[] Free(DataTable cards)
    {
        return cards.Rows.Cast<DataRow>().Select(r => r["Свободна"]).ToArray();
    }

    [Theory]
    [InlineData(new float[0], 0F, 0F)]
    [InlineData(new float[0], 2F, -2F)]
    [InlineData(new[] { 10F, 5F }, 3F, 12F)]
    public void StockIsTheDeliveredQuantityLessTheUsedOne(float[] deliveries, float used, float stock)
    {
        welsabexDataSet data = new welsabexDataSet();
        DataRow product = data.Tables["Продукти"].Rows.Add("Мляко", 2.5m);
        Assert.Equal(0F, product["Разход"]);
        // Each delivery names the product, so it counts toward that product's stock.
        foreach (float quantity in deliveries)
            data.Tables["Доставки"].Rows.Add(null, "Мляко", quantity, 1m, DateTime.Now);
        product["Разход"] = used;

        // Stock is the sum of deliveries less usage: 10 + 5 - 3 = 12, while nothing delivered and
        // 2 used gives -2.
        Assert.Equal(stock, product["Кр салдо"]);
        Assert.Equal(deliveries.Length, data.Tables["Доставки"].Rows.Cast<ДоставкиRow>().Count(d => d.ПродуктиRow == product));
    }

    [Fact]
    public void RecipeLineTotalIsTheQuantityTimesTheProductPrice()
    {
        welsabexDataSet data = new welsabexDataSet();
        DataRow product = data.Tables["Продукти"].Rows.Add("Мляко", 2.5m);
        DataRow line = data.Tables["Рецепта TID"].Rows.Add("Мляко", 1.5F);

        // The line takes its price from the product of the same name: 1.5 × 2.5 = 3.75, and after
        // the price changes to 3 it becomes 1.5 × 3 = 4.5.
        Assert.Equal(2.5m, line["Цена"]);
        Assert.Equal(3.75m, line["Общо"]);
        product["Цена"] = 3m;
        Assert.Equal(4.5m, line["Общо"]);
    }

    [Fact]
    public void WhatWasSavedReadsBackEqual()
    {
        // The folder is still empty, so the rows added below are the first ones of each table.
        welsabexDataSet data = DataBase.Load();
        data.Tables["Карти"].Rows.Add(3);
        data.Tables["Служители"].Rows.Add(null, "Мария", "Петрова", new DateTime(1980, 5, 17), true);
        data.Tables["Галерия"].Rows.Add(null, new byte[] { 1, 2, 3 });
        // This client points to employee 1 and card 3, which are the rows added just above.
        data.Tables["Клиенти"].Rows.Add(null, 1, "Иван", "Иванов", new DateTime(1990, 1, 2), "София", "0888", "i@b.bg",
            DateTime.Today, "Мария", null, null, "бел.", 3, 1);
        data.Tables["Абонамент"].Rows.Add("Месечен", 40m, 30, 12);
        data.Tables["Абонаменти"].Rows.Add(new object[] { null, "Месечен", 1, DateTime.Now, DateTime.Today.AddDays(30), 12 });
        data.Tables["Продукти"].Rows.Add("Мляко", 2.5m, 1F);
        data.Tables["Доставки"].Rows.Add(null, "Мляко", 10F, 1.2m, DateTime.Now);
        data.Tables["Рецепта TID"].Rows.Add("Мляко", 1F);
        // The whole dataset is saved first, and then the sale is added and only its table is
        // saved, so both save paths are used in one round trip.
        DataBase.SaveDataSet(data);
        data.Tables["Продажби"].Rows.Add(new object[] { null, "Месечен", 1, 40m, DateTime.Now });
        DataBase.SaveDataTable(data.Tables["Продажби"]);

        welsabexDataSet loaded = DataBase.Load();

        // The Рецепта TID table is never written to disk, so its rows do not come back.
        Assert.False(File.Exists(Path.Combine(folder, "Рецепта TID.xml")));
        Assert.Empty(loaded.Tables["Рецепта TID"].Rows);
        foreach (DataTable table in data.Tables)
            if (!table.TableName.EndsWith("TID"))
                Assert.Equal(Values(table), Values(loaded.Tables[table.TableName]));
        Assert.False(loaded.HasChanges());
        Assert.Equal(false, loaded.Tables["Карти"].Rows[0]["Свободна"]);
        // The stock is computed again on load: 10 delivered less 1 used gives 9.
        Assert.Equal(9F, loaded.Tables["Продукти"].Rows[0]["Кр салдо"]);
        Assert.Same(loaded.Tables["Служители"].Rows[0], ((КлиентиRow)loaded.Tables["Клиенти"].Rows[0]).СлужителиRow);
        // The next client gets number 2, so the key keeps counting after the rows that were
        // loaded.
        Assert.Equal(2, loaded.Tables["Клиенти"].Rows.Add(null, 1, "Петър")["Клиент №"]);
    }

    private static string[] Values(DataTable table)
    {
        // ToString on a byte array gives only the type name, so pictures are compared as Base64.
        return table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is byte[] b ? Convert.ToBase64String(b) : v.ToString()))).ToArray();
    }

    [Fact]
    public void SavingOneTableLeavesTheOthersUnsavedAndTheDataStillLoads()
    {
        welsabexDataSet data = DataBase.Load();
        DataRow plan = data.Tables["Абонамент"].Rows.Add("Месечен", 40m, 30, 12);
        DataRow bought = data.Tables["Абонаменти"].Rows.Add(new object[] { null, "Месечен", 1, DateTime.Now, DateTime.Today.AddDays(30), 12 });

        // Saving only the subscriptions table accepts only that table's changes, so the plan row
        // stays Added and is missing from what is loaded back.
        DataBase.SaveDataTable(data.Tables["Абонаменти"]);

        Assert.Equal(DataRowState.Unchanged, bought.RowState);
        Assert.Equal(DataRowState.Added, plan.RowState);
        welsabexDataSet loaded = DataBase.Load();
        Assert.Single(loaded.Tables["Абонаменти"].Rows);
        Assert.Empty(loaded.Tables["Абонамент"].Rows);
    }
}
