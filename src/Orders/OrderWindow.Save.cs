/*
 * Copies the order window's controls into the jobcard object and saves it and its jobs through the
 * cached connection. It then rebuilds the cached order and job wrappers so the in-memory data
 * matches what was stored. saveOrder is the full path: it validates the email, handles a new
 * order, the linked lead and client, confirmation of cancel and complete, and soft-deleting
 * removed jobs. save repeats most of the field copying, but only for an order that already has an
 * id. createReport lays out a builder invoice sheet in Excel and exports it as a PDF, chaining
 * printHeadings, printBody and printFooter through the row number each one returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using Allafen.Objects;
using System.Linq;
using System.Media;
using System.Collections;
using Outlook = Microsoft.Office.Interop.Outlook;
using Allafen.Cache;

namespace Allafen.Orders
{
    public partial class OrderWindow : Form
    {

        private void saveOrder()
        {
            #region Check data
            // Both email checks return before any field is touched, so a rejected save leaves
            // order exactly as it was.
            if (tb_email.Text == "")
            {
                MessageBox.Show("Please enter email address");
                return;
            }
            if (!AllafenCache.getCache().AllafenWrapper.IsValidEmail(tb_email.Text)){
                MessageBox.Show("Invalid email address");
                return;
            }
            #endregion
            #region new_order
            //new order
            if (order.id == 0)
            {
                // A new order only gets flagged here; its id is assigned later, when the jobcard
                // save returns.
                order.new_order = 1;
            }
            else if (order.lead > 0)
            {
                // Lead data is saved only for an existing order that already points at a lead. A
                // new order's lead link comes from leadSet below.
                saveLeadData();
            }

            #endregion
            //general jobcard details
            #region General details
            order.vat_included = cbVatIncl.Checked ? 1 : 0;
            order.manual_fu = cbManualFU.Checked ? 1 : 0;
            order.approved_extra_amount = Convert.ToDouble(lblExtraPercent.Text);
            order.deleted = "no";
            order.override_amount = Convert.ToDouble(lblTotalOverride.Text);
            order.total_deductions = Convert.ToDouble(lblDeductions.Text);
            // Links the lead chosen on the form only while the order has none, so an existing lead
            // link is never replaced here.
            if (order.lead == 0 && leadSet != null)
                order.lead = leadSet.id;

            // For an existing order with no combo choice, the stored allocated_to_employee_id is
            // left unchanged.
            ComboBoxItem cbi = (ComboBoxItem)cbOverRideAllocated.SelectedItem;
            if (cbi != null)
            {
                // The combo choice is applied first. A new order with no choice takes the first
                // employee flagged is_over_ride below, if there is one.
                order.allocated_to_employee_id = cbi.id;
            }
            
            // Takes the first employee met while enumerating Employees.Values, so which one wins
            // depends on that collection's order. If no employee is flagged, the field keeps its
            // current value.
            if (order.id == 0 && cbi == null)
            {
                foreach (EmployeeWrapper employee in AllafenCache.getCache().AllafenWrapper.Employees.Values)
                {
                    if (employee.employee.is_over_ride == "1")
                    {
                        order.allocated_to_employee_id = employee.employee.id;
                        break;
                    }
                }
            }
            // A new order first gets the first employee flagged is_construction. The combo choice
            // just below then overrides it, so the combo always wins when something is selected.
            if (order.id == 0)
            {
                foreach (EmployeeWrapper employee in AllafenCache.getCache().AllafenWrapper.Employees.Values)
                {
                    if (employee.employee.is_construction == "1")
                    {
                        order.construction_allocated_to = employee.employee.id;
                        break;
                    }
                }
            }
            ComboBoxItem cbiCon = (ComboBoxItem)cbConstructionAllocated.SelectedItem;
            
            if (cbiCon != null)
                order.construction_allocated_to = cbiCon.id;

            // An empty date_created marks a job that has never been stored. The date is written
            // once as yyyy-MM-dd and kept on every later save.
            if (order.date_created == "")//new job
                order.date_created = DateTime.Today.ToString("yyyy-MM-dd");
            order.total_construction = construction;
            order.total_funds = funds;
            order.actual_comments = rtbActualComments.Text;

            order.extra_approved = cbApproveExtraPercent.Checked ? 1 : 0;

            order.company_metres = Convert.ToDouble(lblSalvageMetres.Text);
            order.sign_off_apporved = cbSignOffRecieved.Checked ? 1 : 0;
            order.override_paid = cbOverridePaid.Checked ? 1 : 0;
            order.construction_paid = cbConstructionPaid.Checked ? 1 : 0;
            order.funds_paid = cbFundsPaid.Checked ? 1 : 0;
            order.residential_or_commercial = cb_residential_or_commercial.Text;

            #endregion

            #region sales info

            order.paving_com = Convert.ToDouble(lblPavingComm.Text);
            order.extra_com = Convert.ToDouble(lblExtraComm.Text);
            order.over_quote_com = Convert.ToDouble(lblOverQuote.Text);
            order.total_com = Convert.ToDouble(lblTotalComm.Text);
            order.salvage_metres = Convert.ToDouble(lblRepSMetres.Text);
            order.actual_metres = Convert.ToDouble(lblActualMetres.Text);
            order.difference_metres = Convert.ToDouble(lblDifference.Text);
            // A label showing the text NaN is stored as a discount of 0, so the parse is never
            // attempted for it.
            if (lblDiscountGiven.Text != "NaN")
            {
                order.discount = Convert.ToDouble(lblDiscountGiven.Text);
            }
            else
            {
                order.discount = 0;
            }
            order.total_fu = Convert.ToDouble(lblFu.Text);
            // Payment due is the contract price label minus the paid label. For example, 11500 and
            // 4000 give 7500.
            order.payment_due = Convert.ToDouble(lblContractPrice.Text) - Convert.ToDouble(lblTotalPaid.Text);
            order.payment_made = Convert.ToDouble(lblTotalPaid.Text);
            order.deposit = Convert.ToDouble(lblDepositPaid.Text);
            order.paving_total = Convert.ToDouble(lblPavingTotal.Text);
            order.extra_total = Convert.ToDouble(lblExtraTotal.Text);
            order.sale_price = Convert.ToDouble(lblDSalePrice.Text);
            order.vat = Convert.ToDouble(lblVAT.Text);
            // The contract price is rebuilt from the two stored parts, not read from its label.
            // For example, a sale price of 10000 and VAT of 1500 give 11500.
            order.contract_price = order.sale_price + order.vat;
            order.loaded_by = cbAllocatedToSalesRep.Text;
            order.area_m_to_pave = tb_ovM2toPave.Text;
            order.lead_source = cb_lead_source.Text;
            order.address = tb_address.Text;
            order.area_to_pave = cb_area_to_pave.Text;
            order.cell_tel = tb_tel_cell.Text;
            order.comment = tb_comments.Text;
            order.complex_name = tb_complex_name.Text;
            order.first_names = tb_name.Text;
            order.home_tel = tb_tel_home.Text;
            order.home_type = cb_home_type.Text;
            order.street_number = tb_number.Text;
            order.street_name = tb_street.Text;
            order.street_type = cb_street_type.Text;
            order.suburb = cb_suburb.Text;
            order.surname = tb_surname.Text;
            order.title = cb_title.Text;
            order.town = cb_town.Text;
            order.vat_number = tb_vat_number.Text;
            order.work_tel = tb_tel_work.Text;
            order.email_address = tb_email.Text;
            order.residential_or_commercial = cb_residential_or_commercial.Text;
            try
            {
                // Indexing [0] on an empty result throws, as does a null tag further down. Either
                // one jumps to the empty catch, so the lead and client updates are skipped and the
                // order save carries on.
                Allafen.Objects.Leads hitItem 
                    = (Allafen.Objects.Leads)AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE id = " + order.lead)[0];
                if (hitItem != null)
                {
                    // Joins every non-empty item tag with a trailing semicolon. For example, tags
                    // "A", "" and "B" give "A;B;".
                    string to_clean = "";
                    foreach (ListViewItem lvi in listViewClean.Items)
                    {
                        if (((string)lvi.Tag).Length > 0)
                            to_clean = to_clean + ((string)lvi.Tag) + ";";
                    }
                    // The list is written to both the stored lead and the form's leadSet, so the
                    // two stay the same after this save.
                    hitItem.to_clean = to_clean;
                    if (leadSet != null) leadSet.to_clean = to_clean;
                    AllafenCache.getCache().connect.save(hitItem);
                    // The client record is only touched when the order's email differs from the
                    // lead's. The new email is then copied to the client found through the lead's
                    // client id.
                    if (hitItem.email_address != order.email_address)
                    {
                        //save client email address
                        ArrayList lItems = AllafenCache.getCache().connect.retrieveAll(new Client(), "WHERE id = " + hitItem.client);
                        if (lItems.Count > 0)
                        {
                            Client client = (Client)lItems[0];
                            if (client != null)
                            {
                                client.email = order.email_address;
                                AllafenCache.getCache().connect.save(client);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            //form the client address
            order.address = tb_number.Text + Environment.NewLine +
                            tb_street.Text + Environment.NewLine +
                            tb_complex_name.Text + Environment.NewLine +
                            cb_suburb.Text + Environment.NewLine +
                            cb_town.Text
                            ;
            // Builds the builder id list with a trailing semicolon. For example, employees 12 and
            // 7 give "12;7;", the format printBody later splits on ';'.
            string builders = "";
            foreach (ListViewItem lvw in listView1.Items)
            {
                Employee emp = (Employee)lvw.Tag;
                builders += emp.id + ";";
            }

            #endregion

            #region Builders/Dates

            // The address assembled above replaces the tb_address value set earlier. It has five
            // lines, and an empty complex name leaves a blank line.
            order.is_company = cbIsCompany.Checked ? 1 : 0;
            order.company_name = tbCompanyname.Text;
            order.petrol_paid = cbPetrolPaid.Checked ? 1 : 0;
            order.builders = builders;
            order.contract_date = tbContractDate.Text;
            order.approval_date = tbApprovalDate.Text;
            order.bricks_on_site_date = tbBricksOnSite.Text;
            order.starting_date = tbStartingDate.Text;
            order.completion_date = tbCompletionDate.Text;
            order.pending_until_date = tbPendingUntil.Text;
            order.due_date = tbDueDate.Text;
            order.guarantee_from_date = textBox9.Text;
            order.guarantee_to_date = textBox10.Text;
            order.allocated_to = cbAllocatedToSalesRep.Text;
            order.profit = Convert.ToDouble(lblTotalProfit.Text);
            #endregion

            #region Statuses
            if (cbBuilderInvoiced.Checked)
            {
                order.builder_invoiced = 1;
            }
            else
            {
                order.builder_invoiced = 0;
            }

            if (cbSalesRepInvoiced.Checked)
            {
                order.sales_rep_invoiced = 1;
            }
            else
            {
                order.sales_rep_invoiced = 0;
            }

            // Choosing No keeps deleted as "no", the value set earlier in this method. Yes stores
            // the current timestamp, which marks the order as deleted.
            if (cbJobcancelled.Checked)
            {
                DialogResult dr = MessageBox.Show("Are you sure you want to delete this order?", "Cancel order", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr.Equals(DialogResult.Yes))
                    order.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
                order.deleted = "no";
            
            // Unlike the cancel prompt, declining here explicitly resets complete to 0, whatever
            // value it held before.
            if (cbJobCompleted.Checked) 
            {
                DialogResult dr = MessageBox.Show("Are you sure you want to complete this order?", "Complete Order", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr.Equals(DialogResult.Yes))
                    order.complete = 1;
                else
                    order.complete = 0;
            }
            else
                order.complete = 0;

            #endregion
            //save the jobcard
            Jobcard o = order = (Jobcard)AllafenCache.getCache().connect.save(order);
            // order now holds the object the save returned, so o.id is the stored id; a new order
            // first gets a real id at this point. Every job and cache entry below is keyed by it.
            JobsWrapper jobwrapper;

            #region Delete jobs
            // Each removed job is soft-deleted by stamping its deleted field with the current
            // time, not by removing its row.
            foreach (Jobs j in jobsToRemove)
            {
                j.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                AllafenCache.getCache().connect.save(j);
                // Only the job's stock rows still marked 'no' are stamped, so rows deleted before
                // keep their original timestamp.
                ArrayList hitItems = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + j.id + " AND deleted = 'no'");
                foreach (Order_Stock odObject in hitItems)
                {
                    odObject.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    AllafenCache.getCache().connect.save(odObject);
                }
                //remove job from the cache
                AllafenCache.getCache().AllafenWrapper.Jobs.Remove(j.id);

                //remove job from the cache in orderWrapper
                OrderWrapper ow = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[o.id];
                // The cached order wrapper may be absent, for example for a new order, so its job
                // list is only trimmed when the wrapper exists.
                if (ow != null)
                    ow.Jobs.Remove(j.id);
            }
            #endregion
            #region save jobs
            // Every job is reattached to this order and marked not deleted. Only jobs with id 0
            // are written here; existing jobs are not saved again by this loop.
            foreach (object j in jobs)
            {
                Jobs od = (Jobs)j;
                od.order = o.id;
                od.deleted = "no";
                if (od.id == 0)
                    od.id = ((Jobs)AllafenCache.getCache().connect.save(j)).id;
                Jobs job = od;
                // The stock_as_is snapshot is made only when the job's stock item is in the cache
                // and no snapshot row exists yet for this job id. Each job therefore gets at most
                // one.
                StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[od.stock];
                if (sw != null)
                {
                    if (AllafenCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + od.id).Count == 0)
                    {
                        stock_as_is sai = AllafenCache.getCache().AllafenWrapper.returnstockasis(sw.stock);
                        sai.job_id = od.id;
                        AllafenCache.getCache().connect.save(sai);
                    }
                }
                
                //add job to cache
                jobwrapper = (JobsWrapper)AllafenCache.getCache().AllafenWrapper.Jobs[job.id];
                // A job already in the cache keeps its existing wrapper; only jobs missing from
                // the cache get a new one.
                if (jobwrapper == null)
                {
                    jobwrapper = new JobsWrapper(job);
                    AllafenCache.getCache().AllafenWrapper.Jobs.Add(job.id, jobwrapper);
                }
            }
            #endregion
            #region orderwrapper
            // The cached order is rebuilt from the saved object so the wrapper reflects the new
            // values rather than the ones it held before.
            OrderWrapper ow2 = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[o.id];
            if (ow2 == null)//new order
            {
                ow2 = new OrderWrapper(o, null);
                AllafenCache.getCache().AllafenWrapper.Orders.Add(o.id, ow2);
            }
            else
            {
                // The old wrapper is dropped and a fresh one is built, then any job in
                // jobsToRemove is taken out of the new wrapper's job list.
                OrderWrapper ow3 = new OrderWrapper(o, null);
                AllafenCache.getCache().AllafenWrapper.Orders.Remove(o.id);
                //remove the deleted jobs
                foreach (Jobs jaod in jobsToRemove)
                {
                    foreach (object js in ow3.Jobs.Values)
                    {
                        if (((JobsWrapper)js).job.id == jaod.id)//removed job
                        {
                            ow3.Jobs.Remove(jaod.id);
                            // Breaking right after Remove stops the foreach over Values. Carrying
                            // on after the collection has changed would throw.
                            break;
                        }
                    }
                }
                AllafenCache.getCache().AllafenWrapper.Orders.Add(o.id, ow3);
            }
            
            #endregion
            #region procedures
            // The parent grid is refreshed only for an existing order shown from a parent form.
            if (!newOrder && orderForm != null)
            {
                //refresh data
                orderForm.refreshGrid();
            }
            // Once a payment or invoice flag is stored as 1, employees without can_untick_payments
            // lose the checkbox. This stops them clearing it on a later save.
            if (order.petrol_paid == 1 && AllafenCache.getCache().employee.can_untick_payments == 0)
                cbPetrolPaid.Enabled = false;
            if (order.override_paid == 1 && AllafenCache.getCache().employee.can_untick_payments == 0)
                cbOverridePaid.Enabled = false;
            if (order.builder_invoiced == 1 && AllafenCache.getCache().employee.can_untick_payments == 0)
                cbBuilderInvoiced.Enabled = false;
            if (order.sales_rep_invoiced == 1 && AllafenCache.getCache().employee.can_untick_payments == 0)
                cbSalesRepInvoiced.Enabled = false;
            orderWrapperPreCached = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[order.id];
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
            #endregion
        }

        /// <summary>
        /// Only works on an order that already has an id; a new order is stored solely through
        /// saveOrder. It does not validate the email, prompt about cancel or complete, update the
        /// lead or client, or soft-delete jobs in the database.
        /// </summary>
        private void save()
        {
            if (order.id == 0)
            {
                //new order - save data to the the lead
                //order is saved with job info
                return;
            }
            // Field copying matches saveOrder but leaves out is_company, company_name,
            // vat_included, manual_fu and residential_or_commercial. Those keep whatever values
            // the order already holds.
            order.approved_extra_amount = Convert.ToDouble(lblExtraPercent.Text);
            order.deleted = "no";
            order.override_amount = Convert.ToDouble(lblTotalOverride.Text);
            order.total_deductions = Convert.ToDouble(lblDeductions.Text);
            // As in saveOrder, a lead chosen on the form is linked only while the order has none.
            if (order.lead == 0 && leadSet != null)
                order.lead = leadSet.id;
            ComboBoxItem cbi = (ComboBoxItem)cbOverRideAllocated.SelectedItem;
            if (cbi != null)
            {
                order.allocated_to_employee_id = cbi.id;
            }
            ComboBoxItem cbiCon = (ComboBoxItem)cbConstructionAllocated.SelectedItem;
            if (cbiCon != null)
                order.construction_allocated_to = cbiCon.id;

            // The same once-only creation date rule as saveOrder: it is set only when empty.
            if (order.date_created == "")
                order.date_created = DateTime.Today.ToString("yyyy-MM-dd");
            order.total_construction = construction;
            order.total_funds = funds;
            order.construction_paid = cbConstructionPaid.Checked ? 1 : 0;
            order.funds_paid = cbFundsPaid.Checked ? 1 : 0;
            order.actual_comments = rtbActualComments.Text;
            order.extra_approved = cbApproveExtraPercent.Checked ? 1 : 0;
            order.company_metres = Convert.ToDouble(lblSalvageMetres.Text);
            order.sign_off_apporved = cbSignOffRecieved.Checked ? 1 : 0;
            order.override_paid = cbOverridePaid.Checked ? 1 : 0;
            order.total_fu = Convert.ToDouble(lblFu.Text);


            order.paving_com = Convert.ToDouble(lblPavingComm.Text);
            order.extra_com = Convert.ToDouble(lblExtraComm.Text);
            order.over_quote_com = Convert.ToDouble(lblOverQuote.Text);
            order.total_com = Convert.ToDouble(lblTotalComm.Text);
            order.salvage_metres = Convert.ToDouble(lblRepSMetres.Text);
            order.actual_metres = Convert.ToDouble(lblActualMetres.Text);
            order.difference_metres = Convert.ToDouble(lblDifference.Text);
            if (lblDiscountGiven.Text != "NaN")
            {
                order.discount = Convert.ToDouble(lblDiscountGiven.Text);
            }
            else
            {
                order.discount = 0;
            }
            // Same rule as saveOrder: contract price label minus paid label. For example, 11500
            // and 4000 give 7500.
            order.payment_due = Convert.ToDouble(lblContractPrice.Text) - Convert.ToDouble(lblTotalPaid.Text);
            order.payment_made = Convert.ToDouble(lblTotalPaid.Text);
            order.deposit = Convert.ToDouble(lblDepositPaid.Text);
            order.paving_total = Convert.ToDouble(lblPavingTotal.Text);
            order.extra_total = Convert.ToDouble(lblExtraTotal.Text);
            order.sale_price = Convert.ToDouble(lblDSalePrice.Text);
            order.vat = Convert.ToDouble(lblVAT.Text);
            order.contract_price = order.sale_price + order.vat;
            order.loaded_by = cbAllocatedToSalesRep.Text;
            order.area_m_to_pave = tb_ovM2toPave.Text;
            order.lead_source = cb_lead_source.Text;
            order.address = tb_address.Text;
            order.area_to_pave = cb_area_to_pave.Text;
            order.cell_tel = tb_tel_cell.Text;
            order.comment = tb_comments.Text;
            order.complex_name = tb_complex_name.Text;
            order.first_names = tb_name.Text;
            order.home_tel = tb_tel_home.Text;
            order.home_type = cb_home_type.Text;
            order.street_number = tb_number.Text;
            order.street_name = tb_street.Text;
            order.street_type = cb_street_type.Text;
            order.suburb = cb_suburb.Text;
            order.surname = tb_surname.Text;
            order.title = cb_title.Text;
            order.town = cb_town.Text;
            order.vat_number = tb_vat_number.Text;
            order.work_tel = tb_tel_work.Text;
            order.email_address = tb_email.Text;
            //form the client address
            order.address = tb_number.Text + Environment.NewLine +
                            tb_street.Text + Environment.NewLine +
                            tb_complex_name.Text + Environment.NewLine +
                            cb_suburb.Text + Environment.NewLine +
                            cb_town.Text
                            ;
            // Produces the same "12;7;" style id list as saveOrder, which printBody splits.
            string builders = "";
            foreach (ListViewItem lvw in listView1.Items)
            {
                Employee emp = (Employee)lvw.Tag;
                builders += emp.id + ";";
            }
            order.petrol_paid = cbPetrolPaid.Checked ? 1 : 0;
            order.builders = builders;
            order.contract_date = tbContractDate.Text;
            order.approval_date = tbApprovalDate.Text;
            order.bricks_on_site_date = tbBricksOnSite.Text;
            order.starting_date = tbStartingDate.Text;
            order.completion_date = tbCompletionDate.Text;
            order.pending_until_date = tbPendingUntil.Text;
            order.due_date = tbDueDate.Text;
            order.guarantee_from_date = textBox9.Text;
            order.guarantee_to_date = textBox10.Text;
            order.allocated_to = cbAllocatedToSalesRep.Text;
            order.profit = Convert.ToDouble(lblTotalProfit.Text);
            if (cbBuilderInvoiced.Checked)
            {
                order.builder_invoiced = 1;
            }
            else
            {
                order.builder_invoiced = 0;
            }

            if (cbSalesRepInvoiced.Checked)
            {
                order.sales_rep_invoiced = 1;
            }
            else
            {
                order.sales_rep_invoiced = 0;
            }
            // This path always stores the order as not deleted and not complete, whatever the
            // cancel and complete checkboxes show.
            order.deleted = "no";
            order.complete = 0;
            Jobcard o = (Jobcard)AllafenCache.getCache().connect.save(order);
            JobsWrapper jobwrapper;
            // Each job is reattached to this order and marked not deleted before any save or cache
            // step.
            foreach (object obj in jobs)
            {
                Jobs j = (Jobs)obj;
                //if its a brand new job
                #region New Job
                bool newJob = false;
                // A job with order 0 has never been linked to any jobcard, so it is written even
                // if it already has an id. A job with id 0 is always written.
                if (j.order == 0) newJob = true;
                j.order = o.id;
                j.deleted = "no";
                if (newJob || j.id == 0)
                {
                    Jobs j1 = (Jobs)AllafenCache.getCache().connect.save(obj);
                    j.id = j1.id;
                }
                #endregion
                Jobs job = j;
                //add job to cache
                jobwrapper = (JobsWrapper)AllafenCache.getCache().AllafenWrapper.Jobs[job.id];

                // As in saveOrder, an existing job wrapper is kept as is; only missing ones are
                // added.
                if (jobwrapper == null)
                {
                    jobwrapper = new JobsWrapper(job);
                    AllafenCache.getCache().AllafenWrapper.Jobs.Add(job.id, jobwrapper);
                }
            }
            //replace the cached order

            OrderWrapper ow = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[o.id];
            // If no wrapper is cached a new one is added. Otherwise it is replaced by a fresh
            // wrapper built from the saved order.
            if (ow == null)
            {
                ow = new OrderWrapper(o, null);
                AllafenCache.getCache().AllafenWrapper.Orders.Add(o.id, ow);
            }
            else
            {
                // Jobs in jobsToRemove are only taken out of the new cached wrapper here; no
                // database record is changed for them in this method.
                OrderWrapper ow2 = new OrderWrapper(o, null);
                AllafenCache.getCache().AllafenWrapper.Orders.Remove(o.id);
                //remove the deleted jobs
                foreach (Jobs j in jobsToRemove)
                {
                    // Breaking right after Remove ends the enumeration before the changed
                    // collection is read again.
                    foreach (object js in ow2.Jobs.Values)
                    {
                        if (((JobsWrapper)js).job.id == j.id)//removed job
                        {
                            ow2.Jobs.Remove(j.id);
                            break;
                        }
                    }
                }
                AllafenCache.getCache().AllafenWrapper.Orders.Add(o.id, ow2);
            }
            // The wrapper is read back from the cache only after it has been replaced, so
            // orderWrapperPreCached refers to the new one.
            orderWrapperPreCached = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[order.id];
            // The same lock as in saveOrder: a stored paid or invoiced flag cannot be unticked by
            // employees without can_untick_payments.
            if (order.petrol_paid == 1 && AllafenCache.getCache().employee.can_untick_payments == 0)
                cbPetrolPaid.Enabled = false;
            if (order.override_paid == 1 && AllafenCache.getCache().employee.can_untick_payments == 0)
                cbOverridePaid.Enabled = false;
            if (order.builder_invoiced == 1 && AllafenCache.getCache().employee.can_untick_payments == 0)
                cbBuilderInvoiced.Enabled = false;
            if (order.sales_rep_invoiced == 1 && AllafenCache.getCache().employee.can_untick_payments == 0)
                cbSalesRepInvoiced.Enabled = false;
        }

        /// <summary>
        /// Builds and opens the builder invoice PDF, then appends a timestamped, signed note to the
        /// comments box when the PDF was made. The note is kept only if the order is saved
        /// afterwards.
        /// </summary>
        private void btnInvoiceBuilder_Click(object sender, EventArgs e)
        {
            if (createReport())
                tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm")
                    + " - (" + AllafenCache.getCache().employee.employee_name + " ) :  Builder Invoiced report printed \n";
        }

        /// <summary>
        /// Builds a one-sheet workbook through Excel interop: headings, builder lines, sand
        /// deduction and footer, then logo, protection and PDF export. Excel has to be installed.
        /// An export or open failure is shown in a message. Returns whether the PDF was made.
        /// </summary>
        private bool createReport()
        {
            //do the builder invoice

            Excel.Application exApp = new Excel.ApplicationClass();
            // The sheet is the active sheet of a new workbook; all three print helpers write to
            // it.
            Excel._Workbook oWB = exApp.Workbooks.Add(System.Reflection.Missing.Value);
            Excel._Worksheet oSheet = (Excel._Worksheet)oWB.ActiveSheet;
            // Page setup goes through Excel's printer settings; any failure there is ignored so
            // the report is still built.
            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {
            }

            // Starts at row 1. printHeadings returns 7 and printBody returns the row of its sand
            // line; printFooter continues from that row.
            int rowC = 1;
            rowC = printHeadings(oSheet, rowC);

            rowC = printBody(oSheet, rowC);

            printFooter(oSheet, rowC);

            #region Logo
            exApp.Visible = false;
            exApp.UserControl = true;
            try
            {
                Bitmap bit = new Bitmap(Properties.Resources.allafen_logo);
                // A logo is placed only if the file exists at the fixed local path. It sits 5
                // points from the top left corner and measures 180 by 60 points.
                if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                    oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
            }
            catch { }

            #endregion
            #region autofit
            // Autofits every column from 1 to 100, so text written by any of the print helpers
            // sets the column widths.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            #endregion

            // Protection is applied after autofit and the logo, since those steps change the
            // sheet.
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios,
                        true, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            // made is the method's only result and stays false unless the export line finishes.
            bool made = false;
            try
            {
                // The check uses a trailing backslash and the create call does not; both name the
                // same BuilderInvoices folder under FileLocations.
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"BuilderInvoices\"))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"BuilderInvoices");
                }

                // For order 57 the target is "Order Number 57" in BuilderInvoices; Excel adds the
                // .pdf extension that the open call below uses.
                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, AllafenCache.getCache().AllafenWrapper.FileLocations + @"BuilderInvoices\Order Number " + order.id.ToString());
                // made is set before the file is opened, so a failure to open the viewer still
                // reports the PDF as made.
                made = true;

                Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + @"BuilderInvoices\" + "Order Number " + order.id.ToString() + ".pdf");

            }
            catch (Exception ex)
            {
                // Both an export failure and an open failure end up here; the caller only sees
                // made.
                MessageBox.Show("The builder invoice could not be made or opened\n" + ex.Message);
            }
            finally
            {
                // The workbook is closed without saving and Excel is quit whether or not the
                // export worked, so no hidden Excel instance stays running.
                oWB.Close(false, Type.Missing, Type.Missing);
                exApp.Quit();
            }
            return made;
        }

        /// <summary>
        /// Writes the title block from the row after the one passed in and returns two rows past
        /// its border. Starting at row 1, it fills rows 2 to 4, borders rows 1 to 5 across columns
        /// 1 to 10, and returns 7.
        /// </summary>
        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            row++;
            int colHeadingIndex = 1;

            // Columns 5 to 10 are merged and centred so each heading line sits across the middle
            // of the sheet.
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Print Builder excl VAT";
            
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).Font.Italic = true;
            oSheet.Cells[row, 5] = "Q CLEAN";
            
            row++;
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = System.DateTime.Today.ToShortDateString();
            
            
            row++;
            // The border and bold font cover all rows from 1, not from the row passed in, so this
            // layout assumes it is called first.
            Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 10]);
            range.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            // The two increments leave a blank row between the title block and the body.
            row++;
            row++;
            return row;
        }

        /// <summary>
        /// Writes builder names, a header row, one line per labour job and a sand deduction line,
        /// then returns the sand line's row. Each labour amount is added to builderTotal and the
        /// sand cost is subtracted from it.
        /// </summary>
        private int printBody(Excel._Worksheet oSheet, int row)
        {
            // The list ends with ';', so the last split entry is empty. For "12;7;" the parts are
            // "12", "7" and "". The empty one fails TryParse, stays 0, and is skipped.
            foreach (string builderID in order.builders.Split(';'))
            {
                int builderIDint = 0;
                int.TryParse(builderID,out builderIDint);
                if (builderIDint > 0)
                {
                    // An id with no cached employee writes nothing for that builder.
                    EmployeeWrapper employeeWrapper = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[builderIDint];
                    if (employeeWrapper != null)
                    {
                        oSheet.Cells[row, 1] = "Builder:" + employeeWrapper.employee.employee_name;
                    }
                }
            }
            row++;
            // startrow marks the header row so the border below spans from it down to the sand
            // line.
            int startrow = row;
            oSheet.Cells[row, 1] = "Order#:" + order.id;
            oSheet.Cells[row, 2] = "Quantity";
            oSheet.Cells[row, 3] = "Labour";
            row++;
            if (order != null)
            {
                foreach (Jobs job in jobs)
                {
                    // Only saved jobs (id above 0) with labour above 0 are listed and counted. A
                    // job still at id 0 is left off the invoice.
                    if (job.rands_labour > 0 && job.id > 0)
                    {
                        oSheet.Cells[row, 1] = job.stock_code;
                        oSheet.Cells[row, 2] = job.quantity;
                        oSheet.Cells[row, 3] = "R" + job.rands_labour;
                        builderTotal += job.rands_labour;
                        row++;
                    }
                }
            }
            //now show the sand
            ArrayList sandList = AllafenCache.getCache().connect.retrieveAll(new Sand(), "WHERE deleted = 'no' AND jobcard = " + order.id);
            double cost = 0;
            double load = 0;
            foreach (Sand s in sandList)
            {
                // Cost is price times load per delivery, summed. For example, loads of 2 at 300
                // and 1 at 250 give a load of 3 and a cost of 850.
                cost += s.price * s.load;
                load += s.load;
            }
            oSheet.Cells[row, 1] = "SAND";
            oSheet.Cells[row, 2] = load;
            // The cost is written with a leading minus and subtracted from builderTotal. With the
            // example above the cell reads -R850.
            oSheet.Cells[row, 3] = "-R" + cost;
            builderTotal -= cost;
            // Columns 1 to 3 from the header row to the sand line are left aligned and get thin
            // continuous borders.
            Excel.Range invBorder = oSheet.get_Range(oSheet.Cells[startrow, 1], oSheet.Cells[row, 3]);
            invBorder.Select();
            invBorder.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            invBorder.Borders.Weight = Excel.XlBorderWeight.xlThin;
            invBorder.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            // The returned row is the sand line itself, not the row after it.
            return row;
        }

    }
}
