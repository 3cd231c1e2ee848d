using System;
using System.Linq;
using System.Windows.Forms;
using Allafen.Orders;
using Xunit;

namespace Allafen.Tests
{
    /// <summary>The repair tab of the order window, on repair job card 5 opened from the orders list.</summary>
    public class RepairsTests : IDisposable
    {
        /// <summary>
        /// Card 5 opened from the list, as the constructor builds it, with the list and main window
        /// open behind it.
        /// </summary>
        private Form1 main;
        private OrderWindow window;
        private OrdersMain list;

        public RepairsTests()
        {
            TestDb.Reset();
            // Bob (id 2) is the only employee added here, so he is the builder combo's first
            // entry.
            TestDb.Scalar("INSERT INTO employee (id, employee_name, employee_role, password) VALUES (2, 'Bob', 'Builder', 'x')");
            TestDb.Scalar("INSERT INTO supplier (id, supplier_name) VALUES (1, 'Corobrik'), (2, 'Extra')");
            // P1 and EXT1 carry different residential and commercial cartage and labour rates, so
            // the tests can tell which rate was used.
            TestDb.Scalar("INSERT INTO stock (supplier, stock_code, name, type, colour, size, rands_brick, wastage, rands_cartage, rands_labour,"
                + " commercial_rands_cartage, commercial_rands_labour) VALUES (1, 'P1', 'Paver', 'Cobble', 'Grey', '60', 100, 10, 5, 10, 7, 12),"
                + " (2, 'EXT1', 'Kerb', 'Edge', 'Grey', '1m', 50, 0, 1, 3, 2, 4)");
            TestDb.Scalar("INSERT INTO repair_jobcard (id, deleted) VALUES (5, 'no')");
            TestDb.LoginAsAdmin();
            main = new Form1();
            main.Show();
            // As OrdersMain's listRepairs_DoubleClick opens it, shown instead of modal.
            list = new OrdersMain();
            list.Show();
            // Card 5 is the only repair card inserted, so it is the list's first row.
            Allafen.Cache.RepairJobcardWrapper repair = (Allafen.Cache.RepairJobcardWrapper)Ui.Get<SELTEZA.Grid.SELTEZAGrid>(list, "listRepairs").getObjectFromRow(0);
            Assert.Equal(5, repair.repairorder.id);
            window = new OrderWindow(null, list, 1, repair.repairorder);
            window.Show();
        }

        /// <summary>
        /// Runs after every test, including one that has already hidden the window by cancelling
        /// the card.
        /// </summary>
        public void Dispose()
        {
            window.Dispose();
            list.Close();
            main.Close();
        }

        private string Label(string name)
        {
            return Ui.Get<Label>(window, name).Text;
        }

        /// <summary>
        /// Deleted lines are never counted. A where, if given, must start with AND, as it follows
        /// the deleted filter.
        /// </summary>
        private static object Db(string column, string where = "")
        {
            return TestDb.Scalar("SELECT " + column + " FROM repair_jobs WHERE deleted = 'no' " + where);
        }

        private void AddByTree(string tree, string code, string street, int quantity)
        {
            TreeView tv = Ui.Get<TreeView>(window, tree);
            // Codes sit one level below the tree's roots. Single throws if the code is missing or
            // listed twice.
            tv.SelectedNode = tv.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Name == code);
            Ui.Get<ComboBox>(window, "cb_street_type").Text = street;
            Ui.Get<NumericUpDown>(window, "ndRepairQuantity").Value = quantity;
            Ui.Answering(() => Ui.Click(window, "button1"));
        }

        private void TypeCode(string code)
        {
            Ui.Set(window, "tbRepairStockCode", code);
            // Return in the code box is what looks the code up and selects the stock.
            Ui.Answering(() => Ui.Call(window, "tbRepairStockCode_KeyDown", null, new KeyEventArgs(Keys.Return)));
        }

