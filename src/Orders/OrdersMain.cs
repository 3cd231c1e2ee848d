/*
 * Every search or refresh first changes the cache's AllafenWrapper collections, and the grid or
 * leads list is then rebuilt from them, so a search always ends with a relist. Each search, list
 * and refresh on the leads tab stores its query in reloadLeads before running it. openLead replays
 * that query after LeadsView closes. The constructor's order matters: the columns are set up
 * before the first refreshGrid, and the lead type is chosen before the first load.
 */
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
            initializeGrids();
            refreshGrid();
            // The first load passes cbLeadType.SelectedIndex, so the type must be set first. That
            // load also sets reloadLeads, so openLead never finds it unset.
            cbLeadType.SelectedIndex = 0;
            btnLoadLeads_Click(null, null);
        }

        /// <summary>
        /// The orders grid's rows are the cache's OrderWrappers, the repair grid's its
        /// RepairJobcardWrappers. SELTEZAGrid's hover details find the Comments, Number Jobs,
        /// Petrol Paid and Orders columns by name.
        /// </summary>
        private void initializeGrids()
        {
            listOrders.initialize("ORDERS");
            // The sort string pads the id to five digits, so 42 becomes 00042 and sorts below
            // 00100 as text, where "42" would sort above "100".
            addOrderColumn("Order", 50, o => o.id.ToString(), o => string.Format("{0:00000}", o.id));
            addOrderColumn("Surname", 90, o => o.surname, null);
            addOrderColumn("Name", 75, o => o.first_names, null);
            addOrderColumn("Suburb", 80, o => o.suburb, null);
            addOrderColumn("Street type", 70, o => o.street_type, null);
            // The display uses N2 with group separators, which would not sort as text. The sort
            // string pads to nine whole digits and two decimals, so 1500 becomes 000001500.00.
            addOrderColumn("Contract R", 75, o => o.contract_price.ToString("N2"), o => string.Format("{0:000000000.00}", o.contract_price));
            addOrderColumn("Due R", 70, o => o.payment_due.ToString("N2"), o => string.Format("{0:000000000.00}", o.payment_due));
            addOrderColumn("Created", 75, o => o.date_created, null);
            // A cancelled order shows Cancelled even if complete is 1, because deleted is tested
            // first. Anything other than "no" counts as cancelled.
            addOrderColumn("Status", 65, o => o.deleted != "no" ? "Cancelled" : o.complete == 1 ? "Completed" : "", null);
            addOrderColumn("Comments", 180, o => o.actual_comments, null);
            // This column is added directly because its value comes from the OrderWrapper's Jobs,
            // not from the Jobcard that addOrderColumn passes on.
            listOrders.addColumn("Number Jobs", 55).DelegateToDisplayString = w => ((OrderWrapper)w.getObject()).Jobs.Count.ToString();
            addOrderColumn("Petrol Paid", 55, o => o.petrol_paid == 1 ? "Yes" : "No", null);
            // Its outstanding stock orders show when the pointer is over the cell.
            addOrderColumn("Orders", 45, o => "", null);

            listRepairs.initialize("REPAIRS");
            // addRepairColumn returns the column so a sort string can be attached here. It pads
            // the repair id to five digits, as the Order column does.
            addRepairColumn("Repair", 60, r => r.id.ToString()).DelegateToSortingString = w => string.Format("{0:00000}", ((RepairJobcardWrapper)w.getObject()).repairorder.id);
            addRepairColumn("Builder", 160, r =>
            {
                // builders is text, and the "0" prefix makes an empty value parse as 0 and "12" as
                // 012, which is 12. When the lookup gives null, the cell is empty.
                EmployeeWrapper builder = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[Convert.ToInt32("0" + r.builders)];
                return builder == null ? "" : builder.employee.employee_name;
            });
            addRepairColumn("Start", 100, r => r.repair_start);
            addRepairColumn("Completed", 100, r => r.repair_complete);
            addRepairColumn("Comments", 300, r => r.repair_comments);
        }

        private void addOrderColumn(string name, int width, Func<Jobcard, string> display, Func<Jobcard, string> sorting)
        {
            SELTEZA.Grid.SELTEZAColumnStyle column = listOrders.addColumn(name, width);
            column.DelegateToDisplayString = w => display(((OrderWrapper)w.getObject()).order);
            // With a null sorting function no sort string is set, and the grid keeps its own
            // sorting for that column.
            if (sorting != null)
                column.DelegateToSortingString = w => sorting(((OrderWrapper)w.getObject()).order);
        }

        private SELTEZA.Grid.SELTEZAColumnStyle addRepairColumn(string name, int width, Func<Repair_Jobcard, string> display)
        {
            SELTEZA.Grid.SELTEZAColumnStyle column = listRepairs.addColumn(name, width);
            column.DelegateToDisplayString = w => display(((RepairJobcardWrapper)w.getObject()).repairorder);
            return column;
        }

        /// <summary>
        /// Lists the cached orders, newest first, and the cached repair job cards.
        /// </summary>
        public void refreshGrid()
        {
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            // SortedList orders the entries by key ascending, and Reverse puts the highest key
            // first. The repair list is left ascending.
            ArrayList orders = new ArrayList(new SortedList(wrapper.Orders).Values);
            orders.Reverse();
            listOrders.setObjects(orders);
            listRepairs.setObjects(new SortedList(wrapper.repairJobcards).Values);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            int id;
            // TryParse leaves 0 when the text is not a number. Such text is searched as text with
            // id 0, while a positive number is searched as an id with empty text. "-5" gives id
            // -5, so it goes in as text.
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
                // The completed search passes dashed dates and To itself, unlike the other branch.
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
            if (listOrders.getSelectedObject() != null)
            {
                // The third argument 0 opens a job card, and 1 with a repair job card opens a
                // repair. ShowDialog blocks, so refreshGrid runs only after the window closes and
                // shows its saves.
                OrderWindow window = new OrderWindow(((OrderWrapper)listOrders.getSelectedObject()).order, this, 0, null);
                window.ShowDialog();
                refreshGrid();
            }
        }

        private void listRepairs_DoubleClick(object sender, EventArgs e)
        {
            if (listRepairs.getSelectedObject() != null)
            {
                OrderWindow window = new OrderWindow(null, this, 1, ((RepairJobcardWrapper)listRepairs.getSelectedObject()).repairorder);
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
            // Rows are rebuilt from scratch in key order of the hashtable, so entries no longer
            // present disappear.
            listLeads.Items.Clear();
            foreach (LeadsWrapper lw in new SortedList(leads).Values)
            {
                Leads l = lw.leads;
                ListViewItem lvi = new ListViewItem(new string[] { l.id.ToString(), l.loaded_date, l.surname, l.first_names, l.suburb, l.town, l.allocated_to, l.loaded_by });
                // A complete of 0, or one past the end of STAUTS_BRUSH, keeps the default colour.
                // Any other value picks its brush by index.
                if (l.complete > 0 && l.complete < LeadsWrapper.STAUTS_BRUSH.Length)
                {
                    lvi.BackColor = ((SolidBrush)LeadsWrapper.STAUTS_BRUSH[l.complete]).Color;
                }
                // The Leads object is kept in Tag so a double-click can hand it to LeadsView.
                lvi.Tag = l;
                listLeads.Items.Add(lvi);
            }
        }

        private void btnLoadLeads_Click(object sender, EventArgs e)
        {
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            // The picker and combo are read when the delegate runs, not when it is set, so a later
            // reload uses the month and type shown at that moment.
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
            // The text is copied now, so a reload repeats this same search even after the search
            // box has changed.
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
            // A null lead with newLead true asks LeadsView for a blank lead.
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
            // This runs only after the dialog closes, because ShowDialog blocks.
            reloadLeads();
        }
    }
}
