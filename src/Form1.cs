using System;
using System.IO;
using System.Windows.Forms;
using Allafen.Cache;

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
    }
}