        [Fact]
        public void StockAddedByTreeAndByCodeFollowsTheResidentialAndCommercialRates()
        {
            AddByTree("tvStockRepairs", "P1", "Residential", 10);
            // Residential P1, 10 units: squares 11 = 10 plus 10% wastage (1), cartage 5 × 10 = 50,
            // labour 10 × 10 = 100, and the code stored with type, colour and size.
            Assert.Equal("10|11|1|100|100|50|100|P1(Cobble Grey 60)",
                Db("CONCAT_WS('|', quantity, squares_sold, wastage_quantity, sold_at, stock_to_order_price, rands_cartage, rands_labour, stock_code)"));

            TypeCode("EXT1");
            Assert.Equal("Stock selected: Kerb Edge Grey 1m", Label("lblRepairStockFound"));
            Ui.Get<ComboBox>(window, "cb_street_type").Text = "Commercial";
            Ui.Get<NumericUpDown>(window, "ndRepairQuantity").Value = 2;
            Ui.Answering(() => Ui.Click(window, "button1"));
            // Commercial EXT1, 2 units: cartage 2 × 2 = 4, labour 4 × 2 = 8. Totals: labour 100 +
            // 8 = 108, stock 10 × 100 = 1000, extras 50 × 2 = 100, cartage 50 + 4 = 54, total
            // 1262.
            Assert.Equal("4|8", Db("CONCAT_WS('|', rands_cartage, rands_labour)", "AND stock_code LIKE 'EXT1%'"));

            // labour, stock, extras, cartage, total
            Assert.Equal("108 1000 100 54 1262", string.Join(" ", new[] { "label78", "label82", "label83", "label89", "lblRepairCost" }.Select(Label)));
            // A successful add clears the code box.
            Assert.Equal("", Ui.Get<TextBox>(window, "tbRepairStockCode").Text);
        }

        [Fact]
        public void ExtrasTreeAndUnknownCodes()
        {
            AddByTree("tvExtraRepairs", "EXT1", "Residential", 3);
            // Residential EXT1, 3 units: cartage 1 × 3 = 3, labour 3 × 3 = 9.
            Assert.Equal("3|9", Db("CONCAT_WS('|', rands_cartage, rands_labour)"));
            // A line added from the extras tree does not show in listView2.
            Assert.Empty(Ui.Get<ListView>(window, "listView2").Items);

            // An unknown code leaves no stock selected, so the following add is refused.
            TypeCode("NOPE");
            Assert.Equal(new[] { "Not found!" }, Ui.Messages);
            Ui.Answering(() => Ui.Click(window, "button1"));
            Assert.Equal(new[] { "No stock selected" }, Ui.Messages);
        }

        [Fact]
        public void TheSameStockAndQuantityTwiceWarns()
        {
            AddByTree("tvStockRepairs", "P1", "Residential", 10);
            // The quantity control still holds 10, so this second add matches the first in stock
            // and quantity.
            TypeCode("P1");
            Ui.Answering(() => Ui.Click(window, "button1"));
            Assert.StartsWith("There is already a stock item added", Ui.Messages.Single());
            Assert.Contains("WARNING ON DUPLICATE STOCK ITEM DISPLAYED WITH A YES P1", Ui.Get<TextBox>(window, "tbRepairComments").Text);
            // The warning is noted in the comments and the second line is still saved.
            Assert.Equal(2L, Db("COUNT(*)"));
        }

        [Fact]
        public void RemovingALineSoftDeletesItAndResetsTheTotals()
        {
            AddByTree("tvStockRepairs", "P1", "Residential", 10);
            SELTEZA.Grid.SELTEZAGrid grid = Ui.Get<SELTEZA.Grid.SELTEZAGrid>(window, "repairJobsGrid");
            System.Drawing.Rectangle row = grid.GetCellBounds(0, 0);
            // Five pixels in from the corner of row 0, column 0, so the press lands inside the
            // first cell and selects that row.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + 5, 0);
            Ui.Call(grid, "OnMouseDown", e);
            Ui.Call(grid, "OnMouseUp", e);
            Ui.AnsweringYes(() => Ui.Click(window, "button4"));
            // A removed line keeps its row, with today's date in deleted in place of 'no'.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), TestDb.Scalar("SELECT deleted FROM repair_jobs"));
            Assert.Equal("0", Label("lblRepairCost"));
            Assert.Empty(Ui.Get<ListView>(window, "listView2").Items);
        }

        [Fact]
        public void LinesToggleSoldAndTakeTheCartageFromTheDialog()
        {
            AddByTree("tvStockRepairs", "P1", "Residential", 10);
            ListView lines = Ui.Get<ListView>(window, "listView2");
            MenuItem[] menu = Ui.Get<ContextMenu>(window, "menu").MenuItems.Cast<MenuItem>().ToArray();
            lines.Items[0].Selected = true;
            // menu[0] toggles the line's sold flag, menu[1] opens the cartage dialog.
            Ui.Call(window, "repairClick", menu[0], EventArgs.Empty);
            Assert.Equal("YES", lines.Items[0].SubItems[2].Text);
            Assert.Equal(1, Db("actual_sold_at"));

            // Selected again, as each menu action works on the selected line.
            lines.Items[0].Selected = true;
            Ui.Answering(() => Ui.Call(window, "repairClick", menu[1], EventArgs.Empty), f =>
            {
                Ui.Get<NumericUpDown>(f, "nudCartage").Value = 75;
                Ui.Click(f, "btnSet");
            });
            Assert.Equal(75.0, Db("rands_cartage"));
            Assert.Equal("75", lines.Items[0].SubItems[1].Text);
            Assert.Equal("75", Label("label89"));
            // 1175 = labour 100 + stock 1000 + cartage 75, the dialog's 75 replacing the line's
            // 50.
            Assert.Equal("1175", Label("lblRepairCost"));
        }

