/*
 * Drives the stock order form of job card 900 end to end against a test database. The constructor
 * seeds suppliers, stock, the job card, its three jobs and their price snapshots, then opens the
 * order window from the cached order as the orders list does. Each test opens the stock order form
 * over that window and picks rows, buttons and menu entries through the handlers a click reaches.
 * It then checks the order_stock rows, the form's list, and the PDF and mail files that placing an
 * order leaves behind. Dialogs are answered by callbacks that receive each form an action opens.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Orders;
using Xunit;

namespace Allafen.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor resets and reseeds the
    /// database every time and no test sees another's rows.
    /// </summary>
    public class OrderStockTests : IDisposable
    {
        private OrderWindow window;
        /// <summary>
        /// Set only by Open. It stays null when a test reaches the form through the order window's
        /// button instead, which is why Dispose checks it.
        /// </summary>
        private OrderStock stock;

        public OrderStockTests()
        {
            TestDb.Reset();
            // Brickco (1) supplies the paving and kerbs, and Rubble Co (2) the rubble. Placing an
            // order for a Brickco row therefore leaves the rubble row out.
            TestDb.Scalar("INSERT INTO supplier (id, supplier_name, email) VALUES (1, 'Brickco', 'orders@brickco.test'), (2, 'Rubble Co', 'rubble@co.test')");
            // Stock 3 has rubble = 1, which its order_stock row carries as is_rubble. Stock 1's
            // bricks_per_square_metre of 50 turns brick counts into m2 in the quantity adjustment
            // and back into bricks on the PDF.
            TestDb.Scalar("INSERT INTO stock (id, name, type, colour, size, supplier, brick_price_type, bricks_per_square_metre, rands_brick, price_at_0, extra_commission, rands_labour, profit, rubble, stock_type)"
                + " VALUES (1, 'Cobble', 'Interlock', 'Grey', '60mm', 1, 'Per 1000 bricks', 50, 120, 200, 0, 0, 0, 0, 1),"
                + " (2, 'Kerb', 'Edge', 'Grey', '1m', 1, 'Per unit', 0, 200, 200, 10, 40, 30, 0, 2),"
                + " (3, 'Rubble', 'Load', '', '', 2, 'Per load', 0, 300, 0, 0, 0, 0, 1, 2)");
            // Job card 900: 20 m2 paving (+1 wastage) sold at 150, 10 kerbs, 3 loads of rubble sold at 1200.
            TestDb.Scalar("INSERT INTO leads (id, first_names, surname) VALUES (1, 'Ann', 'Smith')");
            TestDb.Scalar("INSERT INTO jobcard (id, lead, surname, first_names, street_number, street_name, town, vat_included) VALUES (900, 1, 'Smith', 'Ann', '12', 'Oak Road', 'Durban', 1)");
            // Job 501 has wastage_quantity 1, so its order row holds 20 + 1 = 21 m2.
            TestDb.Scalar("INSERT INTO jobs (id, `order`, stock, stock_type, quantity, wastage_quantity, sold_at, rands_cartage) VALUES"
                + " (501, 900, 1, 1, 20, 1, 150, 800), (502, 900, 2, 2, 10, 0, 0, 0), (503, 900, 3, 2, 3, 0, 1200, 0)");
            // The order window's balance keeps a price snapshot of each saved job.
            TestDb.Scalar("INSERT INTO stock_as_is (job_id, name, brick_price_type, bricks_per_square_metre, rands_brick, rubble)"
                + " SELECT j.id, s.name, s.brick_price_type, s.bricks_per_square_metre, s.rands_brick, s.rubble FROM jobs j JOIN stock s ON s.id = j.stock");
            TestDb.LoginAsAdmin();
            // As the orders list finds and opens it.
            AllafenCache.getCache().AllafenWrapper.SearchOrder(900, "");
            // SearchOrder puts order 900 into the cache's Orders, and the window takes its Jobcard
            // from there. One test removes that entry later to reach the path for an order that is
            // not cached.
            window = new OrderWindow(((OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[900]).order, null, 0, null);
            window.Show();
        }

        public void Dispose()
        {
            if (stock != null) stock.Dispose();
            window.Dispose();
        }

        /// <summary>The stock order as the order window's stock order button opens it.</summary>
        private OrderStock Open()
        {
            // Hands the form the window's own jobs list and Jobcard, read by field name.
            stock = new OrderStock(window, Ui.Get<ArrayList>(window, "jobs"), Ui.Get<Jobcard>(window, "order"));
            stock.Show();
            return stock;
        }

        private static ListView Rows(OrderStock form)
        {
            return Ui.Get<ListView>(form, "listView1");
        }

        /// <summary>Selects the row of a job in the list, as a click on it does.</summary>
        private static void Select(OrderStock form, int job)
        {
            foreach (ListViewItem item in Rows(form).Items)
            {
                // Assigning Selected on every item clears any earlier selection. Exactly one row
                // ends up selected, or none if the job has no row in the list.
                item.Selected = ((Order_Stock)item.Tag).job_id == job;
            }
        }

        /// <summary>
        /// Picks entry index of the row's right-click menu (0 ordered, 1 not ordered, 2 remove, 3
        /// rubble price, 4 minus one load), answering the dialog it opens.
        /// </summary>
        private static void Menu(OrderStock form, int index, Action<Form> answer = null)
        {
            // item_Click is handed a MenuItem whose Index equals index. This throwaway menu exists
            // only to give the item that position, and its entries' texts are left empty.
            ContextMenu menu = new ContextMenu();
            for (int i = 0; i <= index; i++) menu.MenuItems.Add("");
            Ui.Answering(() => Ui.Call(form, "item_Click", menu.MenuItems[index], EventArgs.Empty), answer);
        }

        private static Action<Form> Enter(string box, string text)
        {
            // The callback may show a message box over the dialog: answer it too.
            return f => Ui.Answering(() => { Ui.Set(f, box, text); Ui.Click(f, "btnOk"); });
        }

        private static object Row(int job, string column)
        {
            // Only non-deleted rows count. The boxed result keeps the database type, so assertions
            // compare with doubles for quantities and prices and with ints for flags.
            return TestDb.Scalar("SELECT " + column + " FROM order_stock WHERE deleted = 'no' AND job_id = @p0", job);
        }

        /// <summary>Places the order of the selected row, sending it to the address first offered.</summary>
        private static string[] PlaceOrder(OrderStock form, string mailDir)
        {
            Directory.CreateDirectory(mailDir);
            // Set to mailDir for the click so the mails can be read back from there as mail-*.txt
            // files. It is cleared in finally so a failing click does not leave it set for the
            // next test.
            Environment.SetEnvironmentVariable("OFFICE_OUTPUT", mailDir);
            try
            {
                Ui.Answering(() => Ui.Click(form, "button1"), f =>
                {
                    // Takes the first address the dialog offers, which for a Brickco row is the
                    // address the mail assertion expects.
                    Ui.Get<ComboBox>(f, "cbEmail").Text = (string)Ui.Get<ComboBox>(f, "cbEmail").Items[0];
                    Ui.Click(f, "btnOk");
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("OFFICE_OUTPUT", null);
            }
            // Returns each file's whole text. Callers expect exactly one mail per placed order.
            return Directory.GetFiles(mailDir, "mail-*.txt").Select(File.ReadAllText).ToArray();
        }

        private static string Pdf(string name)
        {
            // The PDF is written to a fixed path named after the order_stock or sand id. Deleting
            // it after reading keeps a later test from finding a stale file.
            string path = @"C:\Solteren\Allafen\lastOrder\" + name + ".pdf";
            string text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        [Fact]
        public void TheOrderWindowOpensOneRowPerJobWithWastageAndPrices()
        {
            // Both counts are taken inside the callback while the form is open. button2 is the
            // refresh, and it must not change the row count.
            int rows = 0, refreshed = 0;
            // The balance run after it closes may open its own dialogs: they are closed.
            Ui.Answering(() => Ui.Click(window, "btn_order_stock"), f =>
            {
                if (!(f is OrderStock)) { f.Close(); return; }
                rows = Rows((OrderStock)f).Items.Count;
                Ui.Click(f, "button2");
                refreshed = Rows((OrderStock)f).Items.Count;
                f.Close();
            });
            // Three jobs give three rows both before and after the refresh.
            Assert.Equal(new[] { 3, 3 }, new[] { rows, refreshed });
            // The table check shows the refresh added no duplicate rows. For job 501, 20 m2 plus 1
            // wastage = 21, times sold_at 150 = 3150.
            Assert.Equal(3L, TestDb.Scalar("SELECT COUNT(*) FROM order_stock"));
            // Paving at the job's sold_at, the kerb at price_at_0 less commission, labour and profit.
            Assert.Equal(new object[] { 21.0, 120.0, 3150.0 }, new[] { Row(501, "quantity"), Row(501, "stock_price"), Row(501, "price") });
            // Kerb: 200 − 10 − 40 − 30 = 120 a unit, times 10 units = 1200.
            Assert.Equal(new object[] { 10.0, 120.0, 1200.0 }, new[] { Row(502, "quantity"), Row(502, "stock_price"), Row(502, "price") });
            // Rubble: 3 loads at rands_brick 300 = 900, flagged is_rubble from the stock's rubble
            // column.
            Assert.Equal(new object[] { 3.0, 300.0, 900.0, 1 }, new[] { Row(503, "quantity"), Row(503, "stock_price"), Row(503, "price"), Row(503, "is_rubble") });
        }

        [Fact]
        public void RowsAreSetOrderedRemovedAndAdjusted()
        {
            OrderStock form = Open();
            Select(form, 501);
            // Entry 0 marks the row ordered and also sets the job's completed flag. The ordered
            // row then leaves the list, which drops from 3 rows to 2.
            Menu(form, 0);
            Assert.Equal(new object[] { 1, 1 }, new[] { Row(501, "ordered"), TestDb.Scalar("SELECT completed FROM jobs WHERE id = 501") });
            Assert.Equal(2, Rows(form).Items.Count);
            // After btnOverride, job 501's row can be selected again. Setting it not ordered then
            // clears both flags.
            Ui.Click(form, "btnOverride");
            Select(form, 501);
            Menu(form, 1);
            Assert.Equal(new object[] { 0, 0 }, new[] { Row(501, "ordered"), TestDb.Scalar("SELECT completed FROM jobs WHERE id = 501") });

            Select(form, 502);
            // Removing asks for a password. With the right one, each use toggles
            // remove_from_stock_to_order: 0 → 1 → 0.
            Menu(form, 2, Enter("tbPassword", "admin"));
            Assert.Equal(1, Row(502, "remove_from_stock_to_order"));
            Select(form, 502);
            Menu(form, 2, Enter("tbPassword", "admin"));
            Assert.Equal(0, Row(502, "remove_from_stock_to_order"));

            Select(form, 501);
            Ui.Answering(() => Ui.Click(form, "btnSetCartage"), Enter("tbCartage", "500"));
            Assert.Equal(new object[] { 500.0, 300.0 }, new[] { Row(501, "cartage"), Row(501, "extra_cartage_price") });
            // 1000 bricks at 50 a m2 is 20 m2, priced at the snapshot's 120.
            Ui.Answering(() => Ui.Click(form, "btnAdjustQuantity"), Enter("tbBricks", "1000"));
            Assert.Equal(new object[] { 20.0, 2400.0 }, new[] { Row(501, "quantity"), Row(501, "price") });
            // The list's fourth column shows the new price with a thousands separator and two
            // decimals.
            Assert.Equal("2,400.00", Rows(form).SelectedItems[0].SubItems[3].Text);

            Select(form, 503);
            // Entry 3 sets a price per load of rubble: 250 × 3 loads = 750.
            Menu(form, 3, Enter("tbPrice", "250"));
            Assert.Equal(750.0, Row(503, "price"));
        }

        [Fact]
        public void WrongPasswordsOutOfRangeQuantitiesAndNegativeLoadsAreRefused()
        {
            OrderStock form = Open();
            Select(form, 502);
            // A wrong password shows one message and leaves the flag at 0.
            Menu(form, 2, Enter("tbPassword", "wrong"));
            Assert.Equal(new[] { "Wrong password" }, Ui.Messages);
            Assert.Equal(0, Row(502, "remove_from_stock_to_order"));

            Select(form, 501);
            // 1400 bricks at 50 a m2 would be 28 m2, above the limit the message names, so the
            // quantity stays at 21.
            Ui.Answering(() => Ui.Click(form, "btnAdjustQuantity"), Enter("tbBricks", "1400"));
            Assert.StartsWith("Highest you can change to is: 26SQM", Ui.Messages.Single());
            Assert.Equal(21.0, Row(501, "quantity"));

            Select(form, 503);
            // Entry 4 takes one load off the rubble ordered. With no load ordered yet, it is
            // refused rather than going below zero.
            Menu(form, 4);
            Assert.Equal(new[] { "Cannot make loads negative" }, Ui.Messages);
            Select(form, 503);
            // 500 a load (1500 for three loads) is refused against the job's sold_at of 1200, and
            // the price stays at 900.
            Menu(form, 3, Enter("tbPrice", "500"));
            Assert.Equal(new[] { "Price is greater than price sold at!\nCannot change" }, Ui.Messages);
            Assert.Equal(900.0, Row(503, "price"));
        }

        [Fact]
        public void PlacingAnOrderMailsItsPdfAndSetsTheSuppliersRowsOrdered()
        {
            OrderStock form = Open();
            Select(form, 501);
            Ui.Answering(() => Ui.Click(form, "btnSetCartage"), Enter("tbCartage", "500"));
            // Cartage and a comment set on 501 reach the PDF. The comment on rubble row 503 does
            // not, since that row belongs to the other supplier.
            Ui.Answering(() => Ui.Click(form, "btnComments"), Enter("tbComments", "Gate code 1234"));
            Select(form, 503);
            Ui.Answering(() => Ui.Click(form, "btnComments"), Enter("tbComments", "Tip at the back"));
            Select(form, 501);
            // The order_stock id of the selected row names the PDF file.
            int id = (int)Row(501, "id");
            string[] mails = PlaceOrder(form, "stock-mail");
            Directory.Delete("stock-mail", true);

            string pdf = Pdf("Order" + id);
            Assert.Contains("Supplier: Brickco", pdf);
            // Cobble columns: 21 m2 × 50 = 1,050 bricks, cartage 500, price 3,150, and 3,650 with
            // cartage added.
            Assert.Contains("Cobble Interlock Grey 60mm\t1,050.00\t500\t3,150.00\t3,650.00", pdf);
            Assert.Contains("Kerb Edge Grey 1m\t10\t0\t1,200.00\t1,200.00", pdf);
            // Totals: 3,650 + 1,200 = 4,850 excluding VAT; 15% of that is 727.50; 5,577.50 in all.
            Assert.Contains("TOTAL EXCL VAT\tR4,850.00", pdf);
            Assert.Contains("VAT @15%\tR727.50", pdf);
            Assert.Contains("TOTAL INCL VAT\tR5,577.50", pdf);
            Assert.Contains("Gate code 1234", pdf);
            Assert.DoesNotContain("Rubble", pdf);
            Assert.DoesNotContain("Tip at the back", pdf);
            Assert.StartsWith("To: orders@brickco.test", mails.Single());
            Assert.Contains("Attachment: " + @"C:\Solteren\Allafen\lastOrder\Order" + id + ".pdf", mails.Single());
            // Placing the order sets every Brickco row ordered, 502 included although only 501 was
            // selected. The Rubble Co row stays unordered.
            Assert.Equal(new object[] { 1, 1, 0 }, new[] { Row(501, "ordered"), Row(502, "ordered"), Row(503, "ordered") });
            Assert.Equal("1 1 0", string.Join(" ", AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = 900 ORDER BY id").Cast<Jobs>().Select(j => j.completed)));
            // Ordered rows leave the list, so only the rubble row remains.
            Assert.Single(Rows(form).Items.Cast<ListViewItem>());
        }

        [Fact]
        public void ARemovedRowIsNeitherPrintedNorSetOrdered()
        {
            OrderStock form = Open();
            Select(form, 502);
            // 502 is marked removed first. Placing 501 then leaves it off the PDF, unordered, and
            // with its job not completed.
            Menu(form, 2, Enter("tbPassword", "admin"));
            Select(form, 501);
            PlaceOrder(form, "stock-mail");
            Directory.Delete("stock-mail", true);
            Assert.DoesNotContain("Kerb", Pdf("Order" + Row(501, "id")));
            Assert.Equal(new object[] { 1, 0, 0 }, new[] { Row(501, "ordered"), Row(502, "ordered"), TestDb.Scalar("SELECT completed FROM jobs WHERE id = 502") });
        }

        [Fact]
        public void ARubbleRowListedFirstLeavesTheSuppliersOtherRowsOnTheOrderForm()
        {
            // Brickco also delivers the rubble, whose row comes first.
            TestDb.Scalar("INSERT INTO order_stock (order_id, job_id, jobs, stock_id, supplier, emailadress, stockName, quantity, stock_price, price, is_rubble) VALUES"
                + " (900, 503, '503;', 3, 'Brickco', 'orders@brickco.test', 'Rubble Load  ', 3, 300, 900, 1),"
                + " (900, 501, '501;', 1, 'Brickco', 'orders@brickco.test', 'Cobble Interlock Grey 60mm', 21, 150, 3150, 0),"
                + " (900, 502, '502;', 2, 'Brickco', 'orders@brickco.test', 'Kerb Edge Grey 1m', 10, 120, 1200, 0)");
            // The form opens over these three rows, where rubble has Brickco as supplier and is
            // listed first.
            OrderStock form = Open();
            Select(form, 501);
            PlaceOrder(form, "stock-mail");
            Directory.Delete("stock-mail", true);
            string pdf = Pdf("Order" + Row(501, "id"));
            // No cartage was set, so the cobble total equals its price. Total: 3,150 + 1,200 =
            // 4,350, with the rubble row left out although it shares the supplier.
            Assert.Contains("Cobble Interlock Grey 60mm\t1,050.00\t0\t3,150.00\t3,150.00", pdf);
            Assert.Contains("Kerb Edge Grey 1m\t10\t0\t1,200.00\t1,200.00", pdf);
            Assert.DoesNotContain("Rubble", pdf);
            Assert.Contains("TOTAL EXCL VAT\tR4,350.00", pdf);
        }

        [Fact]
        public void RubbleOfAnOrderNotInTheCacheIsOrderedALoadAtATime()
        {
            OrderStock form = Open();
            // Removed after the form opens, so the form already has its data but the order is not
            // cached when the order is placed.
            AllafenCache.getCache().AllafenWrapper.Orders.Remove(900);
            Select(form, 503);
            PlaceOrder(form, "stock-mail");
            Directory.Delete("stock-mail", true);
            string pdf = Pdf("Order" + Row(503, "id"));
            // One load at 300 with no cartage. The row's rubble_order goes from 0 to 1.
            Assert.Contains("Rubble Load  \t1\t0\t300\t300", pdf);
            Assert.Contains("TOTAL EXCL VAT\tR300.00", pdf);
            Assert.Equal(1, Row(503, "rubble_order"));

            Ui.Click(form, "btnOverride");
            Select(form, 503);
            // Taking the load back sets rubble_order to 0 and writes a note into the order
            // window's comments box.
            Menu(form, 4);
            Assert.Equal(0, Row(503, "rubble_order"));
            Assert.Contains("Removed one load of rubble from order", Ui.Get<Control>(window, "tb_comments").Text);
        }

        [Fact]
        public void SandIsAddedAndItsOrderPrinted()
        {
            OrderStock form = Open();
            // The sand dialog takes supplier, number of loads and price per load: 3 × 450 = 1,350.
            Ui.Answering(() => Ui.Click(form, "btnSandOrder"), f =>
            {
                ComboBox supplier = Ui.Get<ComboBox>(f, "cbSupplier");
                supplier.SelectedItem = supplier.Items.Cast<ComboBoxItem>().Single(i => i.text == "Rubble Co");
                Ui.Set(f, "tbLoads", "3");
                Ui.Set(f, "tbPrice", "450");
                Ui.Click(f, "btnOk");
            });
            ListView sand = Ui.Get<ListView>(form, "listView2");
            // Columns are price per load, supplier, loads, total, and the printed state, which
            // reads No before printing.
            Assert.Equal("450.00 Rubble Co 3 1,350.00 No", string.Join(" ", sand.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text)));
            sand.Items[0].Selected = true;
            Ui.Click(form, "btnInvoiceSand");
            Assert.Contains("3\t450\t1350", Pdf("SandOrder" + ((Sand)sand.Items[0].Tag).id));
            // Printing the sand order sets that sand row's printed flag to 1.
            Assert.Equal(1, TestDb.Scalar("SELECT printed FROM sand WHERE jobcard = 900 AND supplier = 2 AND `load` = 3 AND price = 450"));
        }
    }
}
