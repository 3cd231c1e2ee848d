/*
 * A Windows Forms editor for one job card: the client and address fields, the paving and extra
 * stock lines, the money and payment flags, the dates, the builders and the files. The constructor
 * fills lookup combo boxes and four stock trees from the cache, sets up the two line grids, then
 * either loads a saved card through loadOrder or leaves a blank card for populateFromlead. Picking
 * a stock node, or typing its code, sets stockSelected and stockType. btn_add_Click then opens
 * AddStock on this window, and setTheQuantityAndAddStock prices the chosen quantity into a Jobs
 * line. The jobs list and the running Total* fields are shared by loadOrder, the add path and the
 * overview text boxes, and they have to stay in step for the totals shown to match the grids.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Allafen.Objects;
using Allafen.Cache;
using SELTEZA.Grid;
using MySql.Data.MySqlClient;
using Allafen.Construction;

namespace Allafen.Orders
{
    public partial class OrderWindow : Form
    {
        /// <summary>
        /// The card being edited. The constructor always assigns it, using a fresh Jobcard when
        /// none is passed in, so it is not null once construction finishes.
        /// </summary>
        private Jobcard order;
        /// <summary>
        /// All Jobs lines of this card, paving (stock_type 1) and extras together. Each grid is
        /// rebuilt from a filtered copy of this list.
        /// </summary>
        private ArrayList jobs = new ArrayList();
        private ArrayList jobsToRemove = new ArrayList();
        private Jobs jobSelected;
        /// <summary>
        /// The lead behind this card. loadOrder sets it from order.lead, and populateFromlead sets
        /// it for a new card.
        /// </summary>
        private Leads leadSet;
        private OrdersMain orderForm;
        /// <summary>
        /// The cached wrapper whose Jobs collection loadOrder reads the saved lines from.
        /// </summary>
        private OrderWrapper orderWrapperPreCached;
        /// <summary>
        /// Supplies the per-stock price tables that setTheQuantityAndAddStock indexes by discount
        /// level.
        /// </summary>
        private PriceCalculator priceCalculator = new PriceCalculator();
        private Repair_Jobcard repairJobcard;
        /// <summary>
        /// The last stock item picked in either stock tree or found by code search. btn_add_Click
        /// does nothing while it is null.
        /// </summary>
        private Stock stockSelected;
        private Stock RepairStockSelected;
        /// <summary>
        /// Copied from the builder schedule grid when the window opens.
        /// </summary>
        private DateTime selectedRange;
        /// <summary>
        /// Set to 1 when a node is picked in treeView1 and to 2 when one is picked in treeView2.
        /// AddStock receives it, and setTheQuantityAndAddStock receives it back to decide between a
        /// paving line and an extra line.
        /// </summary>
        private int stockType;
        /// <summary>
        /// Reset to 0 each time a line is offered, while timer1 restarts.
        /// </summary>
        private int buttonToflash;
        /// <summary>
        /// True when the constructor got no saved card. Lines added to a new card do not touch
        /// OutstandingAmount or tbBalancedTo.
        /// </summary>
        private bool newOrder;
        /// <summary>
        /// Both flags are true while the constructor runs and are cleared as its last two steps, so
        /// any handler fired by filling the controls can tell the window is still starting.
        /// </summary>
        private bool startingUp;
        private bool loadingfromorder;
        /// <summary>
        /// construction, funds and OutstandingAmount start from the saved card's totals.
        /// OutstandingAmount grows by the VAT-inclusive price of each line added to a saved card.
        /// </summary>
        private double builderTotal, construction, funds, extraBrick, extraCartage, OutstandingAmount;
        /// <summary>
        /// Running totals kept in step with jobs. TotalmPrice is the sum of non-FU paving prices,
        /// TotalmtoPave the sum of paving quantities, TotalextraPrice the sum of non-FU extra
        /// prices, TotalextraQ the sum of extra quantities, and TotalRtotalExl and TotalRtotalInc
        /// the sum of all line prices without and with VAT.
        /// </summary>
        private double TotalextraPrice, TotalextraQ, TotalmPrice, TotalmtoPave, TotalRtotalExl, TotalRtotalInc;
        private double petrolAmount;

        /// <summary>
        /// Opens a job card: a saved one (order), a new one (null, filled by populateFromlead), or
        /// with orderType 1 the repair job card repairJobcard on the repairs tab alone. orderForm
        /// is the list refreshed after a save.
        /// </summary>
        public OrderWindow(Jobcard order, OrdersMain orderForm, int orderType, Repair_Jobcard repairJobcard)
        {
            InitializeComponent();
            // The flags go up before any control is filled, because filling combo boxes and
            // checkboxes raises their change events.
            startingUp = true;
            loadingfromorder = true;
            this.orderForm = orderForm;
            this.repairJobcard = repairJobcard;
            newOrder = order == null;
            if (newOrder)
            {
                // A new card starts with VAT included and today's date as text, for example
                // "2024-03-05" in yyyy-MM-dd form.
                order = new Jobcard();
                order.vat_included = 1;
                order.date_created = DateTime.Today.ToString("yyyy-MM-dd");
            }
            // The save code compares the text fields with "", so a new job card starts with them empty.
            foreach (PropertyInfo p in typeof(Jobcard).GetProperties())
            {
                // The null index argument reads plain, non-indexed properties. A saved card's null
                // text fields are blanked in the same way as a new card's.
                if (p.PropertyType == typeof(string) && p.GetValue(order, null) == null)
                    p.SetValue(order, "", null);
            }
            // Set while this.order is still null, so cbVatIncl_CheckedChanged leaves the prices alone.
            cbVatIncl.Checked = order.vat_included == 1;
            this.order = order;

            // The cached lookup data that every combo box and stock tree below is filled from.
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            cbAllocatedToSalesRep.Items.AddRange(wrapper.getSalesRepEmployeesCB());
            cb_builders.Items.AddRange(wrapper.getBuilderEmployeesCB());
            // The repairs tab gets its own copy of the builder list, so the two builder combo
            // boxes select independently.
            cbRepairBuilder.Items.AddRange(wrapper.getBuilderEmployeesCB());
            cbOverRideAllocated.Items.AddRange(wrapper.getAllEmployeesCB());
            cbConstructionAllocated.Items.AddRange(wrapper.getAllEmployeesCB());
            cb_lead_source.Items.AddRange(wrapper.getHearAboutUsCB());
            cb_suburb.Items.AddRange(wrapper.getAreasCB());
            cb_area_to_pave.Items.AddRange(wrapper.getToCleanCB());
            // Each supplier list feeds two trees. treeView1 and treeView2 serve the order tabs,
            // and tvStockRepairs and tvExtraRepairs serve the repairs tab.
            fillStockTree(treeView1, wrapper.getSuppliersCB());
            fillStockTree(tvStockRepairs, wrapper.getSuppliersCB());
            fillStockTree(treeView2, wrapper.getExtraSuppliersCB());
            fillStockTree(tvExtraRepairs, wrapper.getExtraSuppliersCB());
            // The grids are set up before loadOrder runs, because loadOrder ends by handing its
            // lines to both grids through setJobsInGrids.
            initialiseStockinOrderGrid();
            initialiseExtraStockGrid();
            initialiseRepairsGrid();
            selectedRange = builderScheduleGrid1.selectedRange;

            // A blank card has no jobs, files or bookings to load, so the dates tab grid is only
            // wired to saved cards.
            if (!newOrder)
            {
                loadOrder();
                // The dates tab's grid books for this order; a hidden builder schedule window is the
                // screen it repopulates after a booking or a delete.
                builderScheduleGrid1.setJobcard(order);
                builderScheduleGrid1.setOrderWindow();
                builderScheduleGrid1.setScreen(new BuilderSchedule.BuilderSchedule(order, 0));
            }
            // orderType 1 clears every tab and adds back the repairs tab alone. This branch reads
            // repairJobcard, so it needs a repair card passed in.
            if (orderType == 1)
            {
                tabControl1.TabPages.Clear();
                tabControl1.TabPages.Add(tabRepairs);
                tbStartRepair.Text = repairJobcard.repair_start;
                tbCompleteRepairDate.Text = repairJobcard.repair_complete;
                tbRepairComments.Text = repairJobcard.repair_comments;
                // Prefixing "0" lets an empty builders value parse as 0, which selects nothing
                // unless an item has id 0. "12" becomes "012" and parses as 12.
                selectEmployee(cbRepairBuilder, Convert.ToInt32("0" + repairJobcard.builders));
                setRepaiGridObjects();
            }
            else
            {
                // For every other orderType the repairs tab is hidden and the rest stay.
                tabControl1.TabPages.Remove(tabRepairs);
            }
            // These flags are cleared only after every load step, so the change events raised
            // while loading still see a starting window.
            loadingfromorder = false;
            startingUp = false;
        }

        /// <summary>
        /// Puts the saved job card's fields, its jobs and its files on the form: the inverse of
        /// saveOrder.
        /// </summary>
        private void loadOrder()
        {
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            cb_title.Text = order.title;
            tb_name.Text = order.first_names;
            tb_surname.Text = order.surname;
            tb_email.Text = order.email_address;
            tb_tel_cell.Text = order.cell_tel;
            tb_tel_home.Text = order.home_tel;
            tb_tel_work.Text = order.work_tel;
            tb_vat_number.Text = order.vat_number;
            // Yes/no fields are stored as integers and only the value 1 ticks a box.
            cbIsCompany.Checked = order.is_company == 1;
            tbCompanyname.Text = order.company_name;
            tb_number.Text = order.street_number;
            tb_street.Text = order.street_name;
            tb_complex_name.Text = order.complex_name;
            cb_suburb.Text = order.suburb;
            cb_town.Text = order.town;
            tb_address.Text = order.address;
            cb_home_type.Text = order.home_type;
            cb_residential_or_commercial.Text = order.residential_or_commercial;
            cb_lead_source.Text = order.lead_source;
            cbAllocatedToSalesRep.Text = order.allocated_to;
            cb_street_type.Text = order.street_type;
            tb_comments.Text = order.comment;
            rtbActualComments.Text = order.actual_comments;
            // A card with no lead id (0 or less) skips the lookup. With matches, leadSet ends on
            // the last row returned, and each row's to_clean areas are appended to listViewClean.
            if (order.lead > 0)
            {
                foreach (Leads lead in retrieveById(new Leads(), "WHERE id = @id", order.lead))
                {
                    leadSet = lead;
                    setToClean(lead.to_clean);
                }
            }
            // Set after setToClean, so the lead's areas are listed before the area-to-pave text is
            // filled in.
            cb_area_to_pave.Text = order.area_to_pave;

            // Money fields are shown through returnPriceInRands, while VAT and discount are shown
            // as their raw numbers.
            lblContractPrice.Text = wrapper.returnPriceInRands(order.contract_price.ToString());
            lblDSalePrice.Text = wrapper.returnPriceInRands(order.sale_price.ToString());
            lblVAT.Text = order.vat.ToString();
            lblTotalPaid.Text = wrapper.returnPriceInRands(order.payment_made.ToString());
            lblDepositPaid.Text = wrapper.returnPriceInRands(order.deposit.ToString());
            lblTotalOPutstanding.Text = wrapper.returnPriceInRands(order.payment_due.ToString());
            lblPavingTotal.Text = wrapper.returnPriceInRands(order.paving_total.ToString());
            lblExtraTotal.Text = wrapper.returnPriceInRands(order.extra_total.ToString());
            lblDiscountGiven.Text = order.discount.ToString();
            lblPavingComm.Text = wrapper.returnPriceInRands(order.paving_com.ToString());
            lblExtraComm.Text = wrapper.returnPriceInRands(order.extra_com.ToString());
            lblOverQuote.Text = wrapper.returnPriceInRands(order.over_quote_com.ToString());
            lblExtraPercent.Text = wrapper.returnPriceInRands(order.approved_extra_amount.ToString());
            lblTotalComm.Text = wrapper.returnPriceInRands(order.total_com.ToString());
            lblTotalOverride.Text = wrapper.returnPriceInRands(order.override_amount.ToString());
            LblTotalConstruction.Text = wrapper.returnPriceInRands(order.total_construction.ToString());
            lblTotalProfit.Text = wrapper.returnPriceInRands(order.profit.ToString());
            lblDeductions.Text = wrapper.returnPriceInRands(order.total_deductions.ToString());
            lblFu.Text = wrapper.returnPriceInRands(order.total_fu.ToString());
            // The metre figures pass through the same formatter as the money fields.
            lblActualMetres.Text = wrapper.returnPriceInRands(order.actual_metres.ToString());
            lblSalvageMetres.Text = wrapper.returnPriceInRands(order.company_metres.ToString());
            lblRepSMetres.Text = wrapper.returnPriceInRands(order.salvage_metres.ToString());
            lblDifference.Text = wrapper.returnPriceInRands(order.difference_metres.ToString());
            // These three totals are kept in fields for code that works from them after loading.
            construction = order.total_construction;
            funds = order.total_funds;
            OutstandingAmount = order.payment_due;
            cbApproveExtraPercent.Checked = order.extra_approved == 1;
            cbManualFU.Checked = order.manual_fu == 1;
            selectEmployee(cbOverRideAllocated, order.allocated_to_employee_id);
            selectEmployee(cbConstructionAllocated, order.construction_allocated_to);
            cbPetrolPaid.Checked = order.petrol_paid == 1;
            cbBuilderInvoiced.Checked = order.builder_invoiced == 1;
            cbSalesRepInvoiced.Checked = order.sales_rep_invoiced == 1;
            cbOverridePaid.Checked = order.override_paid == 1;
            cbConstructionPaid.Checked = order.construction_paid == 1;
            cbFundsPaid.Checked = order.funds_paid == 1;
            cbSignOffRecieved.Checked = order.sign_off_apporved == 1;
            // Any deleted value other than "no", including an empty one, ticks the cancelled box.
            cbJobcancelled.Checked = order.deleted != "no";
            cbJobCompleted.Checked = order.complete == 1;
            // For employees without can_untick_payments, each of these four boxes that is already
            // ticked is disabled so it cannot be cleared. A box that is still unticked stays
            // enabled and can be ticked.
            if (AllafenCache.getCache().employee.can_untick_payments == 0)
            {
                cbPetrolPaid.Enabled = order.petrol_paid == 0;
                cbOverridePaid.Enabled = order.override_paid == 0;
                cbBuilderInvoiced.Enabled = order.builder_invoiced == 0;
                cbSalesRepInvoiced.Enabled = order.sales_rep_invoiced == 0;
            }

            tbContractDate.Text = order.contract_date;
            tbApprovalDate.Text = order.approval_date;
            tbBricksOnSite.Text = order.bricks_on_site_date;
            tbStartingDate.Text = order.starting_date;
            tbCompletionDate.Text = order.completion_date;
            tbPendingUntil.Text = order.pending_until_date;
            tbDueDate.Text = order.due_date;
            textBox9.Text = order.guarantee_from_date;
            textBox10.Text = order.guarantee_to_date;
            // builders holds employee ids separated by ';'. For "4;9;" the pieces are "4", "9" and
            // "". The empty piece fails TryParse, and an id with no employee entry is skipped, so
            // only known builders are listed.
            foreach (string builderID in order.builders.Split(';'))
            {
                int id;
                if (int.TryParse(builderID, out id) && wrapper.Employees[id] != null)
                {
                    Employee emp = ((EmployeeWrapper)wrapper.Employees[id]).employee;
                    ListViewItem lvi = new ListViewItem(emp.employee_name);
                    lvi.Tag = emp;
                    listView1.Items.Add(lvi);
                }
            }

            // The card's wrapper is taken from the cache by id. When the cache has none, a wrapper
            // is built around this card so that the loop below still has a Jobs collection to
            // read.
            orderWrapperPreCached = (OrderWrapper)wrapper.Orders[order.id];
            if (orderWrapperPreCached == null)
            {
                orderWrapperPreCached = new OrderWrapper(order, null);
            }
            double balancedTo = 0;
            // Copying into a SortedList puts the lines in key order before they are added to jobs
            // and the grids.
            foreach (JobsWrapper jw in new SortedList(orderWrapperPreCached.Jobs).Values)
            {
                Jobs job = jw.job;
                jobs.Add(job);
                // VAT per line is the price over 100 times the rate that returnVAT gives for this
                // card. For example, R1000 at a rate of 15 adds R150 to the VAT-inclusive total.
                double vat = job.total_price / 100 * wrapper.returnVAT(order);
                if (job.stock_type == 1)
                {
                    // FU lines add their quantity but not their price to the paving or extra price
                    // totals, yet they still count in both grand totals. For example, a paving
                    // line of 20 m2 at R5000 and an FU extra of 3 at R600 give TotalmPrice 5000,
                    // TotalextraPrice 0, TotalextraQ 3 and TotalRtotalExl 5600.
                    TotalmPrice += job.fu == 0 ? job.total_price : 0;
                    TotalmtoPave += job.quantity;
                    // Only paving lines add their balanced price to the figure shown in
                    // tbBalancedTo.
                    balancedTo += job.balanced_to_new_job_price;
                }
                else
                {
                    TotalextraPrice += job.fu == 0 ? job.total_price : 0;
                    TotalextraQ += job.quantity;
                }
                TotalRtotalExl += job.total_price;
                TotalRtotalInc += job.total_price + vat;
            }
            // The totals start at zero here because loadOrder runs once, from the constructor,
            // before any line is added.
            setJobsInGrids();
            tb_ovTotalExcl.Text = wrapper.returnPriceInRands(TotalRtotalExl.ToString());
            tb_ovTotalIncl.Text = wrapper.returnPriceInRands(TotalRtotalInc.ToString());
            tb_ovExtraR.Text = wrapper.returnPriceInRands(TotalextraPrice.ToString());
            tb_ovM2SoldAt.Text = wrapper.returnPriceInRands(TotalmPrice.ToString());
            tb_ovM2toPave.Text = TotalmtoPave.ToString();
            tb_ovQuantityExtra.Text = wrapper.returnPriceInRands(TotalextraQ.ToString());
            tbBalancedTo.Text = wrapper.returnPriceInRands(balancedTo.ToString());

            // Lists the card's files that are not marked deleted. Each list item keeps its Efile
            // in Tag.
            foreach (Efile f in retrieveById(new Efile(), "WHERE deleted = 'no' AND jobcard = @id", order.id))
            {
                ListViewItem lvi = new ListViewItem(new string[] { f.file_name, f.date });
                lvi.Tag = f;
                listView3.Items.Add(lvi);
            }
            Text = "Job card " + order.id + " " + order.first_names + " " + order.surname;
        }

        /// <summary>
        /// Fills a new job card from the lead it is made for; saveOrder links the two.
        /// </summary>
        public void populateFromlead(Leads lead)
        {
            leadSet = lead;
            // Only the client id is copied onto the card itself. Every other field goes to the
            // form controls and reaches the card when it is saved.
            order.client = lead.client;
            cb_title.Text = lead.title;
            tb_name.Text = lead.first_names;
            tb_surname.Text = lead.surname;
            tb_email.Text = lead.email_address;
            tb_tel_cell.Text = lead.cell_tel;
            tb_tel_home.Text = lead.home_tel;
            tb_tel_work.Text = lead.work_tel;
            tb_vat_number.Text = lead.vat_number;
            cbIsCompany.Checked = lead.is_company == 1;
            tbCompanyname.Text = lead.company_name;
            tb_number.Text = lead.street_number;
            tb_street.Text = lead.street_name;
            tb_complex_name.Text = lead.complex_name;
            cb_suburb.Text = lead.suburb;
            cb_town.Text = lead.town;
            tb_address.Text = lead.address;
            cb_home_type.Text = lead.home_type;
            cb_residential_or_commercial.Text = lead.residential_or_commercial;
            cb_lead_source.Text = lead.lead_source;
            cbAllocatedToSalesRep.Text = lead.allocated_to;
            cb_street_type.Text = lead.street_type;
            // Appends the lead's areas to listViewClean, the same way loadOrder does for a saved
            // card.
            setToClean(lead.to_clean);
            cb_area_to_pave.Text = lead.area_to_pave;
        }

        public void setOrderForm(OrdersMain form)
        {
            orderForm = form;
        }

        /// <summary>
        /// Copies the client's details from the form back to the order's lead.
        /// </summary>
        private void saveLeadData()
        {
            // Each lead row with the card's lead id is updated and saved. A card with no lead id,
            // or with no matching row, saves nothing. The free-text address, lead source and
            // allocated sales rep are not copied back here.
            foreach (Leads lead in retrieveById(new Leads(), "WHERE id = @id", order.lead))
            {
                lead.title = cb_title.Text;
                lead.first_names = tb_name.Text;
                lead.surname = tb_surname.Text;
                lead.email_address = tb_email.Text;
                lead.cell_tel = tb_tel_cell.Text;
                lead.home_tel = tb_tel_home.Text;
                lead.work_tel = tb_tel_work.Text;
                lead.vat_number = tb_vat_number.Text;
                lead.is_company = cbIsCompany.Checked ? 1 : 0;
                lead.company_name = tbCompanyname.Text;
                lead.street_number = tb_number.Text;
                lead.street_name = tb_street.Text;
                lead.complex_name = tb_complex_name.Text;
                lead.suburb = cb_suburb.Text;
                lead.town = cb_town.Text;
                lead.home_type = cb_home_type.Text;
                lead.residential_or_commercial = cb_residential_or_commercial.Text;
                lead.street_type = cb_street_type.Text;
                lead.area_to_pave = cb_area_to_pave.Text;
                AllafenCache.getCache().connect.save(lead);
            }
        }

        /// <summary>
        /// Builds the funds slip like the construction slip, files it under Funds and opens it.
        /// A failure in the save step shows the slip in Excel instead.
        /// </summary>
        private void createReport5()
        {
            // Excel is started through COM interop, and the workbook gets one blank sheet to write
            // into.
            Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel._Workbook workbook = application.Workbooks.Add(Missing.Value);
            Microsoft.Office.Interop.Excel._Worksheet activeSheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
            // Page setup failures are ignored, so the slip is still built with Excel's default
            // page settings.
            try
            {
                activeSheet.PageSetup.Zoom = false;
                activeSheet.PageSetup.FitToPagesWide = 1;
                activeSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
                activeSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {
            }
            // printHeadings4 builds the same heading block as the other slip. Each print step
            // returns the next free row, and the following step starts writing there.
            int row = 1;
            row = this.printHeadings4(activeSheet, row);
            row = this.printBody5(activeSheet, row);
            this.printFooter5(activeSheet, row);
            application.Visible = false;
            application.UserControl = true;
            try
            {
                // The logo is added only when the file exists, and any failure while adding it is
                // ignored.
                if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                {
                    activeSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5f, 5f, 180f, 60f);
                }
            }
            catch
            {
            }
            // Autofits the columns across the first 100 rows and columns, after all rows are
            // written, so the widths match the content.
            activeSheet.get_Range(activeSheet.Cells[1, 1], activeSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // The sheet is protected before export. The result is still visible if the export
            // fails and Excel is shown instead.
            activeSheet.Protect("<sheet-protection-password>", activeSheet.ProtectDrawingObjects, true, activeSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            try
            {
                // For card 123 the target is the FileLocations folder plus "Funds\Order Number
                // 123". The export writes the PDF file, and the file opened afterwards is that
                // name with ".pdf" added.
                string filename = AllafenCache.getCache().AllafenWrapper.FileLocations + @"Funds\" + "Order Number " + this.order.id.ToString();
                // CreateDirectory leaves an existing Funds folder as it is, so this runs on every
                // call.
                System.IO.Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"Funds");
                workbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, filename, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                // The workbook is closed without saving and Excel is quit only when the export
                // worked. Otherwise both stay open.
                workbook.Close(false, Type.Missing, Type.Missing);
                application.Quit();
                System.Diagnostics.Process.Start(filename + ".pdf");
            }
            catch (Exception)
            {
                application.Visible = true;
            }
        }

        private void setToClean(string toClean)
        {
            // Appending "" turns a null value into an empty string before Split. For
            // "Driveway;Patio;" two items are added and the empty trailing piece is skipped. Items
            // are appended to the list, never replaced.
            foreach (string area in (toClean + "").Split(';'))
            {
                if (area.Length > 0)
                {
                    ListViewItem lvi = new ListViewItem(area);
                    lvi.Tag = area;
                    listViewClean.Items.Add(lvi);
                }
            }
        }

        private void selectEmployee(ComboBox combo, int id)
        {
            // The last item whose id matches becomes the selection. With no match, the combo box
            // keeps whatever it had selected before.
            foreach (ComboBoxItem cbi in combo.Items)
            {
                if (cbi.id == id)
                {
                    combo.SelectedItem = cbi;
                }
            }
        }

        /// <summary>
        /// A node per supplier, and under it a node per stock item named by its stock code.
        /// </summary>
        private void fillStockTree(TreeView tree, object[] suppliers)
        {
            // Supplier nodes sit at level 0 and stock nodes at level 1. The stock node's key is
            // its stock code, which the AfterSelect handlers and the code search compare against.
            foreach (ComboBoxItem sup in suppliers)
            {
                TreeNode supplierNode = tree.Nodes.Add(sup.text);
                foreach (ComboBoxItem item in AllafenCache.getCache().AllafenWrapper.getStockCB(sup.id))
                {
                    Stock stock = ((StockWrapper)item.tag).stock;
                    // Stock marked deleted or discontinued gets no node, so it cannot be picked
                    // from the tree.
                    if (stock.deleted == "no" && stock.discontinued == 0)
                        supplierNode.Nodes.Add(stock.stock_code, stock.stock_code + " " + stock.name + " " + stock.type + " " + stock.colour + " " + stock.size);
                }
            }
        }

        private void setJobsInGrids()
        {
            ArrayList paving = new ArrayList();
            ArrayList extras = new ArrayList();
            foreach (Jobs job in jobs)
            {
                (job.stock_type == 1 ? paving : extras).Add(job);
            }
            stockInOrderGrid.setObjects(paving);
            ExtraStockInOrder_grid.setObjects(extras);
        }

        /// <summary>
        /// The rows of obj's table that match where, with @id bound to id.
        /// </summary>
        private ArrayList retrieveById(object obj, string where, int id)
        {
            MySqlConnection connection = AllafenCache.getCache().connect.openConnection();
            // The table name is the object's class name in lower case, so Leads reads `leads` and
            // Efile reads `efile`. The where text has to use @id as its only parameter.
            MySqlCommand command = new MySqlCommand("SELECT * FROM `" + obj.GetType().Name.ToLower() + "` " + where, connection);
            command.Parameters.AddWithValue("@id", id);
            connection.Open();
            try
            {
                return AllafenCache.getCache().connect.returnObjectData(obj, command.ExecuteReader());
            }
            finally
            {
                connection.Close();
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            saveOrder();
        }

        private void btnbalance_Click(object sender, EventArgs e)
        {
            dothebalance(true);
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only stock nodes (level 1) select stock. Clicking a supplier node changes nothing.
            if (treeView1.SelectedNode.Level == 1)
            {
                // A linear scan of the cached stock finds the item whose code matches the node
                // key, and the first match is used.
                foreach (StockWrapper sw in AllafenCache.getCache().AllafenWrapper.Stock.Values)
                {
                    if (sw.stock.stock_code == treeView1.SelectedNode.Name)
                    {
                        stockSelected = sw.stock;
                        tb_search_code.Text = sw.stock.stock_code;
                        stockType = 1;
                        lblStockSelected.Text = "Stock selected: " + sw.stock.name + " " + sw.stock.type + " " + sw.stock.colour + " " + sw.stock.size;
                        break;
                    }
                }
            }
        }

        public void initialiseStockinOrderGrid()
        {    
            // "ResidentialStock" is the grid's layout key for paving lines. The columns follow in
            // the order they are added.
            stockInOrderGrid.initialize("ResidentialStock");
            SELTEZAColumnStyle fuIcon = stockInOrderGrid.addColumn("FU", 24);
            fuIcon.fixedWidth = true;
            // FU lines get a tomato-coloured square in the first column, and all other lines get a
            // transparent one.
            fuIcon.DelegatePaint = delegate(ObjectWrapper wrap, System.Drawing.Graphics g, Rectangle bounds, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush)
            {
                Jobs job = (Jobs)wrap.getObject();
                Brush colour = System.Drawing.Brushes.Transparent;
                if (job.fu == 1)
                {
                    colour = System.Drawing.Brushes.Tomato;
                }
                SELTEZAColumnStyle.paintSquareText(g, bounds, 6, colour, "", backBrush, foreBrush);
            };
            SELTEZAColumnStyle stockcode = stockInOrderGrid.addColumn("CODE", 250);
            stockcode.fixedWidth = true;
            // Every row returns the same empty sorting key for this column.
            stockcode.DelegateToSortingString = delegate(ObjectWrapper wrap)
            {
                return "";
            };
            stockcode.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                return job.stock_code.ToString();
            };
            SELTEZAColumnStyle quantity = stockInOrderGrid.addColumn("M2", 60);
            quantity.fixedWidth = true;
            quantity.DelegateToSortingString = delegate(ObjectWrapper wrap)
            {
                return "";
            };
            quantity.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                return job.quantity.ToString() + "m2";
            };
            SELTEZAColumnStyle yw = stockInOrderGrid.addColumn("Wastage", 60);
            yw.fixedWidth = true;
            yw.DelegateToSortingString = delegate(ObjectWrapper wrap)
            {
                return "";
            };
            yw.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            { 
                Jobs job = (Jobs)wrap.getObject();
                return job.wastage_quantity.ToString() + "m2";
            };
            SELTEZAColumnStyle dc = stockInOrderGrid.addColumn("Discount %", 70);
            dc.fixedWidth = true;
            dc.DelegateToSortingString = delegate(ObjectWrapper wrap)
            {
                return "";
            };
            // FU lines show "NA" here and in the two balanced columns, because they are not priced
            // at a discount level.
            dc.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                string retString = "";
                Jobs job = (Jobs)wrap.getObject();
                retString = job.discount.ToString() + "%"; 
                if (job.fu == 1)
                {
                    retString = "NA";
                }
                return retString;
            };
            SELTEZAColumnStyle balanceddc = stockInOrderGrid.addColumn("Bal DC%", 60);
            balanceddc.fixedWidth = true;
            balanceddc.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                string retString = job.balanced_to_percent.ToString() + "%";
                if (job.fu == 1)
                {
                    retString = "NA";
                }
                return retString;
            };

            SELTEZAColumnStyle balancedP = stockInOrderGrid.addColumn("Balanced Price", 70);
            balancedP.fixedWidth = true;
            balancedP.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                string retString = "R" + job.balanced_to_new_job_price.ToString();
                if (job.fu == 1)
                {
                    retString = "NA";
                }
                return retString;
            };
            SELTEZAColumnStyle sellingPriceM2 = stockInOrderGrid.addColumn("Per M2 R", 100);
            sellingPriceM2.fixedWidth = true;
            sellingPriceM2.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                return AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.stock_to_order_price.ToString()).ToString();
            };
            SELTEZAColumnStyle sellingPrice = stockInOrderGrid.addColumn("Selling Price R", 70);
            sellingPrice.fixedWidth = true;
            sellingPrice.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                return "R" + job.total_price.ToString();
            };
            // The labour, wastage, cartage, funds, construction, commission and override columns
            // appear only for employees with can_view_order_info. The brick column is shown to
            // everyone, and profit needs can_view_profit.
            if (AllafenCache.getCache().employee.can_view_order_info == 1)
            {
                SELTEZAColumnStyle labour = stockInOrderGrid.addColumn("Labour R", 60);
                labour.fixedWidth = true;
                labour.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return "R" + job.rands_labour.ToString();
                };
            } 
           SELTEZAColumnStyle brick = stockInOrderGrid.addColumn("Brick R", 60);
                brick.fixedWidth = true;
                brick.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return "R" + job.rands_brick.ToString();
                };
            if (AllafenCache.getCache().employee.can_view_order_info == 1)
            {
                SELTEZAColumnStyle wastage = stockInOrderGrid.addColumn("Wastage R", 60);
                wastage.fixedWidth = true;
                wastage.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return "R" + job.rands_wastage_amount_in_rands.ToString();
                };
            }
            if (AllafenCache.getCache().employee.can_view_order_info == 1)
            {
                SELTEZAColumnStyle cartage = stockInOrderGrid.addColumn("Cartage R", 60);
                cartage.fixedWidth = true;
                cartage.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return "R" + job.rands_cartage.ToString();
                };
            }
            if (AllafenCache.getCache().employee.can_view_order_info == 1)
            {
                SELTEZAColumnStyle funds = stockInOrderGrid.addColumn("Funds R", 60);
                funds.fixedWidth = true;
                funds.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return "R" + job.rands_funds.ToString();
                };
            }
            if (AllafenCache.getCache().employee.can_view_order_info == 1)
            {
                SELTEZAColumnStyle cons = stockInOrderGrid.addColumn("Const R", 60);
                cons.fixedWidth = true;
                cons.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return "R" + job.rands_construction.ToString();
                }; 
            }
            if (AllafenCache.getCache().employee.can_view_order_info == 1)
            {
                SELTEZAColumnStyle comm = stockInOrderGrid.addColumn("Comm R", 60);
                comm.fixedWidth = true;
                comm.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return "R" + job.actual_comm.ToString();
                };
            }
            if (AllafenCache.getCache().employee.can_view_order_info == 1)
            {
                SELTEZAColumnStyle over = stockInOrderGrid.addColumn("Override R", 60);
                over.fixedWidth = true;
                over.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return "R" + job.actual_override.ToString();

                };
            }
            if (AllafenCache.getCache().employee.can_view_profit == 1)
            {
                SELTEZAColumnStyle profit = stockInOrderGrid.addColumn("Prof R", 60);
                profit.fixedWidth = true;
                profit.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return "R" + job.actual_profit.ToString();
                };
            }
             // A final column of width 0 with empty text for every row.
             SELTEZAColumnStyle remove = stockInOrderGrid.addColumn("", 0);
            remove.fixedWidth = true;
            remove.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();

                return "";
            };
        }
        private void initialiseExtraStockGrid()
        {
            // "ExtraStock" is the extras grid's layout key. Its money columns use the extra-line
            // fields set in the stockType 2 branch of setTheQuantityAndAddStock.
            ExtraStockInOrder_grid.initialize("ExtraStock");

            SELTEZAColumnStyle fuIcon = ExtraStockInOrder_grid.addColumn("FU", 24);
            fuIcon.fixedWidth = true;
            fuIcon.DelegatePaint = delegate(ObjectWrapper wrap, System.Drawing.Graphics g, Rectangle bounds, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush)
            {
                Jobs job = (Jobs)wrap.getObject();
                Brush colour = System.Drawing.Brushes.Transparent;
                if (job.fu == 1)
                {
                    colour = System.Drawing.Brushes.Tomato;
                }
                SELTEZAColumnStyle.paintSquareText(g, bounds, 6, colour, "", backBrush, foreBrush);
            };

            SELTEZAColumnStyle code = ExtraStockInOrder_grid.addColumn("Code", 200);
            code.fixedWidth = true;
            code.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                return job.stock_code;
            };

            SELTEZAColumnStyle quantity = ExtraStockInOrder_grid.addColumn("Quantity", 50);
            quantity.fixedWidth = true;
            quantity.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                return job.quantity.ToString();
            };
            SELTEZAColumnStyle sellingPriceM2 = ExtraStockInOrder_grid.addColumn("Per M2 R", 100);
            sellingPriceM2.fixedWidth = true;
            sellingPriceM2.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                return AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.stock_to_order_price.ToString()).ToString();
            };
            // For extra lines rands_brick holds price_at_0 times the quantity, which is the figure
            // this column shows.
            SELTEZAColumnStyle sellingPrice = ExtraStockInOrder_grid.addColumn("Selling Price R", 100);
            sellingPrice.fixedWidth = true;
            sellingPrice.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                Jobs job = (Jobs)wrap.getObject();
                return AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.rands_brick.ToString()).ToString();
            };

            if (AllafenCache.getCache().employee.can_view_order_info == 1)
            {
                SELTEZAColumnStyle labour = ExtraStockInOrder_grid.addColumn("Labour R", 60);
                labour.fixedWidth = true;
                labour.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return job.rands_labour.ToString();
                };
            }
            // This column shows commission, and it is gated by can_view_comm rather than
            // can_view_order_info.
            if (AllafenCache.getCache().employee.can_view_comm == 1)
            {
                SELTEZAColumnStyle funds = ExtraStockInOrder_grid.addColumn("Comm R", 60);
                funds.fixedWidth = true;
                funds.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.rands_commission.ToString());
                };
            }
            if (AllafenCache.getCache().employee.can_view_profit == 1)
            {
                SELTEZAColumnStyle comm = ExtraStockInOrder_grid.addColumn("Prof R", 60);
                comm.fixedWidth = true;
                comm.DelegateToDisplayString = delegate(ObjectWrapper wrap)
                {
                    Jobs job = (Jobs)wrap.getObject();
                    return AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.rands_profit.ToString());
                };
            }
            SELTEZAColumnStyle remove = ExtraStockInOrder_grid.addColumn("", 60);
            remove.fixedWidth = true;
            remove.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                return "";
            };
        }
        private void btn_add_Click(object sender, EventArgs e)
        {
            // Nothing happens until stock has been picked in a tree or found by code search.
            if (stockSelected == null)
            {
                return;
            }
            // The street code is 2 for "Residential" and 1 for any other street type, and it is
            // passed to AddStock.
            int street = 1;
            if (cb_street_type.Text == "Residential")
            {
                street = 2;
            }

            // Items on special, or on brick-only special, are refused once special_expires is
            // before today. An item that expires today can still be added.
            if (stockSelected.special == 1 || stockSelected.brick_only_special == 1)
            {
               if(Convert.ToDateTime(stockSelected.special_expires)<DateTime.Today)
               {
                   MessageBox.Show("This Item is on special and special has expired. Please change either expiry date or mark as not special anymore");
                   return;
               }
            }
            AddStock addstock = new AddStock(stockSelected, this, stockType, street);
            // The dialog is modal. The overview boxes are refreshed from the running totals only
            // after it closes, which picks up any line added while it was open.
            addstock.ShowDialog();
            tb_ovTotalExcl.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(TotalRtotalExl.ToString());
            tb_ovTotalIncl.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(TotalRtotalInc.ToString());
            tb_ovExtraR.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(TotalextraPrice.ToString());
            tb_ovM2SoldAt.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(TotalmPrice.ToString());
            tb_ovM2toPave.Text = TotalmtoPave.ToString();
            tb_ovQuantityExtra.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(TotalextraQ.ToString());

        }

        public void setTheQuantityAndAddStock(double quantity, int stockType, double price, int fu)
        {
            // Each call restarts timer1 at a 500 ms interval, with buttonToflash back at 0.
            buttonToflash = 0;
            timer1.Stop();
            timer1.Interval = 500;
            timer1.Start();
            ArrayList objectsToGrid = new ArrayList();
            double actualQuantity = quantity;
            double actualPrice = price;
            int actualDiscount = 0;
            double outstanding_r=0;
            decimal WQuantityDec;
            // A line is a duplicate only when it has the same stock id and exactly the same
            // quantity. Answering No returns before any total changes. Answering Yes writes a
            // timestamped note to tb_comments and stops at the first duplicate found.
            foreach (Jobs job in jobs)
            {
                if (job.stock == stockSelected.id && job.quantity == quantity)
                {
                    DialogResult dialogResult = MessageBox.Show("There is already a stock item added for stock selected that has the same quantity\n\nAdd stock item?", "WARNING", MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
                    if (dialogResult == DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        tb_comments.Text=tb_comments.Text+DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + AllafenCache.getCache().employee.employee_name + " ) :  WARNING ON DUPLICATE STOCK ITEM DISPLAYED WITH A YES "+stockSelected.stock_code+"\n";
                        break;
                    }
                }
            }
            // Paving line. The totals are raised before the line is priced, so the refusal path
            // below has to take them back off.
            if (stockType == 1)
            {
                if (fu == 0)
                {
                    TotalmPrice = TotalmPrice + actualPrice;
                }
                
                TotalmtoPave = TotalmtoPave + actualQuantity;
                TotalRtotalExl = TotalRtotalExl + actualPrice;
                // For example, a R1000 line at a VAT rate of 15 adds R1150 to TotalRtotalInc and
                // to outstanding_r.
                TotalRtotalInc = TotalRtotalInc + (actualPrice / 100 * (double)AllafenCache.getCache().AllafenWrapper.returnVAT(order)) + actualPrice;
                outstanding_r += (actualPrice / 100 * (double)AllafenCache.getCache().AllafenWrapper.returnVAT(order)) + actualPrice;
                Jobs job = new Jobs();
                if (fu == 1)
                {
                    job.fu = 1;
                }
                else
                {
                    job.fu = 0;
                }
                job.stock = stockSelected.id;
                job.stock_code = stockSelected.stock_code + "(" + stockSelected.type + " " + stockSelected.colour + " " + stockSelected.size + ")";
                job.completed = 0;
                job.stock_to_order_price = stockSelected.price_at_0;
                // Slot 1 of this result is read as a list of price rows, one per discount level
                // from 0 to 15%. The non-residential branch reads the first row of slot 0 instead.
                ArrayList tempArray = priceCalculator.returnObjectsToGridForStock(stockSelected);
                // Squares sold are the price divided by the price at 0%, plus the stock's wastage
                // percentage. For example, R5000 at R250 gives 20, and 5% wastage makes it 21.
                decimal squares_sold = (decimal)(actualPrice / stockSelected.price_at_0);
                job.squares_sold = Convert.ToDouble(squares_sold) + (((double)squares_sold) / 100 * stockSelected.wastage);
                job.sold_at = stockSelected.rands_brick;
                if (cb_street_type.Text == "Residential")
                {
                    // Any exception in this block is swallowed. The line is still added, with
                    // whatever fields were set before the throw.
                    try
                    {
                       double quantitySold = actualQuantity;
                       double priceSold = actualPrice;
                       double sqOrM2S = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands(stockSelected.price_at_0.ToString())); 
                       // The price goes through the rands formatter and is parsed back to a double
                       // before it is compared with the tier prices.
                       actualPrice =  Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands(actualPrice.ToString()));
                        if(stockType==1)
                        {
                            // The four tier checks run in order, and each one that passes
                            // overrides the discount set before it. With 10 m2 and tier prices of
                            // 100, 95, 90 and 85 per m2: R1000 gives 0%, R960 gives 5%, R950 gives
                            // 5%, R940 gives 10%, R870 gives 15%, and R850 gives 15%.
                            if (actualPrice <= Math.Round(stockSelected.price_at_0 * quantitySold, 2))
                            {
                                //at 0
                                if (actualPrice < Math.Round(stockSelected.price_at_0 * quantitySold, 2))
                                {
                                    actualDiscount = 5;
                                }
                                else
                                {
                                    actualDiscount = 0;
                                }
                            }
                            if (actualPrice <= Math.Round(stockSelected.price_at_5 * quantitySold, 2))
                            {
                                //at 5
                                if (actualPrice < Math.Round(stockSelected.price_at_5 * quantitySold, 2))
                                {
                                    actualDiscount = 10;
                                }
                                else
                                {
                                    actualDiscount = 5;
                                }
                            }
                            if (actualPrice <= Math.Round(stockSelected.price_at_10 * quantitySold, 2))
                            {
                                //at 10
                                if (actualPrice < Math.Round(stockSelected.price_at_10 * quantitySold, 2))
                                {
                                    actualDiscount = 15;
                                }
                                else
                                {
                                    actualDiscount = 10;
                                }
                            }
                            if (actualPrice <= Math.Round(stockSelected.price_at_15 * quantitySold, 2))
                            {
                                //at 15+
                                actualDiscount = 15;


                                // Below the 15% tier price (under R850 in the example) the line is
                                // refused for a non-FU line. An FU line is instead priced at the
                                // 0% row.
                                if (actualPrice < Math.Round(stockSelected.price_at_15 * quantitySold, 2))
                                {
                                    if (fu == 0)
                                    {
                                        MessageBox.Show("Cannot add stock less than 15%");
                                        // The refused line comes off the running totals it was added to above.
                                        TotalmPrice -= priceSold;
                                        TotalmtoPave -= quantitySold;
                                        TotalRtotalExl -= priceSold;
                                        TotalRtotalInc -= priceSold / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(order) + priceSold;
                                        return;
                                    }
                                    else
                                    {
                                        actualDiscount = 0;
                                    }
                                }
                            }
                            // Stock on special is priced at the 0% row whatever the price charged.
                            // brick-only special does not reset the discount here.
                            if (stockSelected.special == 1)
                            {
                                actualDiscount = 0;
                            }
                        }
                        // Discount levels of 0, 5, 10 and 15 map to rows 0, 1, 2 and 3 of the tier
                        // list.
                        ArrayList discountsArray = (ArrayList)tempArray[1];
                        int index = 0;
                        if (actualDiscount == 5)
                        {
                            index = 1;
                        }
                        if (actualDiscount == 10)
                        {
                            index = 2;
                        }
                        if (actualDiscount == 15)
                        {
                            index = 3;
                        }
                        String[] discountPriceAtCorrectDiscount = (String[])discountsArray[index];
                        // Each field is the matching slot of the chosen row times the quantity:
                        // slot 1 actual_sold_at, 2 labour, 3 brick, 4 wastage, 5 cartage, 6 funds,
                        // 7 construction, 8 commission, 9 override, and 10 profit.
                        job.rands_brick = Convert.ToDouble(discountPriceAtCorrectDiscount[3]) * actualQuantity;
                        // FU lines skip cartage, commission, construction, funds, override and
                        // profit, leaving them at the new Jobs defaults.
                        if (fu == 0)
                        {
                            job.rands_cartage = Convert.ToDouble(discountPriceAtCorrectDiscount[5]) * actualQuantity;
                            job.rands_commission = Convert.ToDouble(discountPriceAtCorrectDiscount[8]) * actualQuantity;
                            job.rands_construction = Convert.ToDouble(discountPriceAtCorrectDiscount[7]) * actualQuantity;
                            job.rands_funds = Convert.ToDouble(discountPriceAtCorrectDiscount[6]) * actualQuantity;
                        }
                        job.rands_labour = Convert.ToDouble(discountPriceAtCorrectDiscount[2]) * actualQuantity;
                        if (fu == 0)
                        {
                            job.rands_override = Convert.ToDouble(discountPriceAtCorrectDiscount[9]) * actualQuantity;
                            job.rands_profit = Convert.ToDouble(discountPriceAtCorrectDiscount[10]) * actualQuantity;
                        }
                        job.rands_wastage_amount_in_rands = Convert.ToDouble(discountPriceAtCorrectDiscount[4]) * actualQuantity;
                        job.quantity = actualQuantity;
                        job.total_price = actualPrice;
                        job.stock_type = 1;
                        job.discount = actualDiscount;
                        job.quantity = actualQuantity;
                        // Wastage is worked out in decimal, so 20 m2 at 5% gives exactly 1 m2.
                        WQuantityDec = ((decimal)quantity * (decimal)stockSelected.wastage) / 100;
                        job.wastage_quantity = ((Double)WQuantityDec);
                        // The amount over is the price minus slot 1 times the quantity. With R1000
                        // charged and a slot 1 price of 95 per m2 over 10 m2, that is R50.
                        job.rands_over = actualPrice - (Convert.ToDouble(discountPriceAtCorrectDiscount[1]) * actualQuantity);
                        job.actual_sold_at = Convert.ToDouble(discountPriceAtCorrectDiscount[1]) * actualQuantity;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // Non-residential streets skip the discount tiers and the 15% refusal, and use
                    // the first row at 0% discount.
                    String[] discountPriceAtCorrectDiscount = (String[])((ArrayList)tempArray[0])[0];
                    job.discount = 0;
                    job.rands_brick = Convert.ToDouble(discountPriceAtCorrectDiscount[3]) * actualQuantity;
                    if (fu == 0)
                    {
                        job.rands_cartage = Convert.ToDouble(discountPriceAtCorrectDiscount[5]) * actualQuantity;
                        job.rands_commission = Convert.ToDouble(discountPriceAtCorrectDiscount[8]) * actualQuantity;
                        job.rands_construction = Convert.ToDouble(discountPriceAtCorrectDiscount[7]) * actualQuantity;
                        job.rands_funds = Convert.ToDouble(discountPriceAtCorrectDiscount[6]) * actualQuantity;
                    }
                    job.rands_labour = Convert.ToDouble(discountPriceAtCorrectDiscount[2]) * actualQuantity;
                    if (fu == 0)
                    {
                        job.rands_override = Convert.ToDouble(discountPriceAtCorrectDiscount[9]) * actualQuantity;
                        job.rands_profit = Convert.ToDouble(discountPriceAtCorrectDiscount[10]) * actualQuantity;
                        // In this branch FU lines also leave the wastage amount at its default.
                        job.rands_wastage_amount_in_rands = Convert.ToDouble(discountPriceAtCorrectDiscount[4]) * actualQuantity;
                    }
                    job.quantity = actualQuantity;
                    job.total_price = actualPrice;
                    job.stock_type = 1;
                    job.quantity = actualQuantity;
                    job.wastage_quantity =  (actualQuantity * stockSelected.wastage)/100;
                    if (fu == 1)
                    {
                        job.fu = 1;
                    }
                    else
                    {
                        job.fu = 0;
                    }
                    job.rands_over = actualPrice - (Convert.ToDouble(discountPriceAtCorrectDiscount[1]) * actualQuantity);
                }
                // The paving grid is given a fresh list of every paving line, including the one
                // just added.
                jobs.Add(job);
                foreach (Jobs j in jobs)
                {
                    if (j.stock_type == 1)
                    {
                        objectsToGrid.Add(j);
                    }

                }
                this.stockInOrderGrid.setObjects(objectsToGrid);
                if (!newOrder)
                {
                    // tbBalancedTo copies tb_ovTotalExcl as it stands now. btn_add_Click refreshes
                    // that text box only after the dialog closes, so the copy does not yet include
                    // this line.
                    OutstandingAmount =OutstandingAmount + outstanding_r;
                    tbBalancedTo.Text = tb_ovTotalExcl.Text.ToString();
                }
            }
            // Extra line. The totals are raised the same way as for paving, and FU lines again
            // stay out of TotalextraPrice.
            if (stockType == 2)//extrastock
            {
                if (fu == 0)
                {
                    TotalextraPrice = TotalextraPrice + actualPrice;
                }
                TotalextraQ = TotalextraQ + actualQuantity;
                TotalRtotalExl = TotalRtotalExl + actualPrice;
                TotalRtotalInc = TotalRtotalInc + (actualPrice / 100 * (double)AllafenCache.getCache().AllafenWrapper.returnVAT(order)) + actualPrice;
                outstanding_r += (actualPrice / 100 * (double)AllafenCache.getCache().AllafenWrapper.returnVAT(order)) + actualPrice;
                Jobs job = new Jobs();
                if (fu == 1)
                {
                    job.fu = 1;
                }
                else
                {
                    job.fu = 0;
                }
                job.stock = stockSelected.id;
                job.stock_code = stockSelected.stock_code + "(" + stockSelected.name + ")";
                job.completed = 0;
                job.stock_to_order_price = stockSelected.rands_brick;
                // For petrol items the stock's extra_commission value is stored as the line's
                // petrol amount.
                if (stockSelected.petrol == 1)
                {
                    job.petrol_amount = stockSelected.extra_commission;
                }
                job.discount = 0;
                // Extras take brick, cartage and labour from the stock's own per-unit fields
                // rather than from a discount table, and construction and funds are 0.
                job.rands_brick = stockSelected.price_at_0 * actualQuantity;
                job.rands_cartage = stockSelected.rands_cartage * actualQuantity;
                if (fu == 0)
                {
                    job.rands_construction = 0;
                }
                job.rands_funds = 0;
                job.rands_labour = stockSelected.rands_labour * actualQuantity;
                job.quantity = actualQuantity;
                if (fu == 0)
                {
                    job.rands_profit = stockSelected.profit * actualQuantity;
                }
                job.total_price = actualPrice;
                job.stock_type = 2;
                if (fu == 0)
                {
                    job.rands_commission = stockSelected.extra_commission * actualQuantity;
                }
                job.sold_at = stockSelected.price_at_0;
                job.actual_sold_at = job.total_price;
                // The amount over is the price minus the quantity times brick, labour and profit,
                // unless profit equals price_at_0, in which case it is 0. For example, R600 for 3
                // units at 100 + 50 + 20 per unit gives R90.
                if (stockSelected.profit != stockSelected.price_at_0)
                {
                    job.rands_over = actualPrice - ((stockSelected.rands_brick + stockSelected.rands_labour + stockSelected.profit) * actualQuantity);
                }
                else
                {
                    job.rands_over = 0;
                }

                jobs.Add(job);
                foreach (Jobs j in jobs)
                {
                    if (j.stock_type == 2)
                    {
                        objectsToGrid.Add(j);
                    }

                }
                this.ExtraStockInOrder_grid.setObjects(objectsToGrid);
                if (!newOrder)
                {
                    OutstandingAmount = OutstandingAmount + outstanding_r;
                    tbBalancedTo.Text = tb_ovTotalExcl.Text.ToString();
                }
            }
        }

        private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Same as the treeView1 handler, but for extras: it sets stockType 2 and ignores any
            // error raised during the scan.
            if (treeView2.SelectedNode.Level == 1)
            {
                try
                {
                    foreach (StockWrapper sw in AllafenCache.getCache().AllafenWrapper.Stock.Values)
                    {
                        if (sw.stock.stock_code == treeView2.SelectedNode.Name)
                        {
                            stockSelected = sw.stock;
                            tb_search_code.Text = sw.stock.stock_code;
                            stockType = 2;
                            lblStockSelected.Text = "Stock selected: " + sw.stock.name + " " + sw.stock.type + " " + sw.stock.colour + " " + sw.stock.size;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }
        }
        private void tb_search_code_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter searches the stock nodes of treeView1 first, then those of treeView2, for a
            // key equal to the typed code, and stops at the first match. Setting SelectedNode
            // raises that tree's AfterSelect, which also sets stockType.
            if (e.KeyCode == Keys.Return)
            {
                bool found = false;
                foreach (TreeNode tn in treeView1.Nodes)
                {
                    foreach (TreeNode sn in tn.Nodes)
                    {
                        if (sn.Name == tb_search_code.Text)
                        {
                            treeView1.Focus();
                            treeView1.SelectedNode = sn;
                            foreach (StockWrapper sw in AllafenCache.getCache().AllafenWrapper.Stock.Values)
                            {
                                if (sw.stock.stock_code == sn.Name)
                                {
                                    stockSelected = sw.stock;
                                    lblStockSelected.Text = "Stock selected: " + sw.stock.name + " " + sw.stock.type + " " + sw.stock.colour + " " + sw.stock.size;
                                    break;
                                }
                            }

                            found = true;
                            break;
                        }
                    }
                    if (found == true)
                    {
                        break;
                    }
                }
                if(found==false)
                {
                foreach(TreeNode tn in treeView2.Nodes)
                {
                    foreach(TreeNode sn in tn.Nodes)
                    {
                        if(sn.Name==tb_search_code.Text)
                        {
                            treeView2.Focus();
                            treeView2.SelectedNode=sn;
                            foreach(StockWrapper sw in AllafenCache.getCache().AllafenWrapper.Stock.Values)
                            {
                                if(sw.stock.stock_code==sn.Name)
                                {
                                    stockSelected=sw.stock;
                                    break;
                                }
                            }
                            found=true;
                            break;
                        }
                    }
                    if(found==true)
                    {
                        break;
                    }
                }
                }
                // "Not found!" is shown only when neither tree has a stock node with that exact
                // code.
                if (found == false)
                {
                    MessageBox.Show("Not found!");
                }
            }

        }

        private void btn_addBuilder_Click(object sender, EventArgs e)
        {
            ComboBoxItem cb = (ComboBoxItem)cb_builders.SelectedItem;
            // The chosen builder is appended with the Employee in Tag, the same way loadOrder
            // lists saved builders. Adding the same builder twice lists them twice.
            if (cb != null)
            {
                EmployeeWrapper ew = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[cb.id];
                ListViewItem lvi = new ListViewItem(ew.employee.employee_name);
                lvi.Tag = ew.employee;
                listView1.Items.Add(lvi);
            }
        }

        private void btn_add_comment_Click(object sender, EventArgs e)
        {
            // The new comment goes on top, stamped with the time and the employee's name, so the
            // newest comment comes first. The input box is cleared even when it was empty.
            if (tb_comment.Text != "")
            {
                rtbActualComments.Text = tb_comment.Text + " : " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + AllafenCache.getCache().employee.employee_name + " )" + Environment.NewLine + rtbActualComments.Text;
            }
            tb_comment.Text = "";
        }
    }
}
