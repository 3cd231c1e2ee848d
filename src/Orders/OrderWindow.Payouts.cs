/*
 * Handles the payout, allocation, scheduling and repair-stock side of the order window. Button,
 * key and checkbox events read the shared order object and the form's labels, then write back
 * through AllafenCache's connect.save. Payout checkboxes stamp paid dates on order unless
 * startingUp is set, and closing is blocked while displayed totals are negative. Saving
 * allocations stores the builder list as a string and creates a builder schedule entry for the
 * order when none exists. A repair stock lookup sets RepairStockSelected; adding a repair line
 * saves it, refreshes the cache and rebuilds the repair grid and cost labels from the cache.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Allafen.MYSQL;
using Allafen.Objects;
using Allafen.Cache;
using Allafen.Orders;
using SELTEZA.Grid;

namespace Allafen.Orders
{
    public partial class OrderWindow : Form
    {
        /// <summary>
        /// Opens the Breakdown dialog with the displayed totals, deductions, VAT and override
        /// parsed from their labels, plus the jobs list and the order itself.
        /// </summary>
        private void btnBreakdown_Click(object sender, EventArgs e)
        {
            // The dialog is tied to a stored order, so an unsaved order (id 0) is stopped here.
            if (order.id == 0)
            {
                MessageBox.Show("Please save first");
                return;
            }

            // The timer stays stopped while the dialog is open, and the button is greyed so it no
            // longer stands out.
            timer1.Stop();
            btnBreakdown.BackColor = Color.LightGray;
            if (cbApproveExtraPercent.Checked)
            {
                double ep = Convert.ToDouble(lblExtraPercent.Text);
            }

            Breakdown form = new Breakdown(Convert.ToDouble(this.lblDeductions.Text), this, Convert.ToDouble(this.lblContractPrice.Text), Convert.ToDouble(this.lblDiscountGiven.Text), Convert.ToDouble(this.lblTotalComm.Text), Convert.ToDouble(this.lblTotalProfit.Text), Convert.ToDouble(this.lblVAT.Text), this.jobs, order.id, order, Convert.ToDouble(this.lblTotalOverride.Text));
            // ShowDialog blocks until Breakdown closes, so the lines after it run only once the
            // user is done there.
            form.ShowDialog();
            buttonToflash = 0;
            // After the dialog closes, the timer restarts with a 500 ms interval and the flash
            // target reset to 0.
            timer1.Interval = 500;
            timer1.Start();
            buttonToflash = 0;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void btnPayOverride_Click(object sender, EventArgs e)
        {
            // Appends a timestamped line with the logged-in employee's name to the comments box
            // before the report is built. It only changes the text box; it is stored when the
            // order is next saved.
            this.tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm")
                + " - ("
                + AllafenCache.getCache().employee.employee_name
                + " ) :  Override paid report printed \n"; ;
            this.createReport3();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clicking the sale price box selects text from the start, so typing replaces the shown
        /// value.
        /// </summary>
        private void nudSalePrice_MouseClick(object sender, MouseEventArgs e)
        {
            this.nudSalePrice.Select(0, nudSalePrice.ToString().Length);
        }

        private void btnHelpForTotalDeductions_Click(object sender, EventArgs e)
        {
            // Explains how the totals relate to deductions: each line adds order.total_deductions
            // back onto a displayed total. For example, a profit label of 800 with deductions of
            // 200 shows Profit = 1000.
            string reason = "Profit/Comm/Override does not display -deduction\n\nProfit/Comm/Override will be amount "
                            + this.lblDeductions.Text;

            reason += "\n\nProfit = " + (Convert.ToDouble(this.lblTotalProfit.Text) + order.total_deductions).ToString();
            reason += "\nComm = " + (Convert.ToDouble(this.lblTotalComm.Text) + order.total_deductions).ToString();
            reason += "\nOveride = " + (Convert.ToDouble(this.lblTotalOverride.Text) + order.total_deductions).ToString();
            MessageBox.Show(reason);
        }

        /// <summary>
        /// Guards closing the window: fully settled orders close freely, orders with negative
        /// totals cannot close, and unsaved edits prompt for a save.
        /// </summary>
        private void OrderWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the sales rep, override, petrol and builder flags are all 1, the order is
            // settled and every later check is skipped.
            if (order.sales_rep_invoiced == 1
                && order.override_paid == 1
                && order.petrol_paid == 1
                && order.builder_invoiced == 1)
            {
                return;
            }

            // Any minus sign in the profit label counts as a negative value and cancels the close.
            if (this.lblTotalProfit.Text.Contains("-"))
            {
                MessageBox.Show("Current order needs to be quality checked before closing\nMinus value present");
                e.Cancel = true;
                return;
            }

            // A negative commission blocks closing only while lblFu reads exactly "0.00"; any
            // other lblFu text lets a negative commission through.
            if (this.lblTotalComm.Text.Contains("-") && lblFu.Text == "0.00")
            {
                MessageBox.Show("Current order needs to be quality checked before closing\nMinus value present");
                e.Cancel = true;
                return;
            }

            // The save prompt appears only when the save button is enabled, no repair job card is
            // loaded and the order has been stored before (id above 0).
            if (btn_save.Enabled && repairJobcard == null && order.id > 0)
            {
                if (
                    MessageBox.Show("Would you like to save?",
                        "Save",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question
                    ).Equals(DialogResult.Yes)
                )
                {
                    // Saving returns without setting e.Cancel, so the window still closes after
                    // saveOrder runs.
                    this.saveOrder();
                    return;
                }
                else
                {
                    // Declining to save asks again; only a second No cancels the close, and Yes
                    // closes without saving.
                    if (
                        !MessageBox.Show("All updated data will be lost\nClose this window?",
                                "Close",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question
                            ).Equals(DialogResult.Yes)
                        )
                    {
                        e.Cancel = true;
                    }

                }
            }
        }

        private void btnPrintConstruction_Click(object sender, EventArgs e)
        {
            this.createReport4();
        }

        private void btnPrintFunds_Click(object sender, EventArgs e)
        {
            this.createReport5();
        }

        /// <summary>
        /// Toggles order.locked between 0 and 1 and stores the order at once, without waiting for
        /// the save button. Any value other than 1 becomes 1.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            if (order.locked == 1)
            {
                order.locked = 0;
            }
            else
            {
                order.locked = 1;
            }
            AllafenCache.getCache().connect.save(order);
        }

        /// <summary>
        /// Adds the builder chosen in cb_builders to listView1, keeping the Employee in the item's
        /// Tag. Picking the same builder twice adds a second row.
        /// </summary>
        private void btn_addBuilder_Click_2(object sender, EventArgs e)
        {
            ComboBoxItem cb = (ComboBoxItem)cb_builders.SelectedItem;
            if (cb != null)
            {
                // The combo item's id is used as the key into the cached Employees table.
                EmployeeWrapper w = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[cb.id];
                ListViewItem item = new ListViewItem(w.employee.employee_name);
                item.Tag = w.employee;
                listView1.Items.Add(item);
            }
        }

        /// <summary>
        /// Removes the first list row whose Tag matches the Employee held by the selected row, then
        /// stops scanning.
        /// </summary>
        private void btn_RemoveBuilder_Click_2(object sender, EventArgs e)
        {
            Employee emp = null;
            if (listView1.SelectedItems.Count > 0)
            {
                emp = (Employee)listView1.SelectedItems[0].Tag;
                foreach (ListViewItem item in listView1.Items)
                {
                    if ((Employee)item.Tag == emp)
                    {
                        listView1.Items.Remove(item);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the override, construction and sales rep allocations and the builders list on the
        /// order, and makes sure a builder schedule entry exists for it. Nothing happens for an
        /// order that has not been saved (id 0).
        /// </summary>
        private void btnsaveOvConComm_Click(object sender, EventArgs e)
        {
            if (order.id != 0)
            {
                // An allocation combo with nothing selected leaves the order's existing value as
                // it is.
                ComboBoxItem cbo = (ComboBoxItem)cbOverRideAllocated.SelectedItem;
                if (cbo != null)
                {
                    order.allocated_to_employee_id = cbo.id;
                }
                ComboBoxItem cbc = (ComboBoxItem)cbConstructionAllocated.SelectedItem;
                if (cbc != null)
                {
                    order.construction_allocated_to = cbc.id;
                }

                // temp collects builder ids, each followed by a semicolon; builders 12 and 7 give
                // "12;7;", which becomes order.builders.
                string temp = "";
                foreach (ListViewItem item in listView1.Items)
                {
                    Employee emp = (Employee)item.Tag;
                    temp += emp.id + ";";
                    if (emp != null)
                    {
                        //create Machine Builder Schedule If not made yet
                        ArrayList lst = AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE builder_id = " + emp.id + " AND deleted = 'no' AND start_time > '" + selectedRange.ToString("yyyy-MM-dd 00:00") + "%' AND end_time < '" + selectedRange.AddDays(7).ToString("yyyy-MM-dd 23:59") + "%'");

                        // Stays true only when none of this builder's schedule entries in the week
                        // belongs to this order.
                        bool shouldAdd = true;
                        foreach (Builder_Schedule b in lst)
                        {
                            if (b.order_id == this.order.id)
                            {
                                shouldAdd = false;
                                break;
                            }
                        }

                        //if no schedule for order exists, so that there are no dupes in the schedule
                        if (shouldAdd && order.starting_date != "" && AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE deleted = 'no' AND order_id = " + order.id).Count == 0)
                        {
                            // An entry is created only when this builder has none for the order
                            // that week, the order has a starting date, and no undeleted entry
                            // exists for the order at all. Once one builder's entry is stored, the
                            // order-wide query finds it, so later builders in the same pass get
                            // none.
                            Builder_Schedule sched = new Builder_Schedule();
                            // The entry name joins the cached region, the order id, title, first
                            // names, surname and suburb.
                            sched.name = AllafenCache.getCache().AllafenWrapper.glob.region
                                + this.order.id + " " + this.order.title
                                + ", " + this.order.first_names
                                + ", " + this.order.surname
                                + " " + this.order.suburb;
                            // The entry spans one working day on the starting date, from 06:00 to
                            // 17:30.
                            sched.start_time = this.order.starting_date + " 06:00";
                            sched.end_time = this.order.starting_date + " 17:30";
                            sched.deleted = "no";
                            sched.builder_id = emp.id;
                            sched.order_id = this.order.id;
                            Builder_Schedule sch = (Builder_Schedule)AllafenCache.getCache().connect.save(sched);
                            // The saved entry is added to the week list so the grid shows it
                            // without another query.
                            lst.Add(sch);
                        }
                        // builderScheduleGrid1 shows the week's entries for this builder, loaded
                        // once per builder in the loop.
                        builderScheduleGrid1.setList(lst, emp.id);
                    }
                }

                ComboBoxItem cbr = (ComboBoxItem)cbAllocatedToSalesRep.SelectedItem;
                if (cbr != null)
                {
                    order.salesrepid = cbr.id;
                }
                order.builders = temp;
                // allocated_to stores the combo's display text, while salesrepid stores the
                // selected item's id.
                order.allocated_to = cbAllocatedToSalesRep.Text;
                AllafenCache.getCache().connect.save(order);
                MessageBox.Show("Saved");
            }
        }

        /// <summary>
        /// Ticking petrol paid stamps today's date unless the form is still loading. Unticking does
        /// nothing, so a stored date stays.
        /// </summary>
        private void cbPetrolPaid_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbPetrolPaid.Checked)
            {
                // This check has no startingUp guard, so it also runs while the form loads.
                // Setting Checked back to false re-raises this handler, which then does nothing
                // because the box is unticked.
                if (order.payment_made == 0d)
                {
                    MessageBox.Show("Payment cannot be made. Nothing has been paid on this order\nIf payment has been made in full please balance and try again");
                    this.cbPetrolPaid.Checked = false;
                    return;
                }

                // The already-paid notice is only a warning: the date is still overwritten with
                // today. While startingUp the form fills in stored values, so neither the notice
                // nor the new date applies and the stored date stays.
                if (order.petrol_paid_date != "" && !startingUp)
                {
                    MessageBox.Show("Petrol was already paid on\n" + order.petrol_paid_date);
                }
                if (!startingUp)
                    order.petrol_paid_date = DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Builder invoicing has no payment check; ticking it only warns about an earlier date and
        /// stamps builder_paid_date with today.
        /// </summary>
        private void cbBuilderInvoiced_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbBuilderInvoiced.Checked)
            {
                if (order.builder_paid_date != "" && !startingUp)
                {
                    MessageBox.Show("Builder was already paid on\n" + order.builder_paid_date);
                }
                if (!startingUp)
                    order.builder_paid_date = DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        private void cbSalesRepInvoiced_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbSalesRepInvoiced.Checked)
            {
                // Payouts require the order to be fully paid. While startingUp, the check is
                // skipped so stored ticks load without being cleared, and their dates stay.
                if (order.payment_due > 0d && !startingUp)
                {
                    MessageBox.Show("Payment cannot be made. there is still an amount owing on this order\nIf payment has been made in full please balance and try again");
                    this.cbSalesRepInvoiced.Checked = false;
                    return;
                }
                if (order.sales_rep_paid_date != "" && !startingUp)
                {
                    MessageBox.Show("Sales rep was already paid on\n" + order.sales_rep_paid_date);
                }
                if (!startingUp)
                    order.sales_rep_paid_date = DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Works like the sales rep handler, but for the override: any amount still owing undoes
        /// the tick, and an earlier date is reported, then replaced.
        /// </summary>
        private void cbOverridePaid_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbOverridePaid.Checked)
            {
                if (order.payment_due > 0d && !startingUp)
                {
                    MessageBox.Show("Payment cannot be made. there is still an amount owing on this order\nIf payment has been made in full please balance and try again");
                    this.cbOverridePaid.Checked = false;
                    return;
                }
                if (order.override_paid_date != "" && !startingUp)
                {
                    MessageBox.Show("Override was already paid on\n" + order.override_paid_date);
                }
                if (!startingUp)
                    order.override_paid_date = DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Construction payout needs the order fully paid, like the other payouts, but gives no
        /// notice of an earlier date before overwriting it.
        /// </summary>
        private void cbConstructionPaid_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbConstructionPaid.Checked)
            {
                if (order.payment_due > 0d && !startingUp)
                {
                    MessageBox.Show("Payment cannot be made. there is still an amount owing on this order\nIf payment has been made in full please balance and try again");
                    this.cbConstructionPaid.Checked = false;
                    return;
                }
                if (!startingUp)
                    order.construction_paid_date = DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Funds payout follows the construction rule: fully paid orders only, and the date is
        /// replaced without a notice.
        /// </summary>
        private void cbFundsPaid_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbFundsPaid.Checked)
            {
                if (order.payment_due > 0d && !startingUp)
                {
                    MessageBox.Show("Payment cannot be made. there is still an amount owing on this order\nIf payment has been made in full please balance and try again");
                    this.cbFundsPaid.Checked = false;
                    return;
                }
                if (!startingUp)
                    order.funds_paid_date = DateTime.Now.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Only employees whose remove_dates flag is 1 can clear this date, with the Delete key;
        /// other keys and other employees leave the text unchanged.
        /// </summary>
        private void tbContractDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbContractDate.Text = "";
                }
            }
        }

        private void tbApprovalDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbApprovalDate.Text = "";
                }
            }
        }

        private void tbBricksOnSite_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbBricksOnSite.Text = "";
                }
            }
        }

        private void tbStartingDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbStartingDate.Text = "";
                }
            }
        }

        private void tbCompletionDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    tbCompletionDate.Text = "";
                }
            }
        }

        /// <summary>
        /// Clearing the pending date also clears the due date and drops every schedule entry of the
        /// order, after a confirmation. It needs remove_dates set to 1 and the Delete key.
        /// </summary>
        private void tbPendingUntil_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete
                    && (MessageBox.Show("This will clear the schedule. Continue?", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes))
                {

                    this.tbPendingUntil.Text = "";
                    this.tbDueDate.Text = "";
                    // The query has no deleted filter, so entries already dropped are stamped
                    // again with today's date.
                    foreach (Builder_Schedule sched in AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE `order_id` = " + this.order.id))
                    {
                        // deleted gets today's date instead of "no"; the queries that filter on
                        // deleted = 'no' then leave these entries out.
                        sched.deleted = DateTime.Now.ToString("yyyy-MM-dd");
                        AllafenCache.getCache().connect.save(sched);
                    }
                    foreach (ListViewItem item in listView1.Items)
                    {
                        Employee emp = (Employee)item.Tag;
                        // Reloads each listed builder's entries for the seven days after
                        // selectedRange so the grid no longer shows the dropped ones. This window
                        // keeps selectedRange's own time of day.
                        ArrayList lst = AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE builder_id = " + emp.id + " AND deleted = 'no' AND start_time >'" + selectedRange.ToString("yyyy-MM-dd HH:mm") + "' AND end_time < '" + selectedRange.AddDays(7).ToString("yyyy-MM-dd HH:mm") + "'");
                        builderScheduleGrid1.setList(lst, emp.id);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the pending date handler: the due and pending dates are both cleared and the
        /// order's schedule entries are dropped.
        /// </summary>
        private void tbDueDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete
                    && (MessageBox.Show("This will clear the schedule. Continue?", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes))
                {

                    this.tbDueDate.Text = "";
                    this.tbPendingUntil.Text = "";
                    foreach (Builder_Schedule sched in AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE `order_id` = " + this.order.id))
                    {
                        sched.deleted = DateTime.Now.ToString("yyyy-MM-dd");
                        AllafenCache.getCache().connect.save(sched);
                    }
                    foreach (ListViewItem item in listView1.Items)
                    {
                        Employee emp = (Employee)item.Tag;
                        ArrayList lst = AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), "WHERE builder_id = " + emp.id + " AND deleted = 'no' AND start_time >'" + selectedRange.ToString("yyyy-MM-dd HH:mm") + "' AND end_time < '" + selectedRange.AddDays(7).ToString("yyyy-MM-dd HH:mm") + "'");
                        builderScheduleGrid1.setList(lst, emp.id);
                    }
                }
            }
        }

        /// <summary>
        /// Same Delete-key clearing rule as the other date boxes, for textBox9.
        /// </summary>
        private void textBox9_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    this.textBox9.Text = "";
                }
            }
        }

        /// <summary>
        /// Same Delete-key clearing rule as the other date boxes, for textBox10.
        /// </summary>
        private void textBox10_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    this.textBox10.Text = "";
                }
            }
        }

        /// <summary>
        /// Builds the FU report from the current order and its jobs list.
        /// </summary>
        private void btnPrintFu_Click(object sender, EventArgs e)
        {
            Allafen.Reports.FUReport ord = new Allafen.Reports.FUReport();
            ord.createReport(order, this.jobs);
        }

        /// <summary>
        /// Double-clicking the contract price shows the numeric editor; pressing Enter in it
        /// applies the new price.
        /// </summary>
        private void lblContractPrice_DoubleClick(object sender, EventArgs e)
        {
            this.nudContractPrice.Visible = true;
        }

        /// <summary>
        /// Applies a new contract price on Enter. It logs the old sale price, derives the price
        /// before VAT, and updates the labels and payment_due.
        /// </summary>
        private void nudContractPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The comment records lblDSalePrice before it is overwritten below, so it holds
                // the old value.
                this.tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm")
                + " - ("
                + AllafenCache.getCache().employee.employee_name
                + " ) :  Sale Price changed from " + this.lblDSalePrice.Text + "\n"; ;
                this.nudContractPrice.Visible = false;
                // With VAT included, the net price is the value divided by 114 or 115, then times
                // 100, depending on whether returnVAT gives 14. For example, 1150 at the 115
                // divisor gives 1000. Without VAT, the value is taken as it is.
                double price = this.cbVatIncl.Checked ? (double)(nudContractPrice.Value / (AllafenCache.getCache().AllafenWrapper.returnVAT(order) == 14 ? 114 : 115)) * 100 : (double)nudContractPrice.Value;
                double contractPrice = (double)nudContractPrice.Value;
                // Rounded to cents, with halves rounded away from zero, before display.
                price = Math.Round(price, 2, MidpointRounding.AwayFromZero);
                // payment_due is the new contract total less what has been paid.
                order.payment_due = Convert.ToDouble((double)nudContractPrice.Value) - order.payment_made;
                lblDSalePrice.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(price.ToString());
                // VAT is the entered value less the sale price read back from its label; 1150 less
                // 1000 gives 150.
                lblVAT.Text = Convert.ToDouble(((double)nudContractPrice.Value) - Convert.ToDouble(lblDSalePrice.Text)).ToString();
                // Only these labels and payment_due change here; no other field of the order is
                // assigned.
                lblContractPrice.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(Convert.ToDouble(nudContractPrice.Value).ToString());
            }
        }

        //=========================== REPAIRS ===============
        private void cb_street_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            //stock residential or commercial
            if (this.cb_street_type.Text == "Residential")
            {
                // Residential colours the panel beige and Commercial light blue; any other text
                // keeps the current colour.
                this.panel18.BackColor = Color.Beige;
            }
            if (this.cb_street_type.Text == "Commercial")
            {
                this.panel18.BackColor = Color.LightBlue;
            }
        }

        /// <summary>
        /// Adds one repair line for the stock item on the current repair job card, after warning
        /// about a possible duplicate. It then saves the line, refreshes the cache and rebuilds the
        /// grid and costs. repairJobcard must be set, as its id is read here.
        /// </summary>
        public void setTheQuantityAndAddStockRepairs(double quantity, int stockType, object stck)
        {
            // A null stock argument shows a message and adds nothing.
            Stock stock = (Stock)stck;
            if (stock == null)
            {
                MessageBox.Show("No stock selected");
                return;
            }

            ArrayList repairJobsArray = new ArrayList();

            //check if it already exists
            foreach (RepairJobsWrapper wrap in AllafenCache.getCache().AllafenWrapper.RepairJobs.Values)
            {
                // Matches on RepairStockSelected rather than the stock argument, within this
                // repair job card.
                if (wrap.Repairjob.stock == RepairStockSelected.id && wrap.Repairjob.quantity == quantity && wrap.Repairjob.order == this.repairJobcard.id)
                {
                    // A match is only a warning: No aborts, while Yes logs the choice in the
                    // repair comments and stops the scan. Deleted lines are not excluded from the
                    // match.
                    if (MessageBox.Show("There is already a stock item added for stock selected that has the same quantity\n\nAdd stock item?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    { return; }
                    tbRepairComments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm")
                            + " - ("
                            + AllafenCache.getCache().employee.employee_name
                            + " ) :  WARNING ON DUPLICATE STOCK ITEM DISPLAYED WITH A YES " + stock.stock_code + "\n";
                    break;
                }
            }

            Repair_Jobs rp = new Repair_Jobs();
            rp.quantity = quantity;
            rp.fu = 0;
            rp.order = this.repairJobcard.id;
            rp.stock = stock.id;
            // The stored code adds type, colour and size in brackets after the stock code, e.g.
            // "ABC(Face Red 222)".
            rp.stock_code = stock.stock_code + "(" + stock.type + " " + stock.colour + " " + stock.size + ")";
            rp.completed = 0;
            rp.stock_to_order_price = stock.rands_brick;
            rp.deleted = "no";
            this.priceCalculator.returnObjectsToGridForStock(stock);
            //setting the quantity
            rp.squares_sold = Convert.ToDouble(quantity) + (quantity / (double)100) * stock.wastage;
            rp.wastage_quantity = rp.squares_sold - quantity;
            rp.sold_at = stock.rands_brick;

            //set cartage and labour
            if (this.cb_street_type.Text == "Residential")
            {
                // Residential cartage and labour are the stock's per-unit rates times quantity,
                // without wastage. Any exception here is swallowed, leaving both at their
                // defaults.
                try
                {
                    rp.rands_cartage = stock.rands_cartage * quantity;
                    rp.rands_labour = stock.rands_labour * quantity;
                }
                catch
                { } //if empty
            }
            else
            {
                // Any street type other than Residential uses the commercial rates.
                rp.rands_cartage = stock.commercial_rands_cartage * quantity;
                rp.rands_labour = stock.commercial_rands_labour * quantity;
            }
            AllafenCache.getCache().connect.save(rp);
            // The cache is refreshed before the grid is rebuilt, because setRepaiGridObjects reads
            // repair lines from the cached RepairJobs.
            AllafenCache.getCache().AllafenWrapper.refresh();
            this.setRepaiGridObjects();
            // Clearing the selection and the code box means the next add needs a fresh lookup;
            // button1_Click refuses an empty code.
            RepairStockSelected = null;
            lblRepairStockFound.Text = "Found:";
            tbRepairStockCode.Text = "";
        }

        /// <summary>
        /// Collects the cached repair lines for this job card whose deleted value is still "no",
        /// shows them in the grid and recalculates the costs from the same list.
        /// </summary>
        public void setRepaiGridObjects()
        {
            ArrayList repairJobsArray = new ArrayList();
            foreach (RepairJobsWrapper wrap in AllafenCache.getCache().AllafenWrapper.RepairJobs.Values)
            {
                if (wrap.Repairjob.order == this.repairJobcard.id && wrap.Repairjob.deleted == "no")
                {
                    repairJobsArray.Add(wrap.Repairjob);
                }
            }
            this.repairJobsGrid.setObjects(repairJobsArray);
            this.setRepairCosts(repairJobsArray);
        }

        /// <summary>
        /// Totals the repair lines into four labels and their sum. Codes starting with "EXT" count
        /// as extra cost, and the rest as stock cost, each at price times quantity.
        /// </summary>
        public void setRepairCosts(ArrayList lst)
        {
            double extraStockCost = 0;
            double stockCost = 0;
            double extraCost = 0;
            double cartage = 0;
            foreach (Repair_Jobs rj in lst)
            {
                // Labour and cartage were already multiplied by quantity when the line was made,
                // so they are summed as they are. For example, 10 units at R5 labour and R2
                // cartage add 50 and 20.
                extraStockCost += rj.rands_labour;
                if (rj.stock_code.StartsWith("EXT"))
                {
                    extraCost += rj.stock_to_order_price * rj.quantity;
                }
                else
                {
                    stockCost += rj.stock_to_order_price * rj.quantity;
                }
                cartage += rj.rands_cartage;
            }
            this.label78.Text = extraStockCost.ToString();
            this.label82.Text = stockCost.ToString();
            this.label83.Text = extraCost.ToString();
            this.label89.Text = cartage.ToString();
            this.lblRepairCost.Text = (extraStockCost + stockCost + extraCost + cartage).ToString();
            this.refreshListViewRepairs();
        }

        /// <summary>
        /// Needs a stock code in the box and a quantity above zero; it passes 1 for Residential and
        /// 2 otherwise.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (tbRepairStockCode.Text == "" || ndRepairQuantity.Value == 0)
            {
                MessageBox.Show("No stock seleceted or quantity = 0");
                return;
            }
            this.setTheQuantityAndAddStockRepairs((double)ndRepairQuantity.Value, this.cb_street_type.Text == "Residential" ? 1 : 2, RepairStockSelected);
        }

        /// <summary>
        /// On Enter, looks for a second-level node named with the typed code, first in the stock
        /// tree, then in the extra stock tree. It selects that node and stores the matching cached
        /// stock in RepairStockSelected.
        /// </summary>
        private void tbRepairStockCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //stock
                bool found = false;
                foreach (TreeNode region in tvStockRepairs.Nodes)
                {
                    foreach (TreeNode node in region.Nodes)
                    {
                        if (node.Name == tbRepairStockCode.Text)
                        {
                            tvStockRepairs.Focus();
                            // Selecting the node here can also raise the tree's AfterSelect event.
                            tvStockRepairs.SelectedNode = node;
                            foreach (StockWrapper wrap in AllafenCache.getCache().AllafenWrapper.Stock.Values)
                            {
                                if (wrap.stock.stock_code == node.Name)
                                {
                                    RepairStockSelected = wrap.stock;
                                    lblRepairStockFound.Text = "Stock selected: " + wrap.stock.name + " " + wrap.stock.type + " " + wrap.stock.colour + " " + wrap.stock.size;
                                    break;
                                }
                            }
                            // found is set once the node matches, even if no cached stock has that
                            // code, so the extra tree is then not searched.
                            found = true;
                            break;
                        }
                    }
                    if (found)
                        break;
                }
                if (!found)
                {
                    //ext stock
                    foreach (TreeNode region in tvExtraRepairs.Nodes)
                    {
                        foreach (TreeNode node in region.Nodes)
                        {
                            if (node.Name == tbRepairStockCode.Text)
                            {
                                tvExtraRepairs.Focus();
                                tvExtraRepairs.SelectedNode = node;
                                foreach (StockWrapper wrap in AllafenCache.getCache().AllafenWrapper.Stock.Values)
                                {
                                    if (wrap.stock.stock_code == node.Name)
                                    {
                                        RepairStockSelected = wrap.stock;
                                        lblRepairStockFound.Text = "Stock selected: " + wrap.stock.name + " " + wrap.stock.type + " " + wrap.stock.colour + " " + wrap.stock.size;
                                        break;
                                    }
                                }
                                found = true;
                                break;
                            }
                        }
                        if (found)
                            break;
                    }
                }
                if (!found)
                {
                    MessageBox.Show("Not found!");
                }
            }
        }

        /// <summary>
        /// Sets up the repair grid's columns, each showing a value of the row's Repair_Jobs object.
        /// </summary>
        private void initialiseRepairsGrid()
        {
            repairJobsGrid.initialize("ExtraStock");
            SELTEZAColumnStyle cod = repairJobsGrid.addColumn("Code", 200);
            cod.fixedWidth = true;
            cod.DelegateToDisplayString = (wrap) =>
            {
                Repair_Jobs rep = (Repair_Jobs)wrap.getObject();
                return rep.stock_code;
            };
            SELTEZAColumnStyle quant = repairJobsGrid.addColumn("Quantity", 50);
            quant.fixedWidth = true;
            quant.DelegateToDisplayString = (wrap) =>
            {
                Repair_Jobs rep = (Repair_Jobs)wrap.getObject();
                // The quantity shown includes wastage, which equals squares_sold; for example, 50
                // plus 5 shows 55.
                return (rep.quantity + rep.wastage_quantity).ToString();
            };
            SELTEZAColumnStyle sqmet = repairJobsGrid.addColumn("Per M2 R", 100);
            sqmet.fixedWidth = true;
            sqmet.DelegateToDisplayString = (wrap) =>
            {
                Repair_Jobs rep = (Repair_Jobs)wrap.getObject();
                return AllafenCache.getCache().AllafenWrapper.returnPriceInRands(rep.stock_to_order_price.ToString()).ToString();
            };
            SELTEZAColumnStyle cart = repairJobsGrid.addColumn("Cartage R", 100);
            cart.fixedWidth = true;
            cart.DelegateToDisplayString = (wrap) =>
            {
                Repair_Jobs rep = (Repair_Jobs)wrap.getObject();
                return AllafenCache.getCache().AllafenWrapper.returnPriceInRands(rep.rands_cartage.ToString()).ToString();
            };
            // The labour column appears only for employees whose can_view_order_info is 1.
            if (AllafenCache.getCache().employee.can_view_order_info == 1)
            {
                SELTEZAColumnStyle lab = repairJobsGrid.addColumn("Labour R", 60);
                lab.fixedWidth = true;
                lab.DelegateToDisplayString = (wrap) =>
                {
                    Repair_Jobs rep = (Repair_Jobs)wrap.getObject();
                    return rep.rands_labour.ToString();
                };
            }
            // The last column has no header and always shows an empty string.
            SELTEZAColumnStyle totVat = repairJobsGrid.addColumn("", 60);
            totVat.fixedWidth = true;
            totVat.DelegateToDisplayString = (wrap) =>
            {
                return "";
            };
        }

        /// <summary>
        /// Removes the selected repair line after confirmation by setting deleted to today's date,
        /// then refreshes the cache and rebuilds the grid, which drops it.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Repair_Jobs rep = (Repair_Jobs)repairJobsGrid.getSelectedObject();
            if (rep != null && MessageBox.Show("Are you sure you want to remove this item?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                rep.deleted = DateTime.Now.ToString("yyyy-MM-dd");
                AllafenCache.getCache().connect.save(rep);
                AllafenCache.getCache().AllafenWrapper.refresh();
                this.setRepaiGridObjects();
            }
        }

        //tvStockRepairs AfterSelect
        private void tvStockRepairs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only second-level nodes are stock items; other levels are ignored. Any exception in
            // the lookup is swallowed.
            if (this.tvStockRepairs.SelectedNode.Level == 1)
            {
                //find stock
                try
                {
                    foreach (StockWrapper wrap in AllafenCache.getCache().AllafenWrapper.Stock.Values)
                    {
                        if (wrap.stock.stock_code == this.tvStockRepairs.SelectedNode.Name)
                        {
                            // Fills the code box and selection, so a later add passes the check on
                            // an empty code.
                            this.tbRepairStockCode.Text = wrap.stock.stock_code;
                            RepairStockSelected = wrap.stock;
                            lblRepairStockFound.Text = "Stock selected: " + wrap.stock.name + " " + wrap.stock.type + " " + wrap.stock.colour + " " + wrap.stock.size;
                            break;
                        }
                    }
                }
                catch
                { }
            }
        }
    }
}
