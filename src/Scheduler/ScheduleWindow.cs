/*
 * Fills the builder list from the cache and reloads the schedule grid whenever a builder is
 * chosen. The two buttons move the grid's shown week back or forward by seven days from its
 * selectedRange.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Orders;

namespace Allafen.Scheduler
{
    /// <summary>Hosts a ScheduleGrid for the builder chosen at the top, a week at a time.</summary>
    public partial class ScheduleWindow : Form
    {
        public ScheduleWindow()
        {
            InitializeComponent();
            cbBuilder.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getBuilderEmployeesCB());
        }

        private void cbBuilder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is emptied and given the chosen builder's id, then refreshData loads that
            // builder's entries.
            scheduleGrid1.setList(new ArrayList(), ((ComboBoxItem)cbBuilder.SelectedItem).id);
            scheduleGrid1.refreshData();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            scheduleGrid1.PreviousWeek(scheduleGrid1.selectedRange.AddDays(-7));
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            scheduleGrid1.NextWeek(scheduleGrid1.selectedRange.AddDays(7));
        }
    }
}
