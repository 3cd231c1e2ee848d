using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Orders;
using Xunit;

namespace Allafen.Tests
{
    /// <summary>
    /// The order window as the program opens it: from a lead (LeadsView's Create Order) and from
    /// the orders list (OrdersMain).
    /// </summary>
    public class OrderWindowTests
    {
        public OrderWindowTests()
        {
            TestDb.Reset();
            // Paving per m2 at 0/5/10/15%: brick 80 + wastage 4 + labour 30 + cartage 10 + funds 2 +
            // construction 3 + the profit table's commission, override and profit for the band.
            TestDb.Scalar("INSERT INTO supplier (id, supplier_name, supplier_code, email) VALUES (1, 'Brickworks', 'BW', 'bw@example.com'), (2, 'Extra', 'EXT', '')");
            TestDb.Scalar("INSERT INTO stock (id, stock_code, name, type, colour, size, supplier, stock_type, wastage, rands_brick, rands_wastage_amount_in_rands, rands_labour, rands_cartage, price_at_0, price_at_5, price_at_10, price_at_15, comm_price, commercial_rands_labour, commercial_rands_cartage) VALUES "
                + "(1, 'PAV1', 'Cobble', 'Cobble', 'Red', '50mm', 1, 1, 5, 80, 4, 30, 10, 181, 173.5, 166, 158.5, 170, 25, 10), "
                + "(2, 'PAV2', 'Klinker', 'Klinker', 'Grey', '60mm', 1, 1, 5, 80, 4, 30, 10, 181, 173.5, 166, 158.5, 170, 25, 10)");
            TestDb.Scalar("INSERT INTO stock (id, stock_code, name, supplier, stock_type, rands_brick, rands_labour, extra_commission, profit, price_at_0) VALUES (3, 'EXT3', 'Edging', 2, 2, 80, 20, 5, 25, 130)");
            TestDb.Scalar("INSERT INTO employee (id, employee_name, employee_role, password) VALUES (2, 'Bob Builder', 'Builder', 'x'), (3, 'Rita Rep', 'Sales Rep', 'x')");
            TestDb.Scalar("INSERT INTO lead_type (id, name) VALUES (1, 'Residential'), (2, 'Commercial')");
            TestDb.Scalar("INSERT INTO to_clean (id, name) VALUES (1, 'Driveway')");
            TestDb.Scalar("INSERT INTO hear_about_us (id, name) VALUES (1, 'Web')");
            TestDb.Scalar("INSERT INTO leads (id, title, first_names, surname, email_address, cell_tel, street_number, street_name, suburb, town, street_type, allocated_to, area_to_pave, to_clean, loaded_date, residential_or_commercial, home_type, lead_source) "
                + "VALUES (1, 'Mr', 'Sam', 'Stone', 'sam@example.com', '082 000 0000', '12', 'Main Rd', 'North', 'Eastpark', 'Residential', 'Rita Rep', 'Driveway', 'Driveway;', @p0, 'Residential', 'Client', 'Web')", DateTime.Today.ToString("yyyy-MM-dd"));
            TestDb.LoginAsAdmin();
        }

        /// <summary>
        /// Runs action while a timer answers the windows it opens as a user would: message boxes
        /// Yes (their texts added to Ui.Messages), other dialogs handed to answer, or closed with
        /// their name added. Each call has its own timer, since a timer does not tick while its own
        /// tick runs a dialog.
        /// </summary>
        private static void answering(Action action, Action<Form> answer = null)
        {
            List<Form> seen = new List<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (!f.Modal || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Ui.Messages.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f) + "");
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                    else if (answer != null)
                    {
                        answer(f);
                    }
                    else
                    {
                        Ui.Messages.Add(f.GetType().Name);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
        }

        private static void click(Form form, string button)
        {
            answering(() => Ui.Click(form, button));
        }

        /// <summary>Picks the stock in its tree and adds it through the Add stock dialog.</summary>
        private static void addLine(OrderWindow w, string tree, string code, decimal quantity, decimal price)
        {
            TreeView t = Ui.Get<TreeView>(w, tree);
            Ui.Get<TabControl>(w, "tabControl1").SelectedTab = (TabPage)t.Parent;
            t.SelectedNode = t.Nodes[0].Nodes[code];
            answering(() => Ui.Click(w, "btn_add"), f =>
            {
                Ui.Get<NumericUpDown>(f, "nudQuantity").Value = quantity;
                Ui.Get<NumericUpDown>(f, "nudPrice").Value = price;
                Ui.Click(f, "btnAdd");
            });
        }

        private static void setContractPrice(OrderWindow w, decimal price)
        {
            Ui.Call(w, "lblContractPrice_DoubleClick", w, EventArgs.Empty);
            Ui.Get<NumericUpDown>(w, "nudContractPrice").Value = price;
            Ui.Call(w, "nudContractPrice_KeyDown", w, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void AnOrderMadeFromALeadIsSavedWithItsJobsAndTheLeadIsDone()
        {
            Leads lead = (Leads)AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE id = 1")[0];
            LeadsView.LeadsView leadsView = new LeadsView.LeadsView(lead, false);
            leadsView.Show();
            Ui.Get<TabControl>(leadsView, "tabControl1").SelectedIndex = 1;
            Ui.Messages.Clear();
            answering(() => Ui.Click(leadsView, "btn_createOrder"), f =>
            {
                OrderWindow w = (OrderWindow)f;
                addLine(w, "treeView1", "PAV1", 10, 1810);
                addLine(w, "treeView1", "PAV2", 20, 3470);
                addLine(w, "treeView2", "EXT3", 3, 390);
                setContractPrice(w, 6520.50m);
                click(w, "btnbalance");
                click(w, "btn_save");
            });
            Assert.Contains("Done", Ui.Messages);
            Assert.DoesNotContain("Error", Ui.Messages);
            Assert.Equal("Stone", TestDb.Scalar("SELECT surname FROM jobcard WHERE id = 1 AND lead = 1 AND new_order = 1"));
            Assert.Equal(5670.0, TestDb.Scalar("SELECT sale_price FROM jobcard WHERE id = 1"));
            Assert.Equal("PAV1:0:1810:400:100|PAV2:5:3470:700:160|EXT3:0:390:75:15", TestDb.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(':', LEFT(stock_code, 4), discount, total_price, rands_profit, rands_commission) ORDER BY id SEPARATOR '|') FROM jobs WHERE `order` = 1 AND deleted = 'no'"));
            Assert.Equal(3L, TestDb.Scalar("SELECT COUNT(*) FROM jobs"));
            Assert.Equal(3L, TestDb.Scalar("SELECT COUNT(*) FROM stock_as_is s JOIN jobs j ON j.id = s.job_id AND j.stock = (SELECT id FROM stock WHERE stock_code = s.stock_code)"));
            Assert.Equal(1, TestDb.Scalar("SELECT complete FROM leads WHERE id = 1"));
            Assert.Equal("Driveway;", TestDb.Scalar("SELECT to_clean FROM leads WHERE id = 1"));
        }
    }
}
