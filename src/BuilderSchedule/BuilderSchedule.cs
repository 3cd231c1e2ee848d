/*
 * Shows one builder's bookings for a week in the grid, with the builder and order picked from
 * combo boxes filled from the cache. Every builder change or week step ends in populate().
 * populate() reads the grid's selectedRange, filters the database bookings, and passes them back
 * to the grid with the builder id. An order change only passes that order's Jobcard to the grid
 * and redraws it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Orders;

namespace Allafen.BuilderSchedule
{
    /// <summary>
    /// A builder's week of bookings: the builder and the order to book are chosen at the top, the
    /// grid books, and populate() reloads the shown week after each change.
    /// </summary>
    public partial class BuilderSchedule : Form
    {
        public BuilderSchedule()
        {
            InitializeComponent();
            cbBuilder.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getBuilderEmployeesCB());
            foreach (OrderWrapper ow in AllafenCache.getCache().AllafenWrapper.Orders.Values)
            {
                cbOrder.Items.Add(orderItem(ow.order));
            }
            builderScheduleGrid1.setScreen(this);
            populate();
        }

        /// <summary>
        /// Opened from an order window: bookings are made for that order, and only its bookings can
        /// be deleted.
        /// </summary>
        public BuilderSchedule(Jobcard card, int builderId) : this()
        {
            // Selecting the new item raises cbOrder_SelectedIndexChanged, which passes the card to
            // the grid before the combo is locked.
            cbOrder.SelectedIndex = cbOrder.Items.Add(orderItem(card));
            cbOrder.Enabled = false;
            builderScheduleGrid1.setOrderWindow();
            // Setting SelectedItem raises cbBuilder_SelectedIndexChanged, so the matching
            // builder's week loads here. With no match, the grid keeps the empty list from the
            // first constructor.
            foreach (ComboBoxItem cbi in cbBuilder.Items)
            {
                if (cbi.id == builderId)
                {
                    cbBuilder.SelectedItem = cbi;
                }
            }
        }

        private ComboBoxItem orderItem(Jobcard card)
        {
            return new ComboBoxItem(card.id, card, AllafenCache.getCache().AllafenWrapper.glob.region + card.id + " " + card.surname + " " + card.suburb);
        }

        /// <summary>Loads the chosen builder's bookings of the shown week into the grid.</summary>
        public void populate()
        {
            ComboBoxItem builder = (ComboBoxItem)cbBuilder.SelectedItem;
            // The loaded range is [from, to), seven days from selectedRange, while lblWeek shows
            // day 0 to day 6 inclusive.
            string from = builderScheduleGrid1.selectedRange.ToString("yyyy-MM-dd");
            string to = builderScheduleGrid1.selectedRange.AddDays(7).ToString("yyyy-MM-dd");
            ArrayList week = new ArrayList();
            if (builder != null)
            {
                foreach (Builder_Schedule b in AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE deleted = 'no'"))
                {
                    // The ordinal comparison works as a date test only while start_time begins
                    // with the same yyyy-MM-dd text. A time on day 6 sorts below to, and anything
                    // on day 7 sorts at or above it.
                    if (b.builder_id == builder.id && string.CompareOrdinal(b.start_time, from) >= 0 && string.CompareOrdinal(b.start_time, to) < 0)
                    {
                        week.Add(b);
                    }
                }
            }
            lblWeek.Text = from + " - " + builderScheduleGrid1.selectedRange.AddDays(6).ToString("yyyy-MM-dd");
            // With no builder chosen, the grid gets an empty list and builder id 0.
            builderScheduleGrid1.setList(week, builder == null ? 0 : builder.id);
        }

        private void cbBuilder_SelectedIndexChanged(object sender, EventArgs e)
        {
            populate();
        }

        private void cbOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            builderScheduleGrid1.setJobcard((Jobcard)((ComboBoxItem)cbOrder.SelectedItem).tag);
            builderScheduleGrid1.Refresh();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            builderScheduleGrid1.PreviousWeek(builderScheduleGrid1.selectedRange.AddDays(-7));
            populate();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // populate reads selectedRange, so it runs after the grid has moved.
            builderScheduleGrid1.NextWeek(builderScheduleGrid1.selectedRange.AddDays(7));
            populate();
        }
    }
}
