/*
 * Handles several controls on the order form: the due-date picker, the builder list, the list of
 * areas to clean, the VAT-included checkbox and disposal. Confirming a new due date with Enter
 * logs the change in the comments box. If a pending date is set, each listed builder's live
 * schedule rows for this order are marked deleted and replaced with one row per day from the
 * pending date to the due date. The week grid is then reloaded for that builder. The VAT checkbox
 * recomputes the sale-price, VAT and contract-price labels from the contract price label, and
 * double-clicking a builder opens that builder's schedule for this order.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;

namespace Allafen.Orders
{
    public partial class OrderWindow : Form
    {
        private void dateTimePicker7_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key commits the picker's value; other keys leave the due date and
            // schedule untouched.
            if (e.KeyCode == Keys.Return)
            {
                // A due date before the pending date has no schedule to build, so it is refused
                // and the due date stays as it was.
                if (this.tbPendingUntil.Text != "" && this.dateTimePicker7.Value < Convert.ToDateTime(this.tbPendingUntil.Text))
                {
                    MessageBox.Show("The due date cannot be before the pending date");
                    return;
                }
                // Written before tbDueDate is overwritten, so the log line records the old due
                // date together with the time and the employee's name.
                tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + AllafenCache.getCache().employee.employee_name + " ) :  Due Date Changed " + tbDueDate.Text + "\n";
                dateTimePicker7.Visible = false;
                tbDueDate.Text = this.dateTimePicker7.Value.ToString("yyyy-MM-dd HH:mm");
                // The schedule is rebuilt only when a pending date exists, because that date is
                // the start of the first row.
                if (this.tbPendingUntil.Text != "")
                {
                    DateTime expecteddate = Convert.ToDateTime(this.tbPendingUntil.Text);
                    DateTime finishingdate = Convert.ToDateTime(this.tbDueDate.Text);
                    // Each row's Tag holds the Employee, so every builder listed on the order gets
                    // their own set of rows.
                    foreach (ListViewItem item in this.listView1.Items)
                    {
                        Employee employee = (Employee)item.Tag;
                        // Every live row of this builder on this order is marked deleted, by
                        // storing today's date instead of "no", as the rows below replace them.
                        string wh = "WHERE builder_id = " + employee.id + " AND deleted = 'no' AND order_id = " + this.order.id + " ORDER by start_time asc";
                        foreach (Builder_Schedule sched in AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), wh))
                        {
                            sched.deleted = DateTime.Now.ToString("yyyy-MM-dd");
                            AllafenCache.getCache().connect.save(sched);
                        }
                        Builder_Schedule jsch = new Builder_Schedule();
                        String exp = expecteddate.ToString("yyyy-MM-dd");
                        String fin = finishingdate.ToString("yyyy-MM-dd");
                        jsch.start_time = expecteddate.ToString("yyyy-MM-dd HH:mm");
                        jsch.order_id = this.order.id;
                        jsch.builder_id = employee.id;
                        jsch.name = AllafenCache.getCache().AllafenWrapper.glob.region + this.order.id.ToString() + " " + this.order.title + ", " + this.order.first_names + ", " + this.order.surname + " " + this.order.suburb;
                        jsch.deleted = "no";
                        // Pending and due on the same calendar day gives a single row from the
                        // pending time to the due time.
                        if (exp == fin)
                        {
                            jsch.end_time = finishingdate.ToString("yyyy-MM-dd HH:mm");
                            AllafenCache.getCache().connect.save(jsch);
                        }
                        else
                        {
                            // With more than one day, the first row ends at 17:00 on the pending
                            // day.
                            jsch.end_time = expecteddate.ToString("yyyy-MM-dd 17:00");
                            AllafenCache.getCache().connect.save(jsch);
                            // Each later day is a separate 08:00–17:00 row, and the last day ends
                            // at the due time. Pending 08:30 with the due date two days later at
                            // 12:00 gives three rows: 08:30–17:00, 08:00–17:00 and 08:00–12:00.
                            // The loop runs up to the due day, however far off it is.
                            for (int i = 1; expecteddate.AddDays(i).Date <= finishingdate.Date; i++)
                            {

                                jsch = new Builder_Schedule();

                                jsch.order_id = this.order.id;
                                jsch.builder_id = employee.id;
                                jsch.name = AllafenCache.getCache().AllafenWrapper.glob.region + this.order.id.ToString() + " " + this.order.title + ", " + this.order.first_names + ", " + this.order.surname + " " + this.order.suburb;
                                jsch.deleted = "no";
                                String fin2 = expecteddate.AddDays(i).ToString("yyyy-MM-dd");
                                jsch.start_time = expecteddate.AddDays(i).ToString("yyyy-MM-dd 08:00");
                                if (fin2 == fin)
                                {
                                    jsch.end_time = finishingdate.ToString("yyyy-MM-dd HH:mm");
                                    AllafenCache.getCache().connect.save(jsch);
                                    break;
                                }
                                else
                                {
                                    jsch.end_time = expecteddate.AddDays(i).ToString("yyyy-MM-dd 17:00");
                                    AllafenCache.getCache().connect.save(jsch);
                                }
                            }
                        }
                        if (employee != null)
                        {
                            // Loads the builder's live rows that lie strictly inside the seven
                            // days from selectedRange, so the grid shows the new rows only if they
                            // fall in the week being viewed.
                            String weekWhere = "WHERE builder_id = " + employee.id + " AND deleted = 'no' AND start_time >'" + this.selectedRange.ToString("yyyy-MM-dd HH:mm") + "' AND end_time < '" + this.selectedRange.AddDays(7).ToString("yyyy-MM-dd HH:mm") + "'";
                            ArrayList weekSchedules = AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), weekWhere);
                            this.builderScheduleGrid1.setList(weekSchedules, employee.id);
                        }
                    }
                }
            }
        }

        /// <summary>Opens the double-clicked builder's schedule window, booking for this order.</summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Nothing opens until a builder is selected and the order has a non-zero id, so an
            // order with an id of zero cannot be booked from here.
            if (listView1.SelectedItems.Count > 0 && order.id != 0)
            {
                new BuilderSchedule.BuilderSchedule(order, ((Employee)listView1.SelectedItems[0].Tag).id).Show();
            }
        }

        private void btnRemoveClean_Click(object sender, EventArgs e)
        {
            if (this.listViewClean.SelectedItems.Count > 0)
            {
                // Only the first selected area is removed, even if several are selected.
                ListViewItem selItem = this.listViewClean.SelectedItems[0];
                this.listViewClean.Items.Remove(selItem);
            }
        }

        private void cb_area_to_pave_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Tag of each row is the area text, so an area already in the list is not added
            // again.
            bool found = false;
            foreach (object item in this.listViewClean.Items)
            {
                if ((string)((ListViewItem)item).Tag == this.cb_area_to_pave.Text)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                ListViewItem areaItem = new ListViewItem(new string[] {
					this.cb_area_to_pave.Text});
                areaItem.Tag = this.cb_area_to_pave.Text;
                this.listViewClean.Items.Add(areaItem);
            }
        }

        /// <summary>
        /// Checked means the contract price already includes VAT. In that case VAT is taken out of
        /// it to give the sale price. Unchecked means no VAT is shown at all.
        /// </summary>
        private void cbVatIncl_CheckedChanged(object sender, EventArgs e)
        {
            if (this.order == null)
            {
                // Without an order there is nothing to store vat_included or payment_due on, so
                // the labels are left as they are.
                return;
            }
            if (this.cbVatIncl.Checked)
            {
                this.order.vat_included = 1;
                // The divisor is 114 when returnVAT gives 14, otherwise 115. A contract price of
                // 1150 at 15 gives 1150 / 115 × 100 = 1000, and the VAT label then shows 1150 −
                // 1000 = 150.
                double salePrice = (Convert.ToDouble(this.lblContractPrice.Text) / (double)((AllafenCache.getCache().AllafenWrapper.returnVAT(this.order) == 14) ? 114 : 115)) * 100.0;
                double contractPrice = Convert.ToDouble(this.lblContractPrice.Text);
                // Rounded to cents with halves going away from zero before it is formatted into
                // the label.
                salePrice = Math.Round(salePrice, 2, MidpointRounding.AwayFromZero);
                // The amount still owed is the full contract price less what has been paid,
                // whether or not VAT is included.
                this.order.payment_due = Convert.ToDouble(this.lblContractPrice.Text) - this.order.payment_made;
                this.lblDSalePrice.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(salePrice.ToString());
                this.lblVAT.Text = (Convert.ToDouble(Convert.ToDouble(this.lblContractPrice.Text) - Convert.ToDouble(this.lblDSalePrice.Text))).ToString();
                // The contract price label is reformatted into the same rand format as the sale
                // price, and its value is unchanged.
                this.lblContractPrice.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(Convert.ToDouble(Convert.ToDouble(this.lblContractPrice.Text)).ToString());
                return;
            }
            this.order.vat_included = 0;
            // With VAT not included, the sale price simply copies the contract price label and VAT
            // shows zero.
            this.lblDSalePrice.Text = this.lblContractPrice.Text;
            this.lblVAT.Text = "0";
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not during finalisation.
            // The base Form is then disposed in either case.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
