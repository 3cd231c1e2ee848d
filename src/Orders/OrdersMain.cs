using System;
using System.Collections;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;

namespace Allafen.Orders
{
    /// <summary>
    /// The orders and leads list. The orders tab lists the job cards and repair job cards held in
    /// the cache, searches them through AllafenWrapper and opens the chosen one in OrderWindow.
    /// </summary>
    public partial class OrdersMain : Form
    {
        public OrdersMain()
        {
            InitializeComponent();
            refreshGrid();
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
    }
}
