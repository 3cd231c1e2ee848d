/*
 * Builds and maintains the per-supplier stock order rows for one job card, shows them beside the
 * job card's sand loads, and turns a chosen supplier's rows into a PDF order that is attached to
 * an Outlook mail. pouplate is the hub. It loads the saved Order_Stock rows for the job card,
 * creates rows for jobs that lack one, retires rows whose job is gone, prunes duplicates and
 * refills both lists, and many handlers end by clearing listView1 and calling it again. Each
 * listView1 item carries its Order_Stock in Tag. The public setters setcartage, setExtraQuantity
 * and setComments change selectedOrderStock, which the matching button handler sets before opening
 * its dialog with this form. Reports are built in Excel through interop, exported to a PDF under
 * FileLocations plus lastOrder, and opened; globalOrder or sandselecetd must be set first, because
 * the print methods read them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Orders;
using Allafen.Objects;
using Allafen.Properties;
using Excel = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.IO;

using System.Data;

namespace Allafen.Orders
{
    public partial class OrderStock : Form
    {
        /// <summary>
        /// Jobs of the job card, as passed in. setSentOrder, pouplate and button1_Click walk it and
        /// cast each element to Jobs, so it must hold only Jobs.
        /// </summary>
        ArrayList jobs;
        /// <summary>
        /// The row a report is built for. printHeadings prints its supplier and id, and printBody
        /// selects rows by its supplier and order_id and prints its comments. button1_Click resets
        /// it to null and sets it again before createReport.
        /// </summary>
        Order_Stock globalOrder = null;
        /// <summary>
        /// Job card whose id scopes the Order_Stock and Sand queries in pouplate and
        /// btnSandOrder_Click, and whose contact fields fill the delivery block of both reports. It
        /// is set once, from the constructor's jobcard argument.
        /// </summary>
        Jobcard order = null;
        OrderWindow ow;
       
        /// <summary>
        /// Row changed by setcartage, setExtraQuantity and setComments. btnSetCartage_Click,
        /// btnAdjustQuantity_Click and btnComments_Click set it from the first selected item before
        /// opening their dialogs. It stays null until one of them runs, and setcartage and
        /// setExtraQuantity read its members directly, so it must be set before they are called.
        /// </summary>
        Order_Stock selectedOrderStock = null;
        /// <summary>
        /// Recipient of the order mail. button1_Click blanks it before each order and stops, with a
        /// message, when it is still empty after the EmailOrderTo dialog; setEmailAddress is its
        /// setter.
        /// </summary>
        public string EmailAddressToSendTo = "";
        /// <summary>
        /// Sand row that the sand report prints. btnInvoiceSand_Click sets it before
        /// SandcreateReport, and the heading, the body and the PDF name all read it.
        /// </summary>
        private Sand sandselecetd = null;

        /// <summary>
        /// jobcard must be a Jobcard, since it is cast directly. The stock list is filled before ow
        /// is stored, and pouplate does not read that field. listView1_MouseClick clears and
        /// rebuilds the three menu items added here on every right-click, so they serve only until
        /// the first one.
        /// </summary>
        public OrderStock(OrderWindow ow, ArrayList jobs, object jobcard)
        {
            InitializeComponent();
            this.jobs = jobs;
            this.order = (Jobcard)jobcard;
            pouplate(false);
            this.ow = ow;

            MenuItem item = new MenuItem("Set as Ordered");
            item.Click += new EventHandler(item_Click);
            menu.MenuItems.Add(item);

            item = new MenuItem("Set as Not Ordered");
            item.Click += new EventHandler(item_Click);
            menu.MenuItems.Add(item);

            item = new MenuItem("Remove/Un-remove");
            item.Click += new EventHandler(item_Click);
            menu.MenuItems.Add(item);
          
        }

        /// <summary>
        /// Handles each item of the shared context menu and tells them apart by MenuItem.Index, in
        /// the order listView1_MouseClick adds them: 0 set ordered, 1 set not ordered, 2 remove
        /// toggle, and for rubble stock 3 price per load and 4 minus one load. It acts on the first
        /// selected row's Order_Stock. Unless a guard returns early, it ends with pouplate(false),
        /// which shows only unordered rows again even after Override.
        /// </summary>
        void item_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                Order_Stock sto2 = (Order_Stock)listView1.SelectedItems[0].Tag;
                switch (((MenuItem)sender).Index)
                {

                    case 0:
                        // A row flagged for removal may not be marked ordered; the early return
                        // also skips the list refresh.
                        if (sto2.remove_from_stock_to_order == 1)
                        {
                            MessageBox.Show("cannot set as ordered. Item is set to be removed");
                            return;
                        }
                        // Marking a row ordered also marks every job listed in the row's jobs
                        // string as completed, through setSentOrder. The row then drops out of the
                        // normal list on the refresh below.
                        sto2.ordered = 1;
                        setSentOrder(sto2,1);
                        AllafenCache.getCache().connect.save(sto2);
                        break;

                    case 1:
                        // The reverse step: ordered and the linked jobs' completed are set back to
                        // 0, so the row shows again in the normal view.
                        sto2.ordered = 0;
                        setSentOrder(sto2, 0);
                        AllafenCache.getCache().connect.save(sto2);
                        break;

                    case 2:
                        // Removal is refused for ordered rows, mirroring case 0, so this menu
                        // cannot make a row both ordered and removed.
                        if (sto2.ordered == 1)
                        {
                            MessageBox.Show("You cannot remove a stock order if it has been ordered");
                            return;
                        }
                        // The toggle happens only when the RemovePassword dialog closes with OK.
                        // Any other result leaves the flag untouched, and the list is still
                        // refreshed.
                        RemovePassword rp = new RemovePassword();
                        if (rp.ShowDialog() == DialogResult.OK)
                        {
                            
                            // Flips remove_from_stock_to_order between 0 and 1 and saves. A
                            // removed row shows YES and a tick in the first column, and both
                            // printBody's query and button1_Click's marking loop skip it.
                            if (sto2.remove_from_stock_to_order == 0)//make true
                            {
                                if (sto2.remove_from_stock_to_order == 0)//make true
                                {
                                    sto2.remove_from_stock_to_order = 1;
                                    AllafenCache.getCache().connect.save(sto2);
                                }
                            }
                            else if (sto2.remove_from_stock_to_order == 1)
                            {
                                sto2.remove_from_stock_to_order = 0;
                                AllafenCache.getCache().connect.save(sto2);
                            }
                        }
                        break;


                    // Opens the price-per-load dialog with this form; setTheRubblePrice is the
                    // public method on this form that changes a rubble row's price.
                    case 3:
                        //set price per load
                        SetRubblePerLoad setRubblePerLoad = new SetRubblePerLoad(this);
                        setRubblePerLoad.ShowDialog();
                        break;

                    // Takes one load off rubble_order and refuses at 0, so this menu never makes
                    // the count negative; printBody adds one load each time it prints a rubble
                    // row. Example: 3 becomes 2, and the list then shows 2/quantity. A timestamped
                    // line naming the current employee is passed to ow.addCommentFromRubble.
                    case 4:
                        //minus one load
                        if ((double)sto2.rubble_order != 0)
                        {
                            sto2.rubble_order = sto2.rubble_order - 1;
                            AllafenCache.getCache().connect.save(sto2);
                            ow.addCommentFromRubble(DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + AllafenCache.getCache().employee.employee_name + " ) :  Removed one load of rubble from order \n");
                        }
                        else
                        {
                            MessageBox.Show("Cannot make loads negative");
                        }
                        break;
                }

                // Clearing first matters, because pouplate appends to listView1 without clearing
                // it.
                listView1.Items.Clear();
                pouplate(false);
            }
            
        }

        /// <summary>
        /// Sets completed to status on each job in the jobs field whose id appears in the row's
        /// semicolon-separated jobs string, and saves each one. Pieces that do not parse to a
        /// positive number, such as the empty piece after the trailing semicolon, are skipped:
        /// "14;" splits into "14" and "", and only job 14 is touched. Jobs listed in the string but
        /// absent from the jobs field are not changed.
        /// </summary>
        public void setSentOrder(object or, int status)
        {
            Order_Stock o2 = (Order_Stock)or;
            foreach (Jobs job2 in jobs)
            {
                foreach (string jb in o2.jobs.Split(';'))
                {
                    int ids = 0;
                    // TryParse leaves ids at 0 on failure, and the > 0 test then filters it out.
                    int.TryParse(jb, out ids);

                    if (ids > 0)
                    {
                        if (job2.id == ids)
                        {
                            job2.completed = status;
                            AllafenCache.getCache().connect.save(job2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the screen for the job card in stages. It loads saved rows (only unordered ones
        /// unless overide is set), creates rows for jobs without one, retires rows whose job is
        /// deleted or has order 0, shows the rest, reloads the sand list, then looks for more than
        /// one live row per job. It does not clear listView1, so callers clear it first; listView2
        /// is cleared here.
        /// </summary>
        public void pouplate(bool overide)
        {
            ArrayList stockList = new ArrayList();
            Order_Stock order_stock = null;
            ArrayList stored = new ArrayList();

            if (!overide)
            {
                // Normal view shows only rows not yet ordered. The override query below drops the
                // ordered filter, so ordered rows show too.
                stored = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND ordered = 0 AND order_id = " + order.id+" order by supplier ASC");
            }
            else
            {
                stored = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id + " order by supplier ASC");
            }

            // storednull ends up true only when the job card has no live Order_Stock row at all,
            // not merely no unordered one. It marks a first build and later gates the duplicate
            // deletion. With overide false and every row already ordered, stored is empty but
            // storednull stays false, so nothing is rebuilt from scratch.
            bool storednull = false;
            if (stored.Count == 0)
            {
                if (AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id + " order by supplier ASC").Count == 0)
                {
                    storednull = true;
                }
            }
            // First build: an Order_Stock row is made for each eligible job, then persisted.
            if (stored.Count == 0 && storednull != false)
            {
                foreach (Jobs job in jobs)
                {
                    // Jobs with a petrol_amount are not stock and get no row.
                    if (job.petrol_amount == 0)
                    {
                        // && binds tighter than ||, so this reads (completed == 0 && id != 0) ||
                        // overide. In override mode, completed jobs and jobs with id 0 qualify as
                        // well.
                        if (job.completed == 0 && job.id != 0 || overide)
                        {
                            // The job's stock and that stock's supplier come from the in-memory
                            // caches. In this branch, a job gets no row when its stock is missing,
                            // its supplier is missing, or its stock is profit_only.
                            StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[job.stock];
                            if (sw != null)
                            {
                                SupplierWrapper supplierWrapper = (SupplierWrapper)AllafenCache.getCache().AllafenWrapper.suppliers[sw.stock.supplier];

                                if (sw.stock.profit_only == 0 && supplierWrapper != null)
                                {
                                    order_stock = new Order_Stock();

                                    // The quantity ordered includes wastage: 10 plus 0.5 of
                                    // wastage gives 10.5.
                                    order_stock.quantity = (job.quantity + job.wastage_quantity);

                                    // For stock_type 1, rands_brick is kept as the stock price,
                                    // and the row total below is priced from the job's sold_at.
                                    if (job.stock_type == 1)
                                    {
                                        order_stock.stock_price = sw.stock.rands_brick;
                                    }
                                    else
                                    {

                                        // Otherwise, when rands_brick is positive and equals
                                        // price_at_0, the stock price is rands_brick less
                                        // extra_commission, rands_labour and profit: 100 - 5 - 20
                                        // - 15 = 60. A negative result, such as 100 - 120 = -20,
                                        // falls back to rands_brick.
                                        if (sw.stock.rands_brick > 0 && sw.stock.rands_brick == sw.stock.price_at_0)
                                        {
                                            order_stock.stock_price = sw.stock.rands_brick - sw.stock.extra_commission - sw.stock.rands_labour - sw.stock.profit;
                                        }
                                        else
                                        {
                                            order_stock.stock_price = sw.stock.rands_brick;
                                        }

                                        if (order_stock.stock_price < 0)
                                        {
                                            order_stock.stock_price = sw.stock.rands_brick;
                                        }
                                    }

                                    // Row total is quantity times sold_at for stock_type 1, else
                                    // quantity times the stock price, so 10.5 m2 at 60 gives 630.
                                    if (job.stock_type == 1)
                                    {
                                        order_stock.price = order_stock.quantity * job.sold_at;
                                    }
                                    else
                                    {
                                        order_stock.price = order_stock.quantity * order_stock.stock_price;
                                    }

                                    order_stock.supplier = supplierWrapper.supplier.supplier_name;
                                    order_stock.stock_id = sw.stock.id;
                                    order_stock.emailadress = supplierWrapper.supplier.email;
                                    // jobs is appended as the id plus ';', the format that
                                    // setSentOrder and button1_Click split. job_id holds the same
                                    // id for the one-job lookups in pouplate and printBody.
                                    order_stock.jobs += job.id + ";";
                                    order_stock.order_id = order.id;
                                    order_stock.rubble_order = 0;
                                    order_stock.job_id = job.id;
                                    order_stock.deleted = "no";
                                    // stockName joins name, type, colour and size with spaces;
                                    // both the list and the PDF print it.
                                    order_stock.stockName = sw.stock.name + " " + sw.stock.type + " " + sw.stock.colour + " " + sw.stock.size;
                                    order_stock.comments = "";
                                    // is_rubble copies the stock's rubble flag at creation. The
                                    // menu and printBody read the flag from the stock cache or the
                                    // order's stock_as_is snapshot instead.
                                    if (sw.stock.rubble == 1)
                                    {
                                        order_stock.is_rubble = 1;
                                    }
                                    else
                                    {
                                        order_stock.is_rubble = 0;
                                    }

                                    // A row is kept only when it has a positive price or its stock
                                    // is cartage_stock, so zero-priced ordinary stock gets no
                                    // order line.
                                    if (order_stock.price > 0 || sw.stock.cartage_stock == 1)
                                    {
                                        if (job.id > 0)
                                        {
                                            // Only jobs that storage does not mark deleted get a
                                            // row: the query counts rows for this id whose deleted
                                            // is something other than 'no'.
                                            if (AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE deleted != 'no' AND id = " + job.id).Count == 0)
                                            {

                                                // save returns the stored object, and its id is
                                                // copied back so that later lookups by id, such as
                                                // button1_Click's match against list items, find
                                                // this row.
                                                Order_Stock orderStockCommet = (Order_Stock)AllafenCache.getCache().connect.save(order_stock);

                                                order_stock.id = orderStockCommet.id;


                                                stockList.Add(order_stock);


                                                if (order.id > 0)
                                                {
                                                    AllafenCache.getCache().connect.save(order_stock);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Each new row is saved once more with deleted set to 'no', and its id is
                // refreshed from the result.
                foreach (Order_Stock sto in stockList)
                {
                    sto.deleted = "no";
                    Order_Stock os3 = (Order_Stock)AllafenCache.getCache().connect.save(sto);
                    sto.id = os3.id;
                }
            }
            else
            {
                // When saved rows exist they are used as they are, and the gap-filling below adds
                // rows only for jobs that still lack one.
                stockList = stored;
            }

            ArrayList newArray = new ArrayList();

            // Jobs lacking a row are searched for only when the row count differs from the job
            // count; equal counts skip the search.
            if (stockList.Count != jobs.Count)
            {
                foreach (Jobs job in jobs)
                {

                    bool isfound = false;
                    // A job counts as covered when any listed row has its id in job_id.
                    foreach (Order_Stock sto2 in stockList)
                    {
                        if (sto2.job_id == job.id)
                        {
                            isfound = true;
                            break;
                        }
                    }

                    if (!isfound)
                    {
                        newArray.Add(job);
                    }
                }
            }

            // Rows for uncovered jobs are built as in the first-build branch, except that this
            // branch does not skip profit_only stock or jobs that storage marks deleted.
            if (newArray.Count > 0)
            {
                foreach (Jobs job in newArray)
                {

                    if (job.petrol_amount == 0)
                    {
                        // Same precedence as the first branch: overide admits completed jobs and
                        // jobs with id 0.
                        if (job.completed == 0 && job.id != 0 || overide)
                        {



                            StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[job.stock];
                            if (sw != null)
                            {

                                SupplierWrapper supplierWrapper = (SupplierWrapper)AllafenCache.getCache().AllafenWrapper.suppliers[sw.stock.supplier];

                                if (supplierWrapper != null)
                                {
                                    order_stock = new Order_Stock();

                                    order_stock.quantity = job.quantity + job.wastage_quantity;

                                    if (job.stock_type == 1)
                                    {
                                        order_stock.stock_price = sw.stock.rands_brick;
                                    }
                                    else
                                    {

                                        if (sw.stock.rands_brick > 0 && sw.stock.rands_brick == sw.stock.price_at_0)
                                        {
                                            order_stock.stock_price = sw.stock.rands_brick - sw.stock.extra_commission - sw.stock.rands_labour - sw.stock.profit;
                                        }
                                        else
                                        {
                                            order_stock.stock_price = sw.stock.rands_brick;
                                        }

                                        if (order_stock.stock_price < 0)
                                        {
                                            order_stock.stock_price = sw.stock.rands_brick;
                                        }
                                    }

                                    if (job.stock_type == 1)
                                    {
                                        order_stock.price = order_stock.quantity * job.sold_at;
                                    }
                                    else
                                    {
                                        order_stock.price = order_stock.quantity * order_stock.stock_price;
                                    }

                                    order_stock.supplier = supplierWrapper.supplier.supplier_name;
                                    order_stock.stock_id = sw.stock.id;
                                    order_stock.emailadress = supplierWrapper.supplier.email;
                                    order_stock.jobs += job.id + ";";
                                    order_stock.order_id = order.id;
                                    order_stock.comments = "";


                                    order_stock.job_id = job.id;
                                    order_stock.rubble_order = 0;
                                    order_stock.deleted = "no";
                                    order_stock.stockName = sw.stock.name + " " + sw.stock.type + " " + sw.stock.colour + " " + sw.stock.size;
                                    if (sw.stock.rubble == 1)
                                    {
                                        order_stock.is_rubble = 1;
                                    }
                                    else
                                    {
                                        order_stock.is_rubble = 0;
                                    }
                                    // Same keep rule as above: a positive price or cartage_stock.
                                    if (order_stock.price > 0 || sw.stock.cartage_stock == 1)
                                    {



                                        Order_Stock orderStockCommet = (Order_Stock)AllafenCache.getCache().connect.save(order_stock);

                                        order_stock.id = orderStockCommet.id;


                                        stockList.Add(order_stock);


                                        if (order.id > 0)
                                        {
                                            AllafenCache.getCache().connect.save(order_stock);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Each row is checked against its job before display. A row is retired by storing the
            // current time in deleted and saving it, when its job is deleted, when that job's
            // order is 0, or when the row has no job_id. Retired rows are not shown.
            foreach (Order_Stock sto in stockList)
            {
                ArrayList j = AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `id` = " + sto.job_id);

                bool isdeleted = false;
                foreach (Jobs ob in j)
                {
                    if (ob.id == sto.job_id)
                    {
                        if (ob.deleted != "no")
                        {
                            sto.deleted = DateTime.Now.ToString();
                            AllafenCache.getCache().connect.save(sto);
                            isdeleted = true;
                        }

                        if (ob.order == 0)
                        {
                            sto.deleted = DateTime.Now.ToString();
                            AllafenCache.getCache().connect.save(sto);
                            isdeleted = true;
                        }
                    }
                }

                if (sto.job_id == 0)
                {
                    sto.deleted = DateTime.Now.ToString();
                    AllafenCache.getCache().connect.save(sto);
                    isdeleted = true;
                }

                if (!isdeleted)
                {
                    // Column 0 shows YES for a row flagged for removal and -- otherwise; the tick
                    // set below mirrors the same flag.
                    ListViewItem item = new ListViewItem(sto.remove_from_stock_to_order == 1 ? "YES" : "--");

                    StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[sto.stock_id];


                    // Supplier and stock name are joined with no separator between them.
                    item.SubItems.Add(sto.supplier + sto.stockName);
                    double bricks = 0;
                    if (sw != null)
                    {
                        // Brick stock priced per 1000 shows bricks over square metres: 10 m2 at 55
                        // bricks per m2 shows as 550/10m2, each part passed through
                        // returnPriceInRands. Rubble shows the loads counted in rubble_order over
                        // the quantity; other stock shows the quantity alone.
                        if (sw.stock.brick_price_type == "Per 1000 bricks")
                        {
                            bricks = sto.quantity * sw.stock.bricks_per_square_metre;
                            item.SubItems.Add(AllafenCache.getCache().AllafenWrapper.returnPriceInRands(bricks.ToString()) + "/" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(sto.quantity.ToString()) + "m2");
                        }
                        else
                        {
                            if (sw.stock.rubble == 0)
                            {
                                item.SubItems.Add(AllafenCache.getCache().AllafenWrapper.returnPriceInRands(sto.quantity.ToString()));
                            }
                            else
                            {
                                item.SubItems.Add(sto.rubble_order + "/" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(sto.quantity.ToString()));
                            }
                        }
                    }
                    // Next come the price, then the cartage as its raw number, then ordered as YES
                    // or NO. This follows the designer's column order: Remove, Supplier,
                    // Quantity/M2, Price, Cartage, Ordered.
                    item.SubItems.Add(AllafenCache.getCache().AllafenWrapper.returnPriceInRands(sto.price.ToString()));
                    string ordered = sto.ordered == 0 ? "NO" : "YES";
                    item.SubItems.Add(sto.cartage.ToString());
                    item.SubItems.Add(ordered);

                    if (sto.remove_from_stock_to_order == 1)
                    {
                        item.Checked = true;
                    }

                    // Tag is how the handlers get back from a list item to the row's Order_Stock.
                    item.Tag = sto;

                    listView1.Items.Add(item);
                }
            }

            // Sand loads for the job card are reloaded on every call; btnSandOrder_Click repeats
            // this block after sand is added.
            ArrayList sandOrders = AllafenCache.getCache().connect.retrieveAll(new Sand(), "WHERE deleted = 'no' AND jobcard = " + order.id);
            listView2.Items.Clear();
            if (sandOrders.Count > 0)
            {
                foreach (Sand sand in sandOrders)
                {
                    // Columns are price per load, supplier name (blank when the supplier is not
                    // cached), loads, total (price times loads) and printed. 450 per load for 3
                    // loads shows a total of 1350.
                    ListViewItem item = new ListViewItem(AllafenCache.getCache().AllafenWrapper.returnPriceInRands(sand.price.ToString()));
                    string supplier = "";

                    SupplierWrapper supp = (SupplierWrapper)AllafenCache.getCache().AllafenWrapper.suppliers[sand.supplier];


                    if (supp != null)
                    {
                        supplier = supp.supplier.supplier_name;
                    }

                    item.SubItems.Add(supplier);
                    item.SubItems.Add(sand.load.ToString());
                    item.SubItems.Add(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((sand.price * sand.load).ToString()));
                    item.SubItems.Add(sand.printed == 1 ? "Yes" : "No");
                    item.Tag = sand;
                    listView2.Items.Add(item);
                }
            }


            // Duplicate check: for each job, the live, not-removed rows on this job card with that
            // job_id are fetched, and more than one marks a duplicate.
            bool areDuplicates = false;
            foreach (Jobs job2 in jobs)
            {
                ArrayList OrdeStockCheck = new ArrayList();
                ArrayList copied = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + order.id + " AND remove_from_stock_to_order = 0 AND job_id = " + job2.id);

                if (copied.Count > 1)
                {
                    areDuplicates = true;
                    foreach (Order_Stock sto in copied)
                    {
                        OrdeStockCheck.Add(sto);
                    }
                }

                int count = 0;
                foreach (Order_Stock sto in OrdeStockCheck)
                {
                    // Extras are deleted only on a first build, and all but the last fetched row
                    // go. With 3 copies, count 0 and 1 pass count + 1 < 3, so those two are
                    // stamped deleted and the third stays. Otherwise the loop breaks at once and
                    // nothing is deleted.
                    if (storednull && count + 1 < OrdeStockCheck.Count)
                    {
                        sto.deleted = DateTime.Now.ToString();
                        AllafenCache.getCache().connect.save(sto);
                        count++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // After a deletion the list is cleared and rebuilt in the same mode, so it shows only
            // the surviving rows. Without a first build, duplicates are only reported with a
            // warning.
            if (areDuplicates == true && storednull != false)
            {
                MessageBox.Show("Duplicate Stock orders were detected and removed");
                listView1.Items.Clear();
                pouplate(overide);
            }
            else
            {
                if (areDuplicates == true && storednull == false)
                {
                    MessageBox.Show("DUPLICATE STOCK TO ORDER DETECTED\nPLEASE REVIEW", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Override view turns checkboxes off and calls pouplate(true), which also lists ordered
        /// rows and lets completed jobs get rows. Refresh, in button2_Click, turns the checkboxes
        /// back on and returns to the normal view.
        /// </summary>
        private void btnOverride_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            listView1.CheckBoxes = false;
            pouplate(true);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both are reset before each order, so a recipient or row from an earlier order is not
            // reused.
            globalOrder = null;
            EmailAddressToSendTo = "";
            if (listView1.SelectedItems.Count > 0 || listView1.CheckedItems.Count > 0)
            {
                Order_Stock or = null;
                try
                {
                     // The first selected row is used. With none selected, indexing throws and the
                     // first checked row is used instead.
                     or = (Order_Stock)listView1.SelectedItems[0].Tag;
                }
                catch
                {
                     or = (Order_Stock)listView1.CheckedItems[0].Tag;
                }

                

                if (or != null)
                {
                    globalOrder = or;
                    // globalOrder must already be set here, because the report's heading and body
                    // read it. The PDF is built, opened, and any rubble row on it has its
                    // rubble_order raised, all before the send question, so answering No does not
                    // undo these.
                    createReport();

                    try
                    {
                            DialogResult dr = MessageBox.Show("Send order?", "send order", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dr.Equals(DialogResult.No))
                            {
                                listView1.Items.Clear();
                                pouplate(false);
                                return;
                            }
                            // The address is read from EmailAddressToSendTo, which setEmailAddress
                            // sets. When it is left blank, the handler stops with a message before
                            // creating any mail and before the final refresh.
                            EmailOrderTo emailOrderTo = new EmailOrderTo(this,or);
                            emailOrderTo.ShowDialog();

                            if (EmailAddressToSendTo == "")
                            {
                                MessageBox.Show("Email cannot be blank");
                                return;
                            }

                            // This is the same path createReport exports to, built from the row's
                            // id.
                            string fileAddress = AllafenCache.getCache().AllafenWrapper.FileLocations + "lastOrder\\Order" + or.id + ".pdf";
                            // A new Outlook mail item is addressed, given the PDF as an attachment
                            // and displayed; Display opens it on screen, and this code does not
                            // send it.
                            Outlook.Application oApp = new Outlook.Application();

                            Outlook.MailItem oMsg = (Outlook.MailItem)oApp.CreateItem(Outlook.OlItemType.olMailItem);



                            oMsg.To = EmailAddressToSendTo;
                            oMsg.Subject = "Order for AltaZa";

                            oMsg.HTMLBody = "Please find attatched Order form";

                            oMsg.Attachments.Add(fileAddress, Type.Missing, Type.Missing, Type.Missing);

                            oMsg.Display(Type.Missing);

                            // Every live row for this supplier on the job card that is not removed
                            // is treated as sent, not only the picked one. Its jobs are marked
                            // completed, and a row is flagged ordered only when it is still shown
                            // in listView1.
                            ArrayList listofStock = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE supplier = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(globalOrder.supplier ?? "") + "' AND deleted = 'no' AND order_id = " + globalOrder.order_id + " order by supplier ASC");
                            foreach (Order_Stock stockOrder in listofStock)
                            {
                                if (stockOrder.remove_from_stock_to_order == 1) continue;
                                foreach (Jobs job2 in jobs)
                                {
                                    foreach (string jb in stockOrder.jobs.Split(';'))
                                    {
                                        int ids = 0;
                                        int.TryParse(jb, out ids);

                                        if (ids > 0)
                                        {
                                            if (job2.id == ids)
                                            {
                                                job2.completed = 1;

                                                foreach (ListViewItem item in listView1.Items)
                                                {
                                                    if (((Order_Stock)item.Tag).id == stockOrder.id)
                                                    {
                                                        listView1.Items.Remove(item);

                                                        stockOrder.ordered = 1;
                                                        AllafenCache.getCache().connect.save(stockOrder);
                                                    }
                                                }

                                                AllafenCache.getCache().connect.save(job2);
                                            }
                                        }
                                    }
                                }
                            }
                    }
                    catch
                    {
                        // Any exception raised in the try block, including Outlook errors, ends
                        // here, and the code then falls through to the refresh.
                        MessageBox.Show("Failed\n\nPlease check supplier email address");
                    }
                }
            }

            

               
            // This also runs when nothing is selected or checked, so the button then only
            // refreshes the list.
            listView1.Items.Clear();
            pouplate(false);
            
        }

        /// <summary>
        /// Builds the stock order sheet in a new hidden Excel instance, exports it as a PDF named
        /// after the picked row's id under FileLocations plus lastOrder, and opens that file with
        /// the system's default program. The picked row is found the same way as in button1_Click,
        /// so it matches the globalOrder set there.
        /// </summary>
        private void createReport()
        {

            Order_Stock or = null;
            try
            {
                or = (Order_Stock)listView1.SelectedItems[0].Tag;
            }
            catch
            {
                or = (Order_Stock)listView1.CheckedItems[0].Tag;
            }
            // printHeadings returns the first body row and printBody continues from it; both start
            // from row 1.
            Excel.Application oXL = new Excel.Application();
            Excel._Workbook oWB = (Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));
            Excel._Worksheet oSheet = (Excel._Worksheet)oWB.ActiveSheet;
            try
            {
                int row = 1;

                row = printHeadings(oSheet, row);
                row = printBody(oSheet, row);

                try
                {
                    // Zoom must be false for FitToPagesWide to take effect, so the sheet fits one
                    // page wide, in landscape, on A4. Setup errors are ignored.
                    oSheet.PageSetup.Zoom = false;
                    oSheet.PageSetup.FitToPagesWide = 1;
                    oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
                    oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
                }
                catch (Exception e2) { }
                oXL.Visible = false;
                oXL.UserControl = true;


                try
                {
                    System.Drawing.Bitmap image = new System.Drawing.Bitmap(Resources.allafen_logo);
                    // A logo file is placed at the top left, 180 by 60 points, only when it
                    // exists; any failure here leaves the sheet without it.
                    if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                    {
                        oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
                    }
                }
                catch { }


                // Columns 1 to 100 are autofitted, then the sheet is protected with a fixed
                // password before export.
                oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
                oSheet.Protect("<sheet-protection-password>", oSheet.ProtectDrawingObjects, true,
                                      oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                      Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);


                try
                {
                    // The folder is created when missing. Export errors are swallowed, so a failed
                    // export shows no message, and the later open fails quietly.
                    if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + "lastOrder\\"))
                    {
                        Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + "lastOrder\\");

                    }
                    oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, AllafenCache.getCache().AllafenWrapper.FileLocations + "lastOrder\\Order" + or.id + ".pdf");
                }
                catch (Exception exc0)
                {
                }
            }
            finally
            {
                // The workbook is closed without saving, and Excel quit, whether or not the sheet
                // was filled and exported; only the PDF is kept.
                oWB.Close(false, Type.Missing, Type.Missing);
                oXL.Quit();
            }
            //Launch the saved order
            try
            {
                // Process.Start opens the PDF with the default program for .pdf files; errors are
                // ignored.
                System.Diagnostics.Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + "lastOrder\\Order" + or.id + ".pdf");
            }
            catch (Exception excl) { }
        }

        /// <summary>
        /// Writes the header block and returns the row where the body starts. Starting from row 1,
        /// it puts the title, location and date in D2 to D4, framed with A1:E5 in bold. The
        /// supplier goes on row 7, globalOrder's id on row 8, and the sender block is merged over
        /// A9:E14. The delivery block runs from row 16 to 22 and the column headings sit on row 24,
        /// so it returns 25.
        /// </summary>
        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            row++;
            int column = 1;

            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.Cells[row, 4] = "Stock Order";

            row++;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).Font.Italic = true;
            oSheet.Cells[row, 4] = "ALTAZA " + AllafenCache.getCache().AllafenWrapper.location;

            row++;
            oSheet.Cells[row, 4] = "Date:" + DateTime.Today.ToShortDateString();
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;

            row++;
            Excel.Range rg = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 5]);
            rg.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            rg.Font.Bold = true;


            row++;
            row++;

            Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 5]);
            range.Select();
            range.MergeCells = true;
            // Supplier and order number come from globalOrder, the row picked, so the order number
            // printed is that row's id.
            oSheet.Cells[row, 1] = "Supplier: " + globalOrder.supplier;

            row++;
            oSheet.Cells[row, 1] = "Order number: " + globalOrder.id;

            row++;
            Excel.Range range2 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 5, 5]);
            range2.Select();
            range2.MergeCells = true;
            // Sender details come from the cached glob settings, one per line in the merged cell.
            oSheet.Cells[row, 1] = "Ordered by: " + AllafenCache.getCache().AllafenWrapper.glob.name_to_print_on_order
                + "\n" + AllafenCache.getCache().AllafenWrapper.glob.region
                + "\nContact: " + AllafenCache.getCache().AllafenWrapper.glob.contact_number
                + "\nEmail: " + AllafenCache.getCache().AllafenWrapper.glob.email_address;



            // These seven steps move from row 9 to row 16, past the six-row sender block.
            row++;
            row++;
            row++;
            row++;
            row++;
            row++;
            row++;

            //delivery address
            oSheet.Cells[row, 1] = "To be delivered to:";
            // The first row of the delivery block is kept so that its frame and merge can be drawn
            // after the block is filled.
            int rowId = row;

            string con = "";

            // Delivery text puts street number, street name, complex, town and suburb on separate
            // lines, then the street type in parentheses; the customer's title and names go in
            // front.
            con = order.street_number + "\n" + order.street_name + "\n" + order.complex_name + "\n" + order.town
                 + "\n" + order.suburb + "\nSTREET TYPE: (" + order.residential_or_commercial + ")";

            oSheet.Cells[row, 2] = order.title + " " + order.first_names + " " + order.surname + "\n" + con;


            // Both phone numbers go in column E, on the first two rows of the block, outside the
            // B:D merge below.
            oSheet.Cells[row, 5] = "Contact# 1:" + order.cell_tel;
            oSheet.Cells[row + 1, 5] = "Contact# 2:" + order.home_tel;


            // The delivery block spans seven rows, 16 to 22, and B:D is merged and centred so the
            // multi-line text fits.
            row += 6;

            Excel.Range rd = oSheet.get_Range(oSheet.Cells[rowId, 1], oSheet.Cells[row, 5]);
            rd.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
               
            Excel.Range rda = oSheet.get_Range(oSheet.Cells[rowId, 2], oSheet.Cells[row, 4]);
            rda.Select();
            rda.MergeCells = true;
            rda.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            rda.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;

            row++;
            row++;

            int collum2 = column;

            // The headings row, 24, is framed, bold and centred across A to E.
            Excel.Range range5 = oSheet.get_Range(oSheet.Cells[row, collum2], oSheet.Cells[row, 5]);

            range5.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);


            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();

            range5.Font.Bold = true;
            range5.Select();
            range5.HorizontalAlignment = Excel.Constants.xlCenter;
            range5.Borders.Weight = Excel.Constants.xlMedium;
            range5.Borders.LineStyle = Excel.Constants.xlContinuous;
            range5.Cells.EntireColumn.AutoFit();

            // column runs from 1 to 6 over these five headings. The decrement below brings it back
            // to 5, so oRange is A25:E25, the first body row, which gets a thin bottom border.
            oSheet.Cells[row, column++] = "STOCK NAME";
            oSheet.Cells[row, column++] = "AMOUNT";
            oSheet.Cells[row, column++] = "CARTAGE";
            oSheet.Cells[row, column++] = "PRICE";
            oSheet.Cells[row, column++] = "TOTAL";

            row++;
            column--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();
            if (column == 0)
            {
                column = 1;
            }

            Excel.Range oRange = oSheet.get_Range(oSheet.Cells[row, collum2++], oSheet.Cells[row, column]);
            oRange.Font.Bold = true;
            oRange.Font.Bold = true;


            oRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            oRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;

            return row;
        }

        

        /// <summary>
        /// Prints one line for each order row of globalOrder's supplier on its job card that is
        /// live, not removed and not yet ordered, then the totals, VAT and comments. It returns the
        /// row of the comments box.
        /// </summary>
        private int printBody(Excel._Worksheet oSheet, int row)
        {
            double total = 0;

            bool isRubble = false;

            ArrayList stockOrders = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE supplier = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(globalOrder.supplier ?? "") + "' AND `remove_from_stock_to_order` = 0 AND ordered = 0 AND deleted = 'no' AND order_id = " + globalOrder.order_id);

            // For supplier EXTRAS the query result is replaced by the checked items in listView1,
            // so the query's supplier, ordered and removed filters do not apply to them.
            if (globalOrder.supplier == "EXTRAS")
            {
                 stockOrders = new ArrayList();
                foreach (ListViewItem lvi in listView1.Items)
                {
                    if (lvi.Checked)
                    {
                        stockOrders.Add(lvi.Tag);
                    }
                }
            }


            foreach (Order_Stock stockOrder in stockOrders)
            {

                // The local ow is declared here as an OrderWrapper, looked up by the job card's
                // id, and it hides the form's field of the same name within this loop. When it is
                // found, stock details come from its per-job stock_as_is entries; otherwise they
                // come from the Stock cache by stock_id.
                OrderWrapper ow = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[this.order.id];
                isRubble = false;
                if (ow == null)
                {
                    // The rubble flag taken here decides, in the test below, whether this row
                    // prints at all.
                    if (((StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[stockOrder.stock_id]).stock.rubble == 1)
                    {
                        isRubble = true;
                    }
                }
                else
                {
                    if (((stock_as_is)ow.stock[stockOrder.job_id]).rubble == 1)
                    {
                        isRubble = true;
                    }
                }

                // A rubble row prints only when it is the row the user picked; every other row
                // prints.
                if ((isRubble && stockOrder.id == globalOrder.id) || !isRubble)
                {
                    // Column B holds the brick count for per-1000 brick stock, quantity times
                    // bricks_per_square_metre (10 × 55 = 550); the quantity for other stock; and
                    // 1, meaning one load, for rubble.
                    oSheet.Cells[row, 1] = stockOrder.stockName;
                    double bricks = 0;
                    if (ow == null)
                    {
                        StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[stockOrder.stock_id];
                        if (sw.stock.brick_price_type == "Per 1000 bricks")
                        {
                            bricks = stockOrder.quantity * sw.stock.bricks_per_square_metre;
                            oSheet.Cells[row, 2] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(bricks.ToString());
                        }
                        else
                        {
                            if (sw.stock.rubble == 0)
                            {
                                oSheet.Cells[row, 2] = stockOrder.quantity;
                            }
                            else
                            {
                                oSheet.Cells[row, 2] = 1;
                            }
                        }

                        // Printing a rubble line raises rubble_order by one and saves it, so the
                        // list's loads count goes up each time a report with that rubble row is
                        // built, whether or not the order is then sent. Minus one load takes one
                        // back.
                        if (sw.stock.rubble == 1)
                        {
                            stockOrder.rubble_order++;
                            AllafenCache.getCache().connect.save(stockOrder);
                        }
                    }
                    else
                    {
                        stock_as_is sa = (stock_as_is)ow.stock[stockOrder.job_id];
                        if (sa.brick_price_type == "Per 1000 bricks")
                        {
                            bricks = stockOrder.quantity * sa.bricks_per_square_metre;
                            oSheet.Cells[row, 2] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(bricks.ToString());
                        }
                        else
                        {
                            if (sa.rubble == 0)
                            {
                                oSheet.Cells[row, 2] = stockOrder.quantity;
                            }
                            else
                            {
                                oSheet.Cells[row, 2] = 1;
                            }
                        }

                        if (sa.rubble == 1)
                        {
                            stockOrder.rubble_order++;
                            AllafenCache.getCache().connect.save(stockOrder);
                        }
                    }
                    

                    // Column C is the row's cartage as entered.
                    oSheet.Cells[row, 3] = stockOrder.cartage;

                    if (ow == null)
                    {
                        StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[stockOrder.stock_id];
                        if (sw != null)
                        {
                            // For non-rubble stock, D is the row price, E is price plus cartage,
                            // and the line adds price plus cartage to total. For rubble, both are
                            // divided by quantity, so the line shows a per-unit figure and adds
                            // that: price 3000, cartage 600 and quantity 6 give D 500, E 600, and
                            // 600 added. A quantity of 0 makes these double divisions infinite or
                            // NaN rather than throwing.
                            if (sw.stock.rubble == 0)
                            {
                                oSheet.Cells[row, 4] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(stockOrder.price.ToString());
                                oSheet.Cells[row, 5] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((stockOrder.price + stockOrder.cartage).ToString());
                                total += stockOrder.price + stockOrder.cartage;
                            }
                            else
                            {
                                oSheet.Cells[row, 4] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((stockOrder.price / stockOrder.quantity).ToString());
                                oSheet.Cells[row, 5] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(((stockOrder.price + stockOrder.cartage) / stockOrder.quantity).ToString());
                                total += (stockOrder.price + stockOrder.cartage) / stockOrder.quantity;
                            }
                        }
                        else
                        {
                            oSheet.Cells[row, 4] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(stockOrder.price.ToString());
                            oSheet.Cells[row, 5] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((stockOrder.price + stockOrder.cartage).ToString());
                            total += stockOrder.price + stockOrder.cartage;
                        }
                    }
                    else
                    {
                        stock_as_is sa = (stock_as_is)ow.stock[stockOrder.job_id];
                        if (sa != null)
                        {
                            if (sa.rubble == 0)
                            {
                                oSheet.Cells[row, 4] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(stockOrder.price.ToString());
                                oSheet.Cells[row, 5] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((stockOrder.price + stockOrder.cartage).ToString());
                                total += stockOrder.price + stockOrder.cartage;
                            }
                            else
                            {
                                oSheet.Cells[row, 4] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((stockOrder.price / stockOrder.quantity).ToString());
                                oSheet.Cells[row, 5] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(((stockOrder.price + stockOrder.cartage) / stockOrder.quantity).ToString());
                                total += (stockOrder.price + stockOrder.cartage) / stockOrder.quantity;
                            }
                        }
                        else
                        {
                            oSheet.Cells[row, 4] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(stockOrder.price.ToString());
                            oSheet.Cells[row, 5] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((stockOrder.price + stockOrder.cartage).ToString());
                            total += stockOrder.price + stockOrder.cartage;
                        }


                    }
                    // Each printed line is bordered, centred and set not bold, which undoes the
                    // bold that printHeadings put on the first body row.
                    Excel.Range lo = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 5]);
                    lo.Borders.Weight = Excel.Constants.xlMedium;
                    lo.Borders.LineStyle = Excel.Constants.xlContinuous;
                    lo.Font.Bold = false;
                    lo.HorizontalAlignment = Excel.Constants.xlCenter;
                    row++;
                }
            }
            row++;
            row++;
            // VAT is total / 100 times the rate from returnVAT for this job card, rounded to 2
            // places with midpoints away from zero. A total of 1230 at rate 15 gives 184.5, so the
            // incl-VAT line shows 1414.5 passed through returnPriceInRands.
            double VAT = total / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(this.order);

            VAT = Math.Round(VAT, 2, MidpointRounding.AwayFromZero);

            // Totals sit two rows below the last line, in columns A and B, each amount prefixed
            // with R and double underlined.
            oSheet.Cells[row, 1] = "TOTAL EXCL VAT";
            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(total.ToString());

            oSheet.Cells[row, 2].Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            oSheet.Cells[row, 2].Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;


            oSheet.Cells[row, 1].Font.Bold = true;

            row++;

            oSheet.Cells[row, 1] = "VAT @" + AllafenCache.getCache().AllafenWrapper.returnVAT(this.order).ToString() + "%";

            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(VAT.ToString());

            oSheet.Cells[row, 2].Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            oSheet.Cells[row, 2].Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;


            oSheet.Cells[row, 1].Font.Bold = true;

            row++;

            oSheet.Cells[row, 1] = "TOTAL INCL VAT";

            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((VAT + total).ToString());

            oSheet.Cells[row, 2].Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
            oSheet.Cells[row, 2].Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;


            oSheet.Cells[row, 1].Font.Bold = true;

            row++;
            row++;


            //comments
            oSheet.Cells[row, 1] = "Comments:";
            row++;
            // The comment cell is merged over A to E for six rows, and formatting errors are
            // ignored.
            try
            {
                // The comments of the row being ordered.
                oSheet.Cells[row, 1] = globalOrder.comments;

                Excel.Range range5 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 5, 5]);
                range5.Borders.Weight = Excel.Constants.xlMedium;
                range5.Borders.LineStyle = Excel.Constants.xlContinuous;
                range5.Font.Bold = false;
                range5.MergeCells = true;
                range5.HorizontalAlignment = Excel.Constants.xlCenter;
                range5.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            }
            catch { }


            // The returned row is the first comment row; createReport stores it but does not use
            // it further.
            return row;
        }

        /// <summary>
        /// Works on the first selected row only, so checked rows are ignored. That row becomes
        /// selectedOrderStock and globalOrder before the SetCartage dialog opens with this form.
        /// </summary>
        private void btnSetCartage_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                Order_Stock or = (Order_Stock)listView1.SelectedItems[0].Tag;
                selectedOrderStock = or;
                if (or != null)
                {
                    globalOrder = or;
                    SetCartage sc = new SetCartage(this);
                    sc.ShowDialog();


                    
                }
            }
        }

        /// <summary>
        /// Stores the cartage on selectedOrderStock. When the job is found through
        /// retrieveAllJobsJustCartage, it also stores extra_cartage_price as the job's
        /// rands_cartage less this cartage: 800 - 650 = 150, or a negative value when the set
        /// cartage is higher. The row is saved, and the selected item's Cartage cell, SubItems[4],
        /// is updated in place through returnPriceInRands without a full refresh.
        /// </summary>
        public void setcartage(double cartage)
        {
            selectedOrderStock.cartage = cartage;

            ArrayList fullJob = AllafenCache.getCache().connect.retrieveAllJobsJustCartage(new Jobs(), "WHERE id = " + selectedOrderStock.job_id);

            if (fullJob.Count > 0)
            {
                Jobs job = (Jobs)fullJob[0];

                selectedOrderStock.extra_cartage_price = job.rands_cartage - cartage;
                selectedOrderStock.deleted = "no";
            }

            AllafenCache.getCache().connect.save(selectedOrderStock);
            if (listView1.SelectedItems.Count > 0)
            {
                listView1.SelectedItems[0].SubItems[4].Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(cartage.ToString());
            }
        }

        /// <summary>
        /// Takes a brick count for the selected per-1000 brick row, turns it into square metres,
        /// and refuses any change of more than 5 m2 either way. It needs selectedOrderStock set and
        /// the job card present in the Orders cache, whose stock_as_is for the row's job supplies
        /// bricks per m2 and the price. A missing stock_as_is returns silently; other price types
        /// get a message.
        /// </summary>
        public void setExtraQuantity(double amount)
        {

            stock_as_is stockAsIs = (stock_as_is)((OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[order.id]).stock[selectedOrderStock.job_id];
            double brickCount = 0;
            double bricksPerM2 = 0;
            double pricePerM2 = 0;
            if (stockAsIs != null)
            {

                if (stockAsIs.brick_price_type == "Per 1000 bricks")
                {
                    brickCount = amount;
                    bricksPerM2 = stockAsIs.bricks_per_square_metre;
                    pricePerM2 = stockAsIs.rands_brick;
                }
                else
                {
                    MessageBox.Show("You cannot adjust the quantity for this stock to order item");
                    return;
                }
            }
            else
            {
                return;
            }

            // Example: 1375 bricks at 55 per m2 is 25 m2. From a current 20 m2 this is allowed, as
            // 25 is not above 20 + 5, while 1430 bricks, or 26 m2, is refused.
            double quantity = brickCount / bricksPerM2;

            if (quantity < selectedOrderStock.quantity && quantity < selectedOrderStock.quantity - 5)
            {
                MessageBox.Show("Lowest you can change to is: " + (selectedOrderStock.quantity - 5) + "SQM | " + ((50 * selectedOrderStock.quantity - 5)) + "bricks");
                return;
            }
            if (quantity > selectedOrderStock.quantity && quantity > selectedOrderStock.quantity + 5)
            {
                MessageBox.Show("Highest you can change to is: " + (selectedOrderStock.quantity + 5) + "SQM | " + ((50 * selectedOrderStock.quantity + 5)) + "bricks");
                return;
            }

            selectedOrderStock.quantity = brickCount / bricksPerM2;

            
            // Price is rands_brick times the new quantity, formatted by returnPriceInRands and
            // parsed back, so it is stored as that formatter rounds it. The Quantity and Price
            // cells of the selected item are then updated in place.
            selectedOrderStock.price = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((pricePerM2 * selectedOrderStock.quantity).ToString()));


            AllafenCache.getCache().connect.save(selectedOrderStock);
            if (listView1.SelectedItems.Count > 0)
            {
                ListViewItem item = listView1.SelectedItems[0];

                item.SubItems[2].Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((selectedOrderStock.quantity * bricksPerM2).ToString()) + "/" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(selectedOrderStock.quantity.ToString()) + "m2";
                item.SubItems[3].Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(selectedOrderStock.price.ToString());
            }
        }

        /// <summary>
        /// Same pattern as btnSetCartage_Click, but opens the Quantity dialog, which pairs with
        /// setExtraQuantity.
        /// </summary>
        private void btnAdjustQuantity_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                Order_Stock or = (Order_Stock)listView1.SelectedItems[0].Tag;
                selectedOrderStock = or;
                if (or != null)
                {
                    globalOrder = or;
                    Quantity q = new Quantity(this);
                    q.ShowDialog();



                }
            }
        }

        /// <summary>
        /// Sets selectedOrderStock for setComments and opens OrderStockComments with the row and
        /// this form; globalOrder is not changed here.
        /// </summary>
        private void btnComments_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                Order_Stock or = (Order_Stock)listView1.SelectedItems[0].Tag;
                selectedOrderStock = or;
                if (or != null)
                {
                    OrderStockComments osc = new OrderStockComments(or,this);
                    osc.ShowDialog();

                }
            }
        }

        /// <summary>
        /// Only the in-memory row changes here; printBody prints it when this row is ordered.
        /// </summary>
        public void setComments(string comment)
        {
            if (selectedOrderStock != null)
            {
                selectedOrderStock.comments = comment;
            }
        }

        /// <summary>
        /// Setter for the recipient that button1_Click checks after the EmailOrderTo dialog.
        /// </summary>
        public void setEmailAddress(string address)
        {
            EmailAddressToSendTo = address;
        }

        /// <summary>
        /// One context menu shared by all rows; item_Click relies on the position of each item in
        /// it.
        /// </summary>
        ContextMenu menu = new ContextMenu();

        

        /// <summary>
        /// On a right-click with a row selected, the menu is rebuilt: the three common items, then
        /// the two rubble items only when the row's stock is cached with rubble 1. That is why
        /// item_Click's cases 3 and 4 can only come from rubble rows. The menu opens at the click
        /// coordinates.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {


                if (e.Button.Equals(MouseButtons.Right))
                {
                    menu.MenuItems.Clear();
                    MenuItem item = new MenuItem("Set as Ordered");
                    item.Click += new EventHandler(item_Click);
                    menu.MenuItems.Add(item);

                    item = new MenuItem("Set as Not Ordered");
                    item.Click += new EventHandler(item_Click);
                    menu.MenuItems.Add(item);

                    item = new MenuItem("Remove/Un-remove");
                    item.Click += new EventHandler(item_Click);
                    menu.MenuItems.Add(item);


                    Order_Stock or = (Order_Stock)listView1.SelectedItems[0].Tag;
                    StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[or.stock_id];
                    if (sw != null)
                    {
                        if (sw.stock.rubble == 1)
                        {
                            item = new MenuItem("Set Rubble Price Per Load");
                            item.Click += new EventHandler(item_Click);
                            menu.MenuItems.Add(item);


                            item = new MenuItem("Minus one load");
                            item.Click += new EventHandler(item_Click);
                            menu.MenuItems.Add(item);
                        }
                    }

                    menu.Show(this,
                       new Point(e.X, e.Y));
                }
            }
        }

        /// <summary>
        /// Refresh returns to the normal view with checkboxes back on, undoing Override.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            listView1.CheckBoxes = true;
            pouplate(false);
        }

        /// <summary>
        /// Opens AddSand for the job card, then reloads the sand list with the same query and
        /// columns as pouplate, leaving listView1 untouched.
        /// </summary>
        private void btnSandOrder_Click(object sender, EventArgs e)
        {
           AddSand addSand =  new AddSand(order);
           addSand.ShowDialog();

           ArrayList sandOrders = AllafenCache.getCache().connect.retrieveAll(new Sand(), "WHERE deleted = 'no' AND jobcard = " + order.id);
           listView2.Items.Clear();
           if (sandOrders.Count > 0)
           {
               foreach (Sand sand in sandOrders)
               {
                   ListViewItem item = new ListViewItem(AllafenCache.getCache().AllafenWrapper.returnPriceInRands(sand.price.ToString()));
                   string supplier = "";

                   SupplierWrapper supp = (SupplierWrapper)AllafenCache.getCache().AllafenWrapper.suppliers[(sand.supplier)];


                   if (supp != null)
                   {
                       supplier = supp.supplier.supplier_name;
                   }

                   item.SubItems.Add(supplier);
                   item.SubItems.Add(sand.load.ToString());
                   item.SubItems.Add(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((sand.price * sand.load).ToString()));
                   item.SubItems.Add(sand.printed == 1 ? "Yes" : "No");
                   item.Tag = sand;
                   listView2.Items.Add(item);
               }
           }
        }

        /// <summary>
        /// Prints the first selected sand row. sandselecetd is set first, because SandcreateReport
        /// and its helpers read it, and printed is then set to 1 and saved. The Printed column
        /// keeps its old text until the list is reloaded, and printed is set even when the export
        /// failed, since export errors are swallowed.
        /// </summary>
        private void btnInvoiceSand_Click(object sender, EventArgs e)
        {
            if (listView2.SelectedItems.Count > 0)
            {
                Sand sand = (Sand)listView2.SelectedItems[0].Tag;
                sandselecetd = sand;
                if (sand != null)
                {
                    SandcreateReport();
                    sand.printed = 1;
                    AllafenCache.getCache().connect.save(sand);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as createReport for a sand row. It builds the sheet in hidden
        /// Excel, fits it one A4 landscape page wide, adds the logo if present, protects it,
        /// exports it as a PDF named SandOrder plus the sand id, closes without saving, quits Excel
        /// and opens the PDF.
        /// </summary>
        private void SandcreateReport()
        {

            Excel.Application oXL = new Excel.Application();
            Excel._Workbook oWB = (Excel._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));
            Excel._Worksheet oSheet = (Excel._Worksheet)oWB.ActiveSheet;
            int row = 1;

            row = SandprintHeadings(oSheet, row);
            row = SandprintBody(oSheet, row);

            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception e2) { }
            oXL.Visible = false;
            oXL.UserControl = true;


            try
            {
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(Resources.allafen_logo);
                if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, 5, 5, 180, 60);
                }
            }
            catch { }


            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            oSheet.Protect("<sheet-protection-password>", oSheet.ProtectDrawingObjects, true,
                                  oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                  Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);


            try
            {
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + "lastOrder\\"))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + "lastOrder\\");

                }
                oWB.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, AllafenCache.getCache().AllafenWrapper.FileLocations + "lastOrder\\SandOrder" + sandselecetd.id + ".pdf");
            }
            catch (Exception exc0)
            {
            }
            oWB.Close(false, Type.Missing, Type.Missing);


            oXL.Quit();
            //Launch the saved order
            try
            {
                System.Diagnostics.Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + "lastOrder\\SandOrder" + sandselecetd.id + ".pdf");
            }
            catch (Exception excl) { }

        }

        /// <summary>
        /// Uses the same layout as printHeadings, with these differences: row 7 is merged but left
        /// empty, and row 8 shows the sand row's jobcard as the order number. The delivery text
        /// comes from the job card's address field, and row 24 holds three headings, LOADS, PRICE
        /// PER LOAD and TOTAL, in A to C. It returns 25.
        /// </summary>
        private int SandprintHeadings(Excel._Worksheet oSheet, int row)
        {
            row++;
            int column = 1;

            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.Cells[row, 4] = "Sand Order";

            row++;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).Font.Italic = true;
            oSheet.Cells[row, 4] = "ALTAZA " + AllafenCache.getCache().AllafenWrapper.location;

            row++;
            oSheet.Cells[row, 4] = "Date:" + DateTime.Today.ToShortDateString();
            oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]).MergeCells = true;

            row++;
            Excel.Range rg = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 5]);
            rg.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            rg.Font.Bold = true;


            row++;
            row++;

            Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 5]);
            range.Select();
            range.MergeCells = true;

            row++;
            oSheet.Cells[row, 1] = "Order number: " + sandselecetd.jobcard;
            row++;
            Excel.Range range2 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 5, 5]);
            range2.Select();
            range2.MergeCells = true;
            oSheet.Cells[row, 1] = "Ordered by: " + AllafenCache.getCache().AllafenWrapper.glob.name_to_print_on_order
                + "\n" + AllafenCache.getCache().AllafenWrapper.glob.region
                + "\nContact: " + AllafenCache.getCache().AllafenWrapper.glob.contact_number
                + "\nEmail: " + AllafenCache.getCache().AllafenWrapper.glob.email_address;



            row++;
            row++;
            row++;
            row++;
            row++;
            row++;
            row++;

            //delivery address
            oSheet.Cells[row, 1] = "To be delivered to:";
            int rowId = row;

            string con = "";

            // Splitting on carriage returns and joining the pieces drops each \r but keeps any \n,
            // so "A\r\nB" becomes "A\nB" and keeps its line break.
            foreach (string add in order.address.Split('\r'))
            {
                con += add;
            }

            // Title and names are joined without spaces here, unlike printHeadings.
            oSheet.Cells[row, 2] = order.title+ order.first_names + order.surname + "\n" + con;


            oSheet.Cells[row, 5] = "Contact# 1:" + order.cell_tel;
            oSheet.Cells[row + 1, 5] = "Contact# 2:" + order.home_tel;


            row += 6;

            Excel.Range rd = oSheet.get_Range(oSheet.Cells[rowId, 1], oSheet.Cells[row, 5]);
            rd.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            Excel.Range rda = oSheet.get_Range(oSheet.Cells[rowId, 2], oSheet.Cells[row, 4]);
            rda.Select();
            rda.MergeCells = true;
            rda.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            rda.HorizontalAlignment = Excel.XlVAlign.xlVAlignCenter;

            row++;
            row++;

            int collum2 = column;

            Excel.Range range5 = oSheet.get_Range(oSheet.Cells[row, collum2], oSheet.Cells[row, 3]);

            range5.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 1);


            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 3]).EntireColumn.AutoFit();

            range5.Font.Bold = true;
            range5.Select();
            range5.HorizontalAlignment = Excel.Constants.xlCenter;
            range5.Borders.Weight = Excel.Constants.xlMedium;
            range5.Borders.LineStyle = Excel.Constants.xlContinuous;
            range5.Cells.EntireColumn.AutoFit();

            oSheet.Cells[row, column++] = "LOADS";
            oSheet.Cells[row, column++] = "PRICE PER LOAD";
            oSheet.Cells[row, column++] = "TOTAL";
            row++;
            column--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 3]).EntireColumn.AutoFit();
            if (column == 0)
            {
                column = 1;
            }

            Excel.Range oRange = oSheet.get_Range(oSheet.Cells[row, collum2++], oSheet.Cells[row, column]);
            oRange.Font.Bold = true;
            oRange.Font.Bold = true;


            oRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            oRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;




            return row;
        }

        /// <summary>
        /// Writes the single sand line on the row it is given: loads, price per load, and loads
        /// times price (3 × 450 = 1350), as raw numbers. It returns the same row.
        /// </summary>
        private int SandprintBody(Excel._Worksheet oSheet, int row)
        {


            oSheet.Cells[row, 1] = sandselecetd.load;
            oSheet.Cells[row, 2] = sandselecetd.price;
            oSheet.Cells[row, 3] = sandselecetd.price * sandselecetd.load;
            Excel.Range lo = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 3]);
            lo.Borders.Weight = Excel.Constants.xlMedium;
            lo.Borders.LineStyle = Excel.Constants.xlContinuous;
            lo.Font.Bold = false;
            lo.HorizontalAlignment = Excel.Constants.xlCenter;
            lo.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;




            return row;
        }

        /// <summary>
        /// Takes a price per load, multiplies it by the row's quantity and stores the result as the
        /// row's price; 450 per load on 6 gives 2700. It needs a selected row, which it reads from
        /// listView1 directly rather than from selectedOrderStock.
        /// </summary>
        public void setTheRubblePrice(decimal price)
        {
            Order_Stock os = (Order_Stock)listView1.SelectedItems[0].Tag;
            price = price * (decimal)os.quantity;
            // A rise above the current price is allowed only when a job with the row's job_id has
            // sold_at of at least the new total, while a lower or equal price is always accepted.
            // With a current price of 2400, a new total of 2700 needs sold_at of at least 2700.
            if (price > (decimal)os.price)
            {
                ArrayList js = AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE id = " + os.job_id);
                int okay = 0;
                foreach (object ob in js)
                {
                    if ((decimal)((Jobs)ob).sold_at >= price)
                    {
                        okay = 1;
                    }
                }

                if (okay == 0)
                {
                    MessageBox.Show("Price is greater than price sold at!\nCannot change");
                    return;
                }
            }

            // Stored through returnPriceInRands and parsed back, as in setExtraQuantity, and the
            // selected item's Price cell is updated in place.
            os.price =Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands(price.ToString()));
            AllafenCache.getCache().connect.save(os);
            if (listView1.SelectedItems.Count > 0)
            {
                listView1.SelectedItems[0].SubItems[3].Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(os.price.ToString());
            }

           
        }

    }
}
