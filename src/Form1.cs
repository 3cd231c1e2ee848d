using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Construction;
using Allafen.Orders;

namespace Allafen
{
    /// <summary>
    /// The main window: loads the orders into the cache (from the .dat files of the last run when
    /// they are there, else from the database), saves them on close, and opens each screen.
    /// </summary>
    public partial class Form1 : Form
    {
        private static readonly string[] DAT_FILES = { "sup.dat", "stk.dat", "lds.dat", "or.dat", "jbs.dat", "tm.dat" };

        public Form1()
        {
            InitializeComponent();
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            if (Array.TrueForAll(DAT_FILES, File.Exists))
            {
                wrapper.deserializeDatFile();
            }
            else
            {
                wrapper.dispatchOrders();
            }
            lblUser.Text = "Logged in: " + AllafenCache.getCache().employee.employee_name + "   " + wrapper.location;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            AllafenCache.getCache().AllafenWrapper.saveDatFiles();
        }

        private void newExtraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AddEditExtraStock(null).ShowDialog(this);
        }

        /// <summary>
        /// Picks an extra supplier, then one of its stock items, and opens that item to edit.
        /// </summary>
        private void editExtraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            Form chooser = new Form();
            chooser.Text = "Edit Extra";
            chooser.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            chooser.StartPosition = FormStartPosition.CenterParent;
            chooser.ClientSize = new System.Drawing.Size(260, 100);
            ComboBox cbSupplier = new ComboBox();
            cbSupplier.Name = "cbSupplier";
            cbSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSupplier.SetBounds(12, 12, 236, 21);
            cbSupplier.Items.AddRange(wrapper.getExtraSuppliersCB());
            ComboBox cbStock = new ComboBox();
            cbStock.Name = "cbStock";
            cbStock.DropDownStyle = ComboBoxStyle.DropDownList;
            cbStock.SetBounds(12, 39, 236, 21);
            cbSupplier.SelectedIndexChanged += delegate
            {
                cbStock.Items.Clear();
                cbStock.Items.AddRange(wrapper.getStockCB(((ComboBoxItem)cbSupplier.SelectedItem).id));
            };
            Button btnOpen = new Button();
            btnOpen.Name = "btnOpen";
            btnOpen.Text = "Open";
            btnOpen.DialogResult = DialogResult.OK;
            btnOpen.SetBounds(173, 66, 75, 23);
            chooser.Controls.AddRange(new Control[] { cbSupplier, cbStock, btnOpen });
            chooser.AcceptButton = btnOpen;
            if (chooser.ShowDialog(this) == DialogResult.OK && cbStock.SelectedItem != null)
            {
                new AddEditExtraStock(((StockWrapper)((ComboBoxItem)cbStock.SelectedItem).tag).stock).ShowDialog(this);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void grossProfitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Reports.GrossProfit().ShowDialog(this);
        }

        private void completedJobsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Reports.CompletedJobReport().ShowDialog(this);
        }

        private void leadsByTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Reports.LeadByType().ShowDialog(this);
        }

        private void payBuilderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Reports.PayBuilder().ShowDialog(this);
        }

        private void payOverrideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Reports.PayOverride().ShowDialog(this);
        }

        private void invoiceSalesRepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Orders.InvoiceSalesRep().ShowDialog(this);
        }

        /// <summary>Asks for the clients' creation dates and lists their e-mail addresses, both days included.</summary>
        private void emailAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form dates = new Form { Text = "Client E-mail Addresses", ClientSize = new Size(220, 100), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent };
            DateTimePicker dtpFrom = new DateTimePicker { Name = "dtpFrom", Location = new Point(52, 12), Width = 150 };
            DateTimePicker dtpTo = new DateTimePicker { Name = "dtpTo", Location = new Point(52, 38), Width = 150 };
            Button btnReport = new Button { Name = "btnReport", Text = "Report", Location = new Point(127, 66), DialogResult = DialogResult.OK };
            dates.Controls.AddRange(new Control[] { new Label { Text = "From:", Location = new Point(12, 16), AutoSize = true }, dtpFrom,
                new Label { Text = "To:", Location = new Point(12, 42), AutoSize = true }, dtpTo, btnReport });
            dates.AcceptButton = btnReport;
            if (dates.ShowDialog(this) == DialogResult.OK)
            {
                // client.created is yyyyMMddHHmmssfff and the report compares it with > and <.
                new Reports.EmailAdresses().createReport(dtpFrom.Value.Date.AddMilliseconds(-1).ToString("yyyyMMddHHmmssfff"), dtpTo.Value.Date.AddDays(1).ToString("yyyyMMddHHmmssfff"));
            }
        }

        private void outstandingPetrolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Reports.OutstandingPetrol().createReport();
        }

        private void builderScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new BuilderSchedule.BuilderSchedule().Show();
        }

        private void scheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Scheduler.ScheduleWindow().Show();
        }

        private void builderScheduleReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Reports.BuilderSCheduleReport().ShowDialog(this);
        }

        private void cashFlowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Financials.CashFlow().ShowDialog(this);
        }

        private void ordersAndLeadsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Orders.OrdersMain().Show();
        }
    }
}
