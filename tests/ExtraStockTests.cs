/*
 * Tests the extra-stock editor, opened from Form1's stock menu or built directly, against a
 * database seeded with a single labour rate of 20. Fill sets the same fields on every form, and
 * each test saves and then reads the stock row back through the cache's connection. The tests
 * check the price, commission and profit worked out from the price, labour, profit percentage and
 * commission. They also check the cartage, petrol and profit-only rules, and refused saves when a
 * required field is empty. The create and edit tests also confirm the cache's stock list and the
 * Extra supplier's stock combo hold the saved item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Construction;
using Allafen.Objects;
using Allafen.Orders;
using Xunit;

namespace Allafen.Tests
{
    public class ExtraStockTests
    {
        private Form1 main;

        public ExtraStockTests()
        {
            TestDb.Reset();
            // Paving is the only labour rate, so labour-rate index 0 picks it and its 20 becomes
            // the labour rands.
            TestDb.Scalar("INSERT INTO labour_rate (name, rate_res) VALUES ('Paving', 20)");
            TestDb.LoginAsAdmin();
            main = new Form1();
            main.Show();
        }

        /// <summary>
        /// Supplier index 0 is the first supplier offered, and the profit and commission values are
        /// percentages given as whole numbers.
        /// </summary>
        private static void Fill(Form f, string name, string labour, string price, int profit, int com)
        {
            Ui.Get<ComboBox>(f, "cb_supplier").SelectedIndex = 0;
            Ui.Set(f, "tb_name", name);
            Ui.Set(f, "tb_colour", "Grey");
            Ui.Set(f, "tb_Rlabour", labour);
            Ui.Set(f, "tb_price", price);
            Ui.Get<NumericUpDown>(f, "nudProfitPercent").Value = profit;
            Ui.Get<NumericUpDown>(f, "nudCom").Value = com;
        }

        private static Stock Row(string name)
        {
            // Reads every stock row from the database, not from the cache, and fails unless
            // exactly one has the name.
            return AllafenCache.getCache().connect.retrieveAll(new Stock(), "").Cast<Stock>().Single(s => s.name == name);
        }

        private static int ExtraSupplier()
        {
            // Returns the id of the supplier combo item named Extra, whose stock list should show
            // the new code.
            return ((ComboBoxItem)AllafenCache.getCache().AllafenWrapper.getExtraSuppliersCB()
                .Single(i => ((ComboBoxItem)i).text == "Extra")).id;
        }

        [Fact]
        public void NewExtraFromTheStockMenuIsPricedCodedAndCached()
        {
            ToolStripMenuItem item = Ui.Get<ToolStripMenuItem>(main, "newExtraToolStripMenuItem");
            Ui.Answering(() => item.PerformClick(), f =>
            {
                // Labour is left blank here so the rate chosen on the next line supplies it.
                Fill(f, "Edging", "", "80", 30, 5);
                Ui.Get<ComboBox>(f, "cb_labour_rate_type").SelectedIndex = 0;
                Ui.Click(f, "btn_save");
            });
            Stock s = Row("Edging");
            Assert.Equal(20, s.rands_labour);
            // Price 80 plus labour 20 is 100, and 30% of it gives 130. The profit left is 30 − 5 =
            // 25 once the 5 commission is taken.
            Assert.Equal(new[] { 130.0, 5.0, 25.0 }, new[] { s.price_at_0, s.extra_commission, s.profit });
            // The stock code is built from the row's generated id, so it is only known after the
            // insert.
            Assert.Equal("EXT" + s.id, s.stock_code);
            Assert.Equal("Edging", ((StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[s.id]).stock.name);
            Assert.Contains(AllafenCache.getCache().AllafenWrapper.getStockCB(ExtraSupplier()), i => ((ComboBoxItem)i).text == s.stock_code);
        }

        [Fact]
        public void CartagePetrolAndProfitOnlyItemsFollowTheirRules()
        {
            AddEditExtraStock form = new AddEditExtraStock(null);
            form.Show();
            Fill(form, "Cartage", "10", "50", 30, 5);
            Ui.Get<CheckBox>(form, "cbCartage").Checked = true;
            // Answered without a yes, the cartage question stops the save, so no row is written.
            Ui.Answering(() => Ui.Click(form, "btn_save"));
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM stock"));
            Ui.AnsweringYes(() => Ui.Click(form, "btn_save"));
            Stock cartage = Row("Cartage");
            // A cartage item keeps no brick rate, labour or price.
            Assert.Equal(new[] { 1.0, 0, 0, 0 }, new[] { cartage.cartage_stock, cartage.rands_brick, cartage.rands_labour, cartage.price_at_0 });

            form = new AddEditExtraStock(null);
            form.Show();
            Fill(form, "Petrol", "10", "40", 30, 5);
            Ui.Get<CheckBox>(form, "cbIsPetrol").Checked = true;
            Ui.AnsweringYes(() => Ui.Click(form, "btn_save"));
            Stock petrol = Row("Petrol");
            // A petrol item's 40 price becomes its commission and price, with labour and profit
            // cleared.
            Assert.Equal(new[] { 1.0, 0, 0, 40, 40, 0 }, new[] { petrol.petrol, petrol.rands_brick, petrol.rands_labour,
                petrol.extra_commission, petrol.price_at_0, petrol.profit });

            form = new AddEditExtraStock(null);
            form.Show();
            Fill(form, "Profit", "20", "80", 30, 5);
            Ui.Get<CheckBox>(form, "cbProfit").Checked = true;
            Ui.Answering(() => Ui.Click(form, "btn_save"));
            // Labour given to a profit-only item is dropped to R0 with this message, and the save
            // still goes ahead.
            Assert.Equal(new[] { "There cannot be labour added to a profit only stock item\nSetting to R0" }, Ui.Messages);
            Stock profitOnly = Row("Profit");
            Assert.Equal(new[] { 1.0, 0, 0, 110, 110 }, new[] { profitOnly.profit_only, profitOnly.rands_labour,
                profitOnly.extra_commission, profitOnly.price_at_0, profitOnly.profit });
        }

        [Fact]
        public void ACommissionAboveTheProfitLeavesNoProfitAndIsAddedToThePrice()
        {
            AddEditExtraStock form = new AddEditExtraStock(null);
            form.Show();
            Fill(form, "Kerb", "20", "80", 30, 50);
            Ui.Click(form, "btn_save");
            Stock s = Row("Kerb");
            // On 100, 30% profit is 30, but the 50 commission is larger, so profit is 0 and the
            // price is 100 + 50 = 150.
            Assert.Equal(new[] { 150.0, 50.0, 0 }, new[] { s.price_at_0, s.extra_commission, s.profit });
        }

        [Fact]
        public void EditExtraChosenFromTheMenuIsSavedAndReplacedInTheCache()
        {
            AddEditExtraStock form = new AddEditExtraStock(null);
            form.Show();
            Fill(form, "Edging", "20", "80", 30, 5);
            Ui.Click(form, "btn_save");
            int id = Row("Edging").id;

            ToolStripMenuItem item = Ui.Get<ToolStripMenuItem>(main, "editExtraToolStripMenuItem");
            // The menu opens a chooser first and the editor after it. The callback answers each
            // form in turn, telling them apart by type.
            Ui.Answering(() => item.PerformClick(), f =>
            {
                if (f is AddEditExtraStock)
                {
                    Ui.Set(f, "tb_name", "Edging red");
                    Ui.Click(f, "btn_save");
                    return;
                }
                ComboBox supplier = (ComboBox)f.Controls["cbSupplier"];
                supplier.SelectedIndex = supplier.Items.Cast<ComboBoxItem>().ToList().FindIndex(i => i.text == "Extra");
                ((ComboBox)f.Controls["cbStock"]).SelectedIndex = 0;
                // Setting DialogResult to OK closes the chooser and hands its supplier and stock
                // choice to the editor.
                f.DialogResult = DialogResult.OK;
            });
            Stock s = Row("Edging red");
            // Same id, so the edit updated the row in place rather than inserting a new one.
            Assert.Equal(id, s.id);
            Assert.Equal(new[] { 130.0, 5.0, 25.0 }, new[] { s.price_at_0, s.extra_commission, s.profit });
            Assert.Equal("Edging red", ((StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[id]).stock.name);
        }

        [Fact]
        public void AnEmptyRequiredFieldIsRefused()
        {
            AddEditExtraStock form = new AddEditExtraStock(null);
            form.Show();
            Fill(form, "", "20", "80", 30, 5);
            Ui.Answering(() => Ui.Click(form, "btn_save"));
            // Each missing field is named on its own line after the heading.
            Assert.Equal(new[] { "Please enter the following data:\nName" + Environment.NewLine }, Ui.Messages);
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM stock"));
            Ui.Get<ComboBox>(form, "cb_supplier").SelectedIndex = -1;
            // Text typed into the supplier combo with no item selected counts as no supplier.
            Ui.Set(form, "cb_supplier", "Nobody");
            Ui.Set(form, "tb_name", "Edging");
            Ui.Answering(() => Ui.Click(form, "btn_save"));
            Assert.Equal(new[] { "Please enter the following data:\nSupplier" + Environment.NewLine }, Ui.Messages);
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM stock"));
            // A refused save leaves the form open for correction.
            Assert.True(form.Visible);
            form.Close();
        }
    }
}
