using System;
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

        private void ordersMainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new OrdersMain().Show();
        }

        private void cashFlowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Financials.CashFlow().ShowDialog(this);
        }
    }
}
