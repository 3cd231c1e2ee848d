/*
 * Exercises the order window the way the program reaches it: created from a lead and filled
 * through the Add stock dialog, then listed and reopened from the orders list after Form1 starts.
 * The constructor seeds paving stock with four price bands, an extra supplier's edging line,
 * employees, lookup tables and one lead, and starts job card ids at 1000. Helpers add lines, set
 * the contract price through its label and numeric box, balance and save. Tests then check the
 * jobcard, jobs, leads and stock_as_is rows, the window's labels and job objects, and cells of the
 * orders list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Orders;
using SELTEZA.Grid;
using Xunit;

namespace Allafen.Tests
{
    /// <summary>
    /// The order window as the program opens it: from a lead (LeadsView's Create Order) and from
    /// the orders list (OrdersMain).
    /// </summary>
    public class OrderWindowTests
    {
        /// <summary>
        /// Each test gets a fresh instance and so a freshly reset database.
        /// </summary>
        public OrderWindowTests()
        {
            TestDb.Reset();
            // Paving per m2 at 0/5/10/15%: brick 80 + wastage 4 + labour 30 + cartage 10 + funds 2 +
            // construction 3 + the profit table's commission, override and profit for the band.
            TestDb.Scalar("INSERT INTO supplier (id, supplier_name, supplier_code, email) VALUES (1, 'Brickworks', 'BW', 'bw@example.com'), (2, 'Extra', 'EXT', '')");
            // Both paving stocks price a m2 at 181, 173.5, 166 and 158.5 for the 0, 5, 10 and 15%
            // bands. A line's price per m2 picks its band; for example, 1810 for 10 m2 is 181, the
            // 0% band.
            TestDb.Scalar("INSERT INTO stock (id, stock_code, name, type, colour, size, supplier, stock_type, wastage, rands_brick, rands_wastage_amount_in_rands, rands_labour, rands_cartage, price_at_0, price_at_5, price_at_10, price_at_15, comm_price, commercial_rands_labour, commercial_rands_cartage) VALUES "
                + "(1, 'PAV1', 'Cobble', 'Cobble', 'Red', '50mm', 1, 1, 5, 80, 4, 30, 10, 181, 173.5, 166, 158.5, 170, 25, 10), "
                + "(2, 'PAV2', 'Klinker', 'Klinker', 'Grey', '60mm', 1, 1, 5, 80, 4, 30, 10, 181, 173.5, 166, 158.5, 170, 25, 10), "
                + "(4, 'PAV4', 'Special', 'Special', 'Buff', '50mm', 1, 1, 5, 80, 4, 30, 10, 181, 173.5, 166, 158.5, 170, 25, 10)");
            // Stock 4 is a special that expired yesterday, so adding it is refused.
            TestDb.Scalar("UPDATE stock SET special = 1, special_expires = @p0 WHERE id = 4", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
            // Edging is stock_type 2 with only price_at_0 130, commission 5 and profit 25 a unit,
            // so 3 units give commission 15 and profit 75.
            TestDb.Scalar("INSERT INTO stock (id, stock_code, name, supplier, stock_type, rands_brick, rands_labour, extra_commission, profit, price_at_0) VALUES (3, 'EXT3', 'Edging', 2, 2, 80, 20, 5, 25, 130)");
            TestDb.Scalar("INSERT INTO employee (id, employee_name, employee_role, password) VALUES (2, 'Bob Builder', 'Builder', 'x'), (3, 'Rita Rep', 'Sales Rep', 'x')");
            TestDb.Scalar("INSERT INTO lead_type (id, name) VALUES (1, 'Residential'), (2, 'Commercial')");
            TestDb.Scalar("INSERT INTO to_clean (id, name) VALUES (1, 'Driveway'), (2, 'Patio')");
            TestDb.Scalar("INSERT INTO hear_about_us (id, name) VALUES (1, 'Web')");
            TestDb.Scalar("INSERT INTO leads (id, title, first_names, surname, email_address, cell_tel, street_number, street_name, suburb, town, street_type, allocated_to, area_to_pave, to_clean, loaded_date, residential_or_commercial, home_type, lead_source) "
                + "VALUES (1, 'Mr', 'Sam', 'Stone', 'sam@example.com', '082 000 0000', '12', 'Main Rd', 'North', 'Eastpark', 'Residential', 'Rita Rep', 'Driveway', 'Driveway;', @p0, 'Residential', 'Client', 'Web')", DateTime.Today.ToString("yyyy-MM-dd"));
            // Job cards from 880 on are at today's VAT (AllafenWrapper.returnVAT).
            TestDb.Scalar("ALTER TABLE jobcard AUTO_INCREMENT = 1000");
            TestDb.LoginAsAdmin();
        }

        /// <summary>Clicks a button, on its tab, answering what it opens.</summary>
        private static void click(Form form, string button, Action<Form> answer = null)
        {
            // Confirmations raised by the click are answered yes, which the complete and cancel
            // flows rely on. Any other dialog goes to answer.
            Ui.AnsweringYes(() => Ui.Click(form, button), answer);
        }

        /// <summary>Picks the stock in its tree and adds it through the Add stock dialog.</summary>
        private static void addLine(OrderWindow w, string tree, string code, decimal quantity, decimal price)
        {
            TreeView t = Ui.Get<TreeView>(w, tree);
            // The tree's tab is shown first. Nodes are found by stock code under the first root
            // node.
            Ui.ShowTab(t);
            t.SelectedNode = t.Nodes[0].Nodes[code];
            // Quantity and price are line totals, not per m2: 10 and 1810 make 181 a m2.
            click(w, "btn_add", f =>
            {
                Ui.Get<NumericUpDown>(f, "nudQuantity").Value = quantity;
                Ui.Get<NumericUpDown>(f, "nudPrice").Value = price;
                click(f, "btnAdd");
            });
        }

        private static void setContractPrice(OrderWindow w, decimal price)
        {
            // The contract price is edited by double-clicking its label and confirmed with the
            // Return key.
            Ui.Call(w, "lblContractPrice_DoubleClick", w, EventArgs.Empty);
            Ui.Get<NumericUpDown>(w, "nudContractPrice").Value = price;
            Ui.Call(w, "nudContractPrice_KeyDown", w, new KeyEventArgs(Keys.Return));
        }

        /// <summary>Two paving lines (at 0 and 5%) and an extra, the contract price, balance, save.</summary>
        private static void fillOrder(OrderWindow w)
        {
            addLine(w, "treeView1", "PAV1", 10, 1810);
            addLine(w, "treeView1", "PAV2", 20, 3470);
            addLine(w, "treeView2", "EXT3", 3, 390);
            // The lines total 1810 + 3470 + 390 = 5,670 excluding VAT, and 6,520.50 is that ×
            // 1.15.
            setContractPrice(w, 6520.50m);
            click(w, "btnbalance");
            click(w, "btn_save");
        }

        private static Leads lead()
        {
            return (Leads)AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE id = 1")[0];
        }

        /// <summary>
        /// Job 1's order, made as LeadsView makes it and filled by fill (else fillOrder), then the
        /// program's start and its orders list; change, when given, is made in the database first.
        /// </summary>
        private static OrdersMain makeOrderAndOpenTheList(Action<OrderWindow> fill = null, string change = null)
        {
            // Made with no order and populated from the lead, then shown modally so that fill runs
            // while the window is open.
            OrderWindow window = new OrderWindow(null, null, 0, null);
            window.populateFromlead(lead());
            Ui.AnsweringYes(() => window.ShowDialog(), f => (fill ?? fillOrder)((OrderWindow)f));
            // change is applied after the order is saved and before the list opens, followed by a
            // fresh login, so the list opened next sees the changed rows.
            if (change != null)
            {
                TestDb.Scalar(change);
                TestDb.LoginAsAdmin();
            }
            Form1 main = new Form1();
            main.Show();
            Ui.Call(main, "ordersAndLeadsToolStripMenuItem_Click", main, EventArgs.Empty);
            // The last OrdersMain open is the one the menu click just opened.
            return Application.OpenForms.OfType<OrdersMain>().Last();
        }

        /// <summary>Opens the listed order in the order window and lets work fill it.</summary>
        private static void openOrder(OrdersMain list, int id, Action<OrderWindow> work)
        {
            SELTEZAGrid grid = Ui.Get<SELTEZAGrid>(list, "listOrders");
            for (int row = 0; row < grid.getDataView().Count; row++)
            {
                // Clicks the row whose order id matches. The double-click handler then opens the
                // selected order.
                if (((OrderWrapper)grid.getObjectFromRow(row)).order.id == id) Ui.ClickRow(grid, row);
            }
            Ui.AnsweringYes(() => Ui.Call(list, "listOrders_DoubleClick", list, EventArgs.Empty), f => work((OrderWindow)f));
        }

        [Fact]
        public void AnOrderMadeFromALeadIsSavedWithItsJobsAndTheLeadIsDone()
        {
            LeadsView.LeadsView leadsView = new LeadsView.LeadsView(lead(), false);
            leadsView.Show();
            Ui.Get<TabControl>(leadsView, "tabControl1").SelectedIndex = 1;
            Ui.Messages.Clear();
            // Create Order opens the order window. Patio is picked as area, the lead's first clean
            // item (Driveway) is removed, and the usual order is filled.
            Ui.AnsweringYes(() => Ui.Click(leadsView, "btn_createOrder"), f =>
            {
                ComboBox area = Ui.Get<ComboBox>(f, "cb_area_to_pave");
                area.SelectedIndex = area.FindStringExact("Patio");
                Ui.Get<ListView>(f, "listViewClean").Items[0].Selected = true;
                Ui.Click(f, "btnRemoveClean");
                fillOrder((OrderWindow)f);
            });
            Assert.Contains("Done", Ui.Messages);
            Assert.DoesNotContain("Error", Ui.Messages);
            // The first job card takes id 1000 from the constructor's AUTO_INCREMENT, linked to
            // lead 1 and flagged new_order.
            Assert.Equal("Stone", TestDb.Scalar("SELECT surname FROM jobcard WHERE id = 1000 AND lead = 1 AND new_order = 1"));
            Assert.Equal(5670.0, TestDb.Scalar("SELECT sale_price FROM jobcard WHERE id = 1000"));
            // PAV1 at 0% makes 40 profit and 10 commission a m2 (400 and 100 over 10 m2). PAV2 at
            // 5% makes 35 and 8 (700 and 160 over 20 m2). EXT3 makes 25 and 5 a unit (75 and 15).
            Assert.Equal("PAV1:0:1810:400:100|PAV2:5:3470:700:160|EXT3:0:390:75:15", TestDb.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(':', LEFT(stock_code, 4), discount, total_price, rands_profit, rands_commission) ORDER BY id SEPARATOR '|') FROM jobs WHERE `order` = 1000 AND deleted = 'no'"));
            Assert.Equal(3L, TestDb.Scalar("SELECT COUNT(*) FROM jobs"));
            // Each job has a stock_as_is snapshot whose stock_code matches its stock.
            Assert.Equal(3L, TestDb.Scalar("SELECT COUNT(*) FROM stock_as_is s JOIN jobs j ON j.id = s.job_id AND j.stock = (SELECT id FROM stock WHERE stock_code = s.stock_code)"));
            Assert.Equal(1, TestDb.Scalar("SELECT complete FROM leads WHERE id = 1"));
            // With Driveway removed, only Patio is left to clean, and the lead is marked complete.
            Assert.Equal("Patio;", TestDb.Scalar("SELECT to_clean FROM leads WHERE id = 1"));
        }
    
        [Fact]
        public void ANewOrderKeepsTheOverrideEmployeeChosenOverTheFlaggedOne()
        {
            // Bob is flagged as override employee. The Rita Rep chosen in the combo box (id 3) is
            // still what the saved job card keeps.
            TestDb.Scalar("UPDATE employee SET is_over_ride = '1' WHERE id = 2");
            TestDb.LoginAsAdmin();
            OrderWindow w = new OrderWindow(null, null, 0, null);
            w.populateFromlead(lead());
            w.Show();
            ComboBox over = Ui.Get<ComboBox>(w, "cbOverRideAllocated");
            over.SelectedIndex = over.FindStringExact("Rita Rep");
            fillOrder(w);
            Assert.Equal(3, TestDb.Scalar("SELECT allocated_to_employee_id FROM jobcard WHERE id = 1000"));
            w.Dispose();
        }

        [Fact]
        public void AnOrderOpenedFromTheListIsChangedSavedAndReopensChanged()
        {
            OrdersMain list = makeOrderAndOpenTheList();
            openOrder(list, 1000, w =>
            {
                Ui.Set(w, "tb_surname", "Stonehouse");
                // The dates are plain text and reopen exactly as typed.
                Ui.Set(w, "tbStartingDate", "2026-12-21");
                Ui.Set(w, "tbDueDate", "2026-12-24 12:00");
                Ui.Get<ComboBox>(w, "cb_builders").SelectedIndex = 0;
                click(w, "btn_addBuilder");
                ComboBox areas = Ui.Get<ComboBox>(w, "cb_area_to_pave");
                areas.SelectedIndex = areas.FindStringExact("Patio");
                Ui.Set(w, "tb_comment", "Grey edging");
                click(w, "btn_add_comment");
                click(w, "btnbalance");
                click(w, "btn_save");
            });
            Assert.Equal("Stonehouse", TestDb.Scalar("SELECT surname FROM jobcard WHERE id = 1000"));
            // Choosing Patio as area adds it to the lead's to_clean after Driveway.
            Assert.Equal("Driveway;Patio;", TestDb.Scalar("SELECT to_clean FROM leads WHERE id = 1"));
            openOrder(list, 1000, w =>
            {
                Assert.Equal("Stonehouse", Ui.Get<TextBox>(w, "tb_surname").Text);
                Assert.Equal("2026-12-21", Ui.Get<TextBox>(w, "tbStartingDate").Text);
                Assert.Equal("2026-12-24 12:00", Ui.Get<TextBox>(w, "tbDueDate").Text);
                Assert.Equal("Bob Builder", Ui.Get<ListView>(w, "listView1").Items[0].Text);
                Assert.Equal(new[] { "Driveway", "Patio" }, Ui.Get<ListView>(w, "listViewClean").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.StartsWith("Grey edging : ", Ui.Get<RichTextBox>(w, "rtbActualComments").Text);
                Assert.Equal(3, Ui.Get<System.Collections.ArrayList>(w, "jobs").Count);
                // The reopened total excluding VAT is the three lines' 5,670.
                Assert.Equal("5,670.00", Ui.Get<TextBox>(w, "tb_ovTotalExcl").Text);
                click(w, "btn_close");
            });
            // The pointer over the order's Comments cell shows its comments.
            Assert.StartsWith("Order #: 1000\nComments:(use mouse wheel to scoll)\n\nGrey edging : ", Ui.Hover(Ui.Get<SELTEZAGrid>(list, "listOrders"), 0, 9));
        }
    
        [Fact]
        public void AReopenedOrderKeepsItsPayoutDatesAndOneWithoutALeadIsBalancedAndSaved()
        {
            // Set after the first save: no lead, fully paid, and each payout flagged with its own
            // date. Rebalancing and saving must keep all of them.
            OrdersMain list = makeOrderAndOpenTheList(null, "UPDATE jobcard SET lead = 0, payment_made = 6520.5, payment_due = 0, petrol_paid = 1, petrol_paid_date = '2025-03-01', "
                + "builder_invoiced = 1, builder_paid_date = '2025-03-02', sales_rep_invoiced = 1, sales_rep_paid_date = '2025-03-03', "
                + "construction_paid = 1, construction_paid_date = '2025-03-04', funds_paid = 1, funds_paid_date = '2025-03-05' WHERE id = 1000");
            openOrder(list, 1000, w =>
            {
                click(w, "btnbalance");
                click(w, "btn_save");
            });
            Assert.Equal("0 1 1 1 1 1 2025-03-01 2025-03-02 2025-03-03 2025-03-04 2025-03-05", TestDb.Scalar("SELECT CONCAT_WS(' ', lead, petrol_paid, builder_invoiced, sales_rep_invoiced, construction_paid, funds_paid, "
                + "petrol_paid_date, builder_paid_date, sales_rep_paid_date, construction_paid_date, funds_paid_date) FROM jobcard WHERE id = 1000"));
        }

        [Fact]
        public void ALineAddedToASavedOrderIsBudgetedSoABrickSavingStaysProfit()
        {
            OrdersMain list = makeOrderAndOpenTheList();
            openOrder(list, 1000, w =>
            {
                click(w, "btnbalance");
                click(w, "btn_save");
            });
            // The first line's bricks were bought R100 under their budget.
            TestDb.Scalar("UPDATE order_stock SET price = 740 WHERE job_id = 1");
            openOrder(list, 1000, w =>
            {
                // A 5 m2 PAV1 line at 905 (181 a m2, the 0% band) lifts the sale price to 5,670 +
                // 905 = 6,575. 7,561.25 is that × 1.15.
                addLine(w, "treeView1", "PAV1", 5, 905);
                setContractPrice(w, 7561.25m);
                // A saved order's balance takes the sale price the one before it stored.
                click(w, "btnbalance");
                click(w, "btnbalance");
                click(w, "btn_save");
            });
            // The saving is profit, and nothing is left over as an extra amount.
            Assert.Equal("6575 1825 0", TestDb.Scalar("SELECT CONCAT_WS(' ', sale_price, profit, approved_extra_amount) FROM jobcard WHERE id = 1000"));
        }

        [Fact]
        public void StockLinesTakeTheBandOfTheirPriceAndUnderTheFloorOrAnExpiredSpecialAreRefused()
        {
            OrderWindow w = new OrderWindow(null, null, 0, null);
            w.populateFromlead(lead());
            w.Show();
            Ui.Messages.Clear();
            // Per m2: 181 → 0%. 3400/20 = 170, below 173.5 but not below 166 → 10%. 792.50/5 =
            // 158.5 → 15%. 790/5 = 158, under the 158.5 floor → refused. PAV4's expired special →
            // refused.
            addLine(w, "treeView1", "PAV1", 10, 1810);
            addLine(w, "treeView1", "PAV2", 20, 3400);
            addLine(w, "treeView1", "PAV1", 5, 792.50m);
            addLine(w, "treeView1", "PAV2", 5, 790);
            addLine(w, "treeView1", "PAV4", 5, 905);
            Assert.Equal(new[] { "Cannot add stock less than 15%", "This Item is on special and special has expired. Please change either expiry date or mark as not special anymore" }, Ui.Messages);
            ArrayList jobs = Ui.Get<ArrayList>(w, "jobs");
            // Only three lines were added. Profit at 40, 30 and 25 a m2 for the 0, 10 and 15%
            // bands gives 400, 600 and 125.
            Assert.Equal(new[] { 0.0, 10, 15 }, jobs.Cast<Jobs>().Select(j => j.discount));
            Assert.Equal(new[] { 400.0, 600, 125 }, jobs.Cast<Jobs>().Select(j => j.rands_profit));

            SELTEZAGrid grid = Ui.Get<SELTEZAGrid>(w, "stockInOrderGrid");
            Ui.ShowTab(grid);
            // Row 1 is the 10% PAV2 line. A left press and release on its cell selects it for
            // btnRemove.
            Rectangle row = grid.GetCellBounds(1, 1);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, row.X + 5, row.Y + 5, 0);
            Ui.Call(grid, "OnMouseDown", e);
            Ui.Call(grid, "OnMouseUp", e);
            click(w, "btnRemove");
            Assert.Equal(new[] { 0.0, 15 }, jobs.Cast<Jobs>().Select(j => j.discount));
            // The remaining lines give 1810 + 792.50 = 2,602.50 over 10 + 5 = 15 m2.
            Assert.Equal("2,602.50", Ui.Get<TextBox>(w, "tb_ovTotalExcl").Text);
            Assert.Equal("15.00", Ui.Get<TextBox>(w, "tb_ovM2toPave").Text);
            w.Close();
        }

        private static string[] labels(OrderWindow w)
        {
            // Commission, override, construction and profit labels, followed by the funds field as
            // a string.
            return new[] { "lblTotalComm", "lblTotalOverride", "LblTotalConstruction", "lblTotalProfit" }.Select(l => Ui.Get<Label>(w, l).Text)
                .Concat(new[] { Ui.Get<double>(w, "funds").ToString() }).ToArray();
        }

        [Fact]
        public void TheBalanceSharesTheSalePriceOutAndATooLowPriceShowsTheError()
        {
            OrderWindow w = new OrderWindow(null, null, 0, null);
            w.populateFromlead(lead());
            w.Show();
            addLine(w, "treeView1", "PAV1", 10, 1810);
            addLine(w, "treeView1", "PAV2", 20, 3470);
            addLine(w, "treeView2", "EXT3", 3, 390);
            ArrayList jobs = Ui.Get<ArrayList>(w, "jobs");

            setContractPrice(w, 6520.50m);
            click(w, "btnbalance");
            // Commission 100 + 160 + 15 = 275; profit 400 + 700 + 75 = 1,175. Construction at 3
            // and funds at 2 a m2, over 30 m2 of paving, make 90 and 60.
            Assert.Equal(new[] { "275.00", "50.00", "90.00", "1,175.00", "60" }, labels(w));
            Assert.Equal(new[] { 100.0, 160, 15 }, jobs.Cast<Jobs>().Select(j => j.actual_comm));

            // 75 short: the 0% line moves to its 5% price.
            setContractPrice(w, 6434.25m);
            // 6,434.25 is 5,595 × 1.15, which is 75 under 5,670. PAV1's 5% price is 7.5 less a m2,
            // or 75 over 10 m2, so its commission falls to 80 and its profit to 350.
            click(w, "btnbalance");
            Assert.Equal(new[] { "255.00", "45.00", "90.00", "1,125.00", "60" }, labels(w));
            Assert.Equal(new[] { 5, 5, 0 }, jobs.Cast<Jobs>().Select(j => j.balanced_to_percent));
            Assert.Equal(new[] { 350.0, 700, 75 }, jobs.Cast<Jobs>().Select(j => j.actual_profit));

            Ui.Messages.Clear();
            // 1150 is far below every band. Both paving lines go to 15% while the extra stays at
            // 0, an error is shown, a note lands in the comments box, and nothing is saved.
            setContractPrice(w, 1150m);
            click(w, "btnbalance");
            Assert.Contains("Error", Ui.Messages);
            Assert.Equal(new[] { 15, 15, 0 }, jobs.Cast<Jobs>().Select(j => j.balanced_to_percent));
            Assert.Contains("ERROR ON MINUS OR 0 VALUE DISPLAYED", Ui.Get<RichTextBox>(w, "tb_comments").Text);
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM jobs"));
            w.Dispose();
        }
    
        [Fact]
        public void ADeficitALineCannotCoverAtItsDeepestBandIsLeftForTheNextLineInBothBalances()
        {
            // 260 short: the line priced 190 over its band covers 225 at 15%, the other the last 35 at 5%.
            IEnumerable<int> bands = null, oldBands = null;
            // 3,864 is 3,360 × 1.15, and the lines sell for 2,000 + 1,810 = 3,810. 450 less the
            // 190 that PAV1 sits over its 0% price gives the 260. At 15%, PAV1 covers 10 × (181 −
            // 158.5) = 225.
            OrdersMain list = makeOrderAndOpenTheList(w =>
            {
                addLine(w, "treeView1", "PAV1", 10, 2000);
                addLine(w, "treeView1", "PAV2", 10, 1810);
                setContractPrice(w, 3864);
                click(w, "btnbalance");
                bands = Ui.Get<ArrayList>(w, "jobs").Cast<Jobs>().Select(j => j.balanced_to_percent).ToArray();
                click(w, "btn_save");
            }, "UPDATE jobcard SET new_order = 0; UPDATE global SET region = 'CPT'");
            // An old order outside JHB is balanced the old way, to the same bands; a price too low
            // (taken by the balance after the one that stores it) shows the error and its note.
            string comments = null;
            openOrder(list, 1000, w =>
            {
                click(w, "btnbalance");
                oldBands = Ui.Get<ArrayList>(w, "jobs").Cast<Jobs>().Select(j => j.balanced_to_percent).ToArray();
                setContractPrice(w, 1150);
                click(w, "btnbalance");
                click(w, "btnbalance");
                comments = Ui.Get<RichTextBox>(w, "tb_comments").Text;
                // 3,864 is restored and balanced twice before saving, so the order is saved at the
                // price that balanced to 15 and 5.
                setContractPrice(w, 3864);
                click(w, "btnbalance");
                click(w, "btnbalance");
                click(w, "btn_save");
            });
            // Both ways of balancing reach 15 for PAV1 and 5 for PAV2.
            Assert.Equal(new[] { 15, 5 }, bands);
            Assert.Equal(new[] { 15, 5 }, oldBands);
            Assert.Contains("ERROR ON MINUS OR 0 VALUE DISPLAYED", comments);
        }
    
        [Fact]
        public void AnOrderIsCompletedAndCancelledEachAfterItsConfirmation()
        {
            OrdersMain list = makeOrderAndOpenTheList();
            Ui.Messages.Clear();
            openOrder(list, 1000, w =>
            {
                // The checkbox's tab is shown before it is ticked. Saving then asks for
                // confirmation, which is answered yes.
                Ui.ShowTab(Ui.Get<CheckBox>(w, "cbJobCompleted"));
                Ui.Get<CheckBox>(w, "cbJobCompleted").Checked = true;
                click(w, "btnbalance");
                click(w, "btn_save");
            });
            Assert.Contains("Are you sure you want to complete this order?", Ui.Messages);
            Assert.Equal(1, TestDb.Scalar("SELECT complete FROM jobcard WHERE id = 1000 AND deleted = 'no'"));
            openOrder(list, 1000, w =>
            {
                Assert.True(Ui.Get<CheckBox>(w, "cbJobCompleted").Checked);
                Ui.Get<CheckBox>(w, "cbJobcancelled").Checked = true;
                click(w, "btnbalance");
                click(w, "btn_save");
            });
            Assert.Contains("Are you sure you want to delete this order?", Ui.Messages);
            // Cancelling stores the day's date, in yyyy-MM-dd form at its start, in the deleted
            // column that read 'no' before.
            Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd"), (string)TestDb.Scalar("SELECT deleted FROM jobcard WHERE id = 1000"));
            // Column 8 of the list's data view now shows Cancelled for the order.
            Assert.Equal("Cancelled", ((ObjectWrapper)Ui.Get<SELTEZAGrid>(list, "listOrders").getDataView()[0][8]).ToDisplayString());
        }
    }
}
