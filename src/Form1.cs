/*
 * Builds the main window from state a login leaves in the shared cache: the logged-in employee and
 * the wrapper that holds the orders. The constructor makes the wrapper fill itself, one way or the
 * other, before the user label is set. That same wrapper instance is used again when the form
 * closes. Reports and edit dialogs open modally, owned by this form, while the builder schedule,
 * scheduler and orders windows open modelessly, so several can stay open beside it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Construction;

namespace Allafen
{
    /// <summary>
    /// The main window: loads the orders into the cache (from the .dat files of the last run when
    /// they are there, else from the database), saves them on close, and opens each screen.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// All six names must be present for the file path to be taken; with any one missing the
        /// constructor falls back to dispatchOrders. The names are relative, so File.Exists
        /// resolves them against the current working directory.
        /// </summary>
        private static readonly string[] DAT_FILES = { "sup.dat", "stk.dat", "lds.dat", "or.dat", "jbs.dat", "tm.dat" };

        public Form1()
        {
            InitializeComponent();
            // Login.btnLogin_Click sets both the cache's employee and AllafenWrapper, so this form
            // relies on a successful login having run before it is built.
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            // Example: if five of the six files exist, TrueForAll returns false at the missing one
            // and dispatchOrders runs instead.
            if (Array.TrueForAll(DAT_FILES, File.Exists))
            {
                wrapper.deserializeDatFile();
            }
            else
            {
                wrapper.dispatchOrders();
            }
            // Reads the employee again from the cache; the wrapper's location follows after three
            // spaces.
            lblUser.Text = "Logged in: " + AllafenCache.getCache().employee.employee_name + "   " + wrapper.location;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close, the Exit menu item included, since Close raises FormClosing;
            // the close is never cancelled here.
            AllafenCache.getCache().AllafenWrapper.saveDatFiles();
        }

        private void newExtraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes null where the edit item passes the chooser's stock.
            new AddEditExtraStock(null).ShowDialog(this);
        }

        private void editExtraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChooseExtra chooser = new ChooseExtra();
            // The && short-circuits, so getStock is not called after a cancel. Nothing opens when
            // the dialog is not OK or no stock comes back.
            if (chooser.ShowDialog(this) == DialogResult.OK && chooser.getStock() != null)
            {
                new AddEditExtraStock(chooser.getStock()).ShowDialog(this);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, so the files are written just as they are when the window
            // is closed by other means.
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

        private void emailAddressesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Reports.EmailAddressDates().ShowDialog(this);
        }

        private void outstandingPetrolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No window is shown from this handler; the report object's createReport is called
            // directly.
            new Reports.OutstandingPetrol().createReport();
        }

        private void builderScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show rather than ShowDialog: the window is modeless and has no owner set here.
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