        [Fact]
        public void SearchRepairsFindsCardsBySurnameStartAndByNumber()
        {
            TestDb.Scalar("UPDATE repair_jobcard SET surname = 'Botha' WHERE id = 5");
            TestDb.Scalar("INSERT INTO repair_jobcard (id, deleted, surname) VALUES (6, 'no', 'Naidoo')");
            SELTEZA.Grid.SELTEZAGrid grid = Ui.Get<SELTEZA.Grid.SELTEZAGrid>(list, "listRepairs");
            // A surname start matches.
            Ui.Set(list, "tbSearch", "Bot");
            Ui.Click(list, "btnSearchRepair");
            Assert.Equal(1, grid.getDataView().Count);
            Assert.Equal(5, ((Allafen.Cache.RepairJobcardWrapper)grid.getObjectFromRow(0)).repairorder.id);
            // A number matches the card id.
            Ui.Set(list, "tbSearch", "6");
            Ui.Click(list, "btnSearchRepair");
            Assert.Equal(1, grid.getDataView().Count);
            Assert.Equal(6, ((Allafen.Cache.RepairJobcardWrapper)grid.getObjectFromRow(0)).repairorder.id);
        }

        [Fact]
        public void AllOpenOrdersCacheTheRepairCardsLinesNotThoseOfAJobCardWithTheirNumber()
        {
            TestDb.Scalar("INSERT INTO jobcard (id, deleted) VALUES (7, 'no')");
            TestDb.Scalar("INSERT INTO repair_jobs (id, deleted, `order`) VALUES (1, 'no', 7), (2, 'no', 5)");
            Allafen.Cache.AllafenWrapper cache = Allafen.Cache.AllafenCache.getCache().AllafenWrapper;
            // Emptied first, so only what dispatchOrdersAll loads is checked.
            cache.RepairJobs.Clear();
            cache.dispatchOrdersAll();
            Assert.Equal(new object[] { 2 }, cache.RepairJobs.Keys.Cast<object>().ToArray());
            Assert.True(cache.Orders.ContainsKey(7));
        }

        private static object Card(string column)
        {
            return TestDb.Scalar("SELECT " + column + " FROM repair_jobcard WHERE id = 5");
        }

        [Fact]
        public void DatesCommentsBuilderAndCancelSaveTheRepairCard()
        {
            Ui.Get<DateTimePicker>(window, "dtpStartRepair").Value = new DateTime(2031, 3, 4);
            // Each date is saved as it changes, as yyyy-MM-dd.
            Ui.Get<DateTimePicker>(window, "dtpCompleteRepair").Value = new DateTime(2031, 3, 9);
            Assert.Equal("2031-03-04|2031-03-09", Card("CONCAT_WS('|', repair_start, repair_complete)"));
            // Delete in the completion date box clears both the box and the stored date.
            Ui.Call(window, "tbCompleteRepairDate_KeyDown", null, new KeyEventArgs(Keys.Delete));
            Assert.Equal("", Card("repair_complete"));
            Assert.Equal("", Ui.Get<TextBox>(window, "tbCompleteRepairDate").Text);

            Ui.Set(window, "textBox1", "Client called");
            Ui.Click(window, "button3");
            // A comment is saved followed by today's date and the user who added it.
            Assert.StartsWith("Client called : " + DateTime.Now.ToString("yyyy-MM-dd"), (string)Card("repair_comments"));
            Assert.Contains("- (admin )", (string)Card("repair_comments"));
            // The pointer over the listed repair card's Comments cell shows them.
            Assert.Contains("Client called : ", Ui.Hover(Ui.Get<SELTEZA.Grid.SELTEZAGrid>(list, "listRepairs"), 0, 4));

            Ui.Get<ComboBox>(window, "cbRepairBuilder").SelectedIndex = 0;
            // The builder is stored by employee id.
            Assert.Equal("2", Card("builders"));

            // Cancelling after a Yes marks the card deleted and closes the window.
            Ui.AnsweringYes(() => Ui.Click(window, "btnCancelRepair"));
            Assert.Equal("YES", Card("deleted"));
            Assert.False(window.Visible);
        }
    }
}
