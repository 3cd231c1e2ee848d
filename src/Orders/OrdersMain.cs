using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;

namespace Allafen.Orders
{
    /// <summary>
    /// The orders and leads list. The orders tab lists the job cards and repair job cards held in
    /// the cache, searches them through AllafenWrapper and opens the chosen one in OrderWindow.
    /// The leads tab lists the leads of a month and type, or those found by number or surname,
    /// and opens them in LeadsView.
    /// </summary>
    public partial class OrdersMain : Form
    {
        public OrdersMain()
        {
            InitializeComponent();
            InitializeLeads();
            refreshGrid();
            cbLeadType.SelectedIndex = 0;
            btnLoadLeads_Click(null, null);
        }

        /// <summary>
        /// Lists the cached orders, newest first, and the cached repair job cards.
        /// </summary>
        public void refreshGrid()
        {
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            listOrders.Items.Clear();
            ArrayList orders = new ArrayList(new SortedList(wrapper.Orders).Values);
            orders.Reverse();
            foreach (OrderWrapper ow in orders)
            {
                Jobcard o = ow.order;
                string status = o.deleted != "no" ? "Cancelled" : o.complete == 1 ? "Completed" : "";
                ListViewItem lvi = new ListViewItem(new string[] { o.id.ToString(), o.surname, o.first_names, o.suburb, o.street_type,
                    o.contract_price.ToString("N2"), o.payment_due.ToString("N2"), o.date_created, status });
                lvi.Tag = ow;
                listOrders.Items.Add(lvi);
            }
            listRepairs.Items.Clear();
            foreach (RepairJobcardWrapper rw in new SortedList(wrapper.repairJobcards).Values)
            {
                Repair_Jobcard r = rw.repairorder;
                EmployeeWrapper builder = (EmployeeWrapper)wrapper.Employees[Convert.ToInt32("0" + r.builders)];
                ListViewItem lvi = new ListViewItem(new string[] { r.id.ToString(), builder == null ? "" : builder.employee.employee_name, r.repair_start, r.repair_complete });
                lvi.Tag = rw;
                listRepairs.Items.Add(lvi);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            int id;
            int.TryParse(tbSearch.Text, out id);
            AllafenCache.getCache().AllafenWrapper.SearchOrder(id, id > 0 ? "" : tbSearch.Text);
            refreshGrid();
        }

        private void btnSearchRepair_Click(object sender, EventArgs e)
        {
            int id;
            int.TryParse(tbSearch.Text, out id);
            AllafenCache.getCache().AllafenWrapper.SearchRepairOrder(id, id > 0 ? "" : tbSearch.Text);
            refreshGrid();
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            AllafenCache.getCache().AllafenWrapper.searchOrderAdvacned(cbColumn.Text, tbAdvanced.Text);
            refreshGrid();
        }

        private void btnDates_Click(object sender, EventArgs e)
        {
            if (cbCompleted.Checked)
            {
                AllafenCache.getCache().AllafenWrapper.SearchOrderDates(dtpFrom.Value.ToString("yyyy-MM-dd"), dtpTo.Value.ToString("yyyy-MM-dd"), 1);
            }
            else
            {
                // created is a yyyyMMddHHmmssfff stamp, so the day after To closes the range.
                AllafenCache.getCache().AllafenWrapper.SearchOrderDates(dtpFrom.Value.ToString("yyyyMMdd"), dtpTo.Value.AddDays(1).ToString("yyyyMMdd"), 0);
            }
            refreshGrid();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            AllafenCache.getCache().AllafenWrapper.dispatchOrders();
            refreshGrid();
        }

        private void listOrders_DoubleClick(object sender, EventArgs e)
        {
            if (listOrders.SelectedItems.Count > 0)
            {
                OrderWindow window = new OrderWindow(((OrderWrapper)listOrders.SelectedItems[0].Tag).order, this, 0, null);
                window.ShowDialog();
                refreshGrid();
            }
        }

        private void listRepairs_DoubleClick(object sender, EventArgs e)
        {
            if (listRepairs.SelectedItems.Count > 0)
            {
                OrderWindow window = new OrderWindow(null, this, 1, ((RepairJobcardWrapper)listRepairs.SelectedItems[0].Tag).repairorder);
                window.ShowDialog();
                refreshGrid();
            }
        }

        /// <summary>
        /// Lists the leads again as the last List, search or Refresh did, so a lead closed in
        /// LeadsView shows what was saved.
        /// </summary>
        private Action reloadLeads;

        private void listLeadsFrom(Hashtable leads)
        {
            listLeads.Items.Clear();
            foreach (LeadsWrapper lw in new SortedList(leads).Values)
            {
                Leads l = lw.leads;
                ListViewItem lvi = new ListViewItem(new string[] { l.id.ToString(), l.loaded_date, l.surname, l.first_names, l.suburb, l.town, l.allocated_to, l.loaded_by });
                if (l.complete > 0 && l.complete < LeadsWrapper.STAUTS_BRUSH.Length)
                {
                    lvi.BackColor = ((SolidBrush)LeadsWrapper.STAUTS_BRUSH[l.complete]).Color;
                }
                lvi.Tag = l;
                listLeads.Items.Add(lvi);
            }
        }

        private void btnLoadLeads_Click(object sender, EventArgs e)
        {
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            reloadLeads = delegate
            {
                wrapper.LoadLeadsByMonth(dtpLeadMonth.Value.ToString("yyyy-MM"), cbLeadType.SelectedIndex);
                listLeadsFrom(wrapper.leads);
            };
            reloadLeads();
        }

        private void btnRefreshLeads_Click(object sender, EventArgs e)
        {
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            reloadLeads = delegate
            {
                wrapper.refreshLeads();
                listLeadsFrom(wrapper.leads);
            };
            reloadLeads();
        }

        private void btnLeadNumber_Click(object sender, EventArgs e)
        {
            searchLeads(1);
        }

        private void btnLeadSurname_Click(object sender, EventArgs e)
        {
            searchLeads(2);
        }

        /// <summary>1 finds the lead by its number, 2 the leads whose surname starts with the text.</summary>
        private void searchLeads(int searchType)
        {
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            string text = tbLeadSearch.Text;
            reloadLeads = delegate
            {
                wrapper.searchLeads(searchType, text);
                listLeadsFrom(wrapper.leadsSearched);
            };
            reloadLeads();
        }

        private void btnNewLead_Click(object sender, EventArgs e)
        {
            openLead(null, true);
        }

        private void listLeads_DoubleClick(object sender, EventArgs e)
        {
            if (listLeads.SelectedItems.Count > 0)
            {
                openLead(listLeads.SelectedItems[0].Tag, false);
            }
        }

        private void openLead(object lead, bool newLead)
        {
            // Brings in lead sources, lead types and areas to clean that earlier saves added, so
            // LeadsView offers them.
            AllafenCache.getCache().AllafenWrapper.refresh();
            LeadsView.LeadsView view = new LeadsView.LeadsView(lead, newLead);
            view.setOrderForm(this);
            view.ShowDialog();
            reloadLeads();
        }
    }
}
