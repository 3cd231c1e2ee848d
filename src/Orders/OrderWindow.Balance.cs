/*
 * Balances an order's pricing in the order form. It totals the budgeted shares of each non-fu line
 * and compares the budgeted brick and cartage cost with the live Order_Stock rows. It then moves
 * stock_type 1 lines between discount tiers until the sale price is covered or the surplus is used
 * up. The difference left over is split across commission, override and profit, the fu amount is
 * taken out of commission, and whatever still remains goes to funds. Results are written to the
 * form's labels, changed and removed lines are saved through the cache's connection, and save() is
 * called on the form.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Allafen.Objects;
using Allafen.Construction;
using Allafen.Cache;
using MySql.Data.MySqlClient;

namespace Allafen.Orders {
    public partial class OrderWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the whole balance in one pass, in a fixed order: soft-delete removed lines,
        /// snapshot stock, sum budgets, cost the stock orders, shift discount tiers, split the
        /// remainder, work out the fu amount, push the leftover into funds, save, and refresh the
        /// display. showBox only controls the "Attempting to balance", negative-value and "Done"
        /// message boxes. The stock-setup messages and the error dialog appear either way. Calling
        /// it again starts from the quoted figures, because every line's actual values are reset
        /// before the tier walk.
        /// </summary>
        public void dothebalance(bool showBox)
        {
            // An order with all four completion flags set to 1 is left untouched. Only the message
            // is shown, and nothing is recalculated or saved.
            if (this.order.sales_rep_invoiced == 1 && this.order.override_paid == 1 && this.order.petrol_paid == 1 && this.order.builder_invoiced == 1) {
                MessageBox.Show("Order has been completed");
                return;
            }
            // Saved orders that are not flagged new_order and are outside the JHB region use
            // OldBalanceButton and skip everything below. New orders, unsaved orders and JHB
            // orders use this balance.
            if (this.order.new_order == 0 && AllafenCache.getCache().AllafenWrapper.glob.region != "JHB" && this.order.id > 0)
            {
                OldBalanceButton();
                return;
            }

            this.timer1.Stop();
            
            // approvedBefore holds the checkbox state from before balancing. It is not read again in the
            // method.
            bool approvedBefore = this.cbApproveExtraPercent.Checked;
            // The approval box is enabled on every run, so the user's earlier choice carries into
            // this balance. It is disabled again further down only when the result comes out
            // negative.
            this.cbApproveExtraPercent.Enabled = true;
            this.btnbalance.BackColor = Color.Transparent;
            double fuSold = 0;
            // fuSold is the value sold on lines with fu equal to 1. Those lines are kept out of the
            // comparison below.
            foreach(Jobs job in this.jobs)
            {
                if(job.fu == 1)
                {
                    fuSold += job.actual_sold_at;
                }
            }
            if(Convert.ToDouble(this.lblContractPrice.Text) <  (Convert.ToDouble(this.tb_ovTotalIncl.Text) - fuSold))
            {                
                if (showBox)
                {
                    MessageBox.Show("Attempting to balance");
                }
            }

            // Lines queued in jobsToRemove are soft-deleted by writing a timestamp into deleted,
            // never removed from the database. Their Order_Stock rows that are still marked 'no'
            // get the same timestamp. The lines are then dropped from the global Jobs cache and
            // from this order's cached wrapper, if that wrapper is present. Unsaved orders skip
            // this step, since their lines have no stored rows.
            if (this.order.id > 0)
            {
                foreach (Jobs removedJob in this.jobsToRemove)
                {
                    removedJob.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    AllafenCache.getCache().connect.save(removedJob);
                    foreach (Order_Stock orderStock in AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + removedJob.id + " AND deleted = 'no'"))
                    {
                        orderStock.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        AllafenCache.getCache().connect.save(orderStock);
                    }
                    AllafenCache.getCache().AllafenWrapper.Jobs.Remove(removedJob.id);
                    OrderWrapper cachedOrderWrapper = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[this.order.id];
                    if(cachedOrderWrapper != null)
                        cachedOrderWrapper.Jobs.Remove(removedJob.id);
                }
            }
            this.btnInvoiceBuilder.Enabled = true;
            // The paving and extra labels take the overview text boxes as they are, before any
            // balancing changes the line values.
            this.lblPavingTotal.Text = this.tb_ovM2SoldAt.Text;
            this.lblExtraTotal.Text = this.tb_ovExtraR.Text;
            this.btnInvoiceSalesRep.Enabled = true;
            this.btnPayOverride.Enabled = true;
            // These are running totals over the non-fu lines. stockToOrderPrice and actualMetres
            // hold stock-order price and quantity for stock_type 1. The actual costs are taken from
            // Order_Stock. fuStockCharge is the cost to charge against the fu, including VAT.
            double fuStockCharge = 0, totalComm = 0, totalFunds = 0, totalOverride = 0, totalConstruction = 0, totalLabour = 0, totalProfit = 0, stockToOrderPrice = 0, actualCartage = 0, actualStockCost = 0, actualMetres = 0;
            int stockLines = 0;
            // The budgeted brick cost and cartage are taken from the job lines.
            double budgetStockCost = 0, budgetCartage = 0;
            // fuJobs collects the fu lines so that Order_Stock rows belonging to them can be
            // charged to the fu instead of counted as order cost.
            ArrayList fuJobs = new ArrayList();
            if (this.order.id > 0)
            {
                // The instance is not kept, so only the work done by its constructor matters here.
                // It runs for saved orders only, before the Order_Stock rows are read below.
                new OrderStock(this, this.jobs, this.order);
            }


            foreach(Jobs job in this.jobs)
            {
                // For each saved line whose stock record is found and which has no stock_as_is row
                // yet, the current stock record is copied into a stock_as_is row tied to the job
                // and saved. Later balances can then price the line from that row.
                if (job.id > 0) {
                    StockWrapper stockWrapper = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[job.stock];
                    if (stockWrapper != null && AllafenCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + job.id).Count == 0)
                    {
                        stock_as_is stock_as_is = AllafenCache.getCache().AllafenWrapper.returnstockasis(stockWrapper.stock);
                        stock_as_is.job_id = job.id;
                        AllafenCache.getCache().connect.save(stock_as_is);
                    }
                }
                if (job.fu == 0) {
                    // A new non-fu line on a saved order is saved first. The id returned by save
                    // is copied back onto the line, so later steps treat it as a saved line. New
                    // fu lines are not saved here.
                    if (this.order.id > 0 && job.id == 0)
                    {
                        Jobs savedJob = (Jobs)AllafenCache.getCache().connect.save(job);
                        savedJob.order = this.order.id;
                        savedJob.deleted = "no";
                        job.id = savedJob.id;
                    }
                    // These sums use the quoted rands_* values of non-fu lines only. They are the
                    // budget that the actual stock cost and the tier walk are measured against.
                    budgetCartage += job.rands_cartage;
                    totalComm += job.rands_commission;
                    totalFunds += job.rands_funds;
                    totalOverride += job.rands_override;
                    totalConstruction += job.rands_construction;
                    totalLabour += job.rands_labour;
                    totalProfit += job.rands_profit;
                    // Only stock_type 1 lines add to the metres and the stock-order price, and
                    // only they take part in the discount tiers later. balanced_to_percent starts
                    // as the discount truncated to an int, so 12.5 becomes 12.
                    if(job.stock_type == 1)
                    {
                        actualMetres += job.quantity;
                        stockToOrderPrice += job.stock_to_order_price;
                        stockLines++;
                        job.balanced_to_percent = (int)job.discount;
                    }
                    // Unsaved lines, and lines saved since the order was cached (no snapshot there
                    // yet), are priced from the live stock record. Other saved lines are priced
                    // from their snapshot, so a later stock price change does not alter an
                    // existing order. profit_only stock adds no brick cost.
                    if(job.id == 0 || this.orderWrapperPreCached.stock[job.id] == null)
                    {
                        StockWrapper stockWrapper = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[job.stock];
                        if(stockWrapper != null && stockWrapper.stock.profit_only == 0)
                        {
                            // Budgeted brick cost is the per-unit brick price times quantity plus
                            // wastage. For example, 50 per unit with 100 units and 5 wastage gives
                            // 5250.
                            budgetStockCost += stockWrapper.stock.rands_brick * (job.quantity + job.wastage_quantity);
                        }
                    }
                    else
                    {
                        stock_as_is stock_as_is = (stock_as_is)this.orderWrapperPreCached.stock[job.id];
                        if (stock_as_is != null && stock_as_is.profit_only == 0)
                        {
                            budgetStockCost += stock_as_is.rands_brick * (job.quantity + job.wastage_quantity);
                        }
                    }
                } 
                else 
                {
                    fuJobs.Add(job);
                }
            }
            // Only rows still marked 'no' count. For an unsaved order the query asks for order_id
            // 0, so a new order usually finds none and shows the second message. In that case the
            // actual costs stay at zero until the budget is used in their place below.
            ArrayList orderStocks = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = 'no' AND order_id = " + this.order.id);
            if (orderStocks.Count == 0)
            {
                if (this.order.id > 0)
                {
                    MessageBox.Show("Please setup Stock to Order to balance correct");
                }
                else
                {
                    MessageBox.Show("Order Stock will be setup when you balance the saved order\n******Figures will show higher because Order has not been saved******");
                }
            }
            else
            {
                foreach (Order_Stock orderStock in orderStocks)
                {
                    // Rows flagged remove_from_stock_to_order are skipped completely. They add
                    // neither cost nor fu charge.
                    if (orderStock.remove_from_stock_to_order == 0)
                    {
                        // A row counts as order cost unless its job_id matches one of the fu lines
                        // collected above.
                        bool chargedAsCost = true;
                        foreach (Jobs fuJob in fuJobs)
                        {
                            if (fuJob.id == orderStock.job_id)
                            {
                                chargedAsCost = false;
                            }
                        }
                        if (chargedAsCost)
                        {
                            // A row is treated as rubble if either its own is_rubble flag or its
                            // live stock record's rubble flag is 1. If the stock record is
                            // missing, only the row's flag decides.
                            int isRubble = 0;
                            StockWrapper stockWrapper = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[orderStock.stock_id];
                            if (stockWrapper != null && stockWrapper.stock.rubble == 1)
                            {
                                isRubble = 1;
                            }
                            if (orderStock.is_rubble == 0 && isRubble == 0)
                            {
                                actualStockCost += orderStock.price;
                                actualCartage += orderStock.cartage;
                            }
                            else
                            {
                                double rubbleOrder = orderStock.rubble_order;
                                // When rubble_order is more than quantity, cartage is scaled by
                                // quantity/rubble_order. A per-unit cost plus VAT is also charged
                                // to the fu through fuStockCharge. Example: cartage 1000, rubble_order 10,
                                // quantity 4 gives actualCartage += 400. A quantity of 0 divides by zero
                                // here.
                                if (rubbleOrder - orderStock.quantity > 0)
                                {
                                    actualStockCost += orderStock.price;
                                    actualCartage += orderStock.cartage / rubbleOrder * orderStock.quantity;
                                    fuStockCharge += (orderStock.cartage + orderStock.price) / orderStock.quantity;
                                    // The per-unit figure gets VAT added, using returnVAT as a
                                    // percentage. Example: cartage 1000, price 200, quantity 4
                                    // gives 300 per unit. At a rate of 15 the VAT is 45, so
                                    // fuStockCharge grows by 345.
                                    double vat = (orderStock.cartage + orderStock.price) / orderStock.quantity / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(this.order);
                                    // Going through decimal makes the rounding to cents exact. For
                                    // example, 12.345 becomes 12.35 instead of depending on how
                                    // the double is stored.
                                    vat = (double)Math.Round((decimal)vat, 2, MidpointRounding.AwayFromZero);
                                    fuStockCharge += vat;
                                }
                                else
                                {
                                    // When rubble_order is at most quantity, price and cartage are
                                    // cut to the rubble_order share of quantity. Example: price
                                    // 900, quantity 10, rubble_order 6 gives 900 - 90 * 4 = 540.
                                    // With rubble_order equal to quantity, the full price and
                                    // cartage are counted.
                                    actualStockCost += orderStock.price - (orderStock.price / orderStock.quantity) * (orderStock.quantity - rubbleOrder);
                                    actualCartage += orderStock.cartage - (orderStock.cartage / orderStock.quantity) * (orderStock.quantity - rubbleOrder);
                                }
                            }
                        }
                        else
                        {
                            // Stock belonging to an fu line is charged to fuStockCharge at cost plus VAT. The
                            // VAT is rounded to cents, away from zero.
                            fuStockCharge += orderStock.cartage + orderStock.price;
                            // Example: price 800 and cartage 200 at a VAT rate of 15 give 150 VAT,
                            // so fuStockCharge grows by 1150.
                            double vat = (orderStock.price + orderStock.cartage) / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(this.order);
                            vat = (double)Math.Round((decimal)vat, 2, MidpointRounding.AwayFromZero);
                            fuStockCharge += vat;
                        }
                    }
                }
            }
            // cartageSaving and stockSaving are budget minus actual.
            // A positive saving is booked as profit, and the actual cost is raised back to the
            // budget so the difference is not counted twice.
            double cartageSaving = budgetCartage - actualCartage;
            double stockSaving = budgetStockCost - actualStockCost;
            // An unsaved order has no real stock orders, so both savings are zeroed and the
            // budgeted cost and cartage stand in as actual. The sale price is read from the sale
            // price label instead of the stored order.
            if (this.order.id == 0)
            {
                stockSaving = 0;
                actualStockCost = budgetStockCost;
                this.order.sale_price = Convert.ToDouble(this.lblDSalePrice.Text);
                cartageSaving = 0;
                actualCartage = budgetCartage;
            }
            double savings = 0;
            // cartage_profit is written only in this branch. A zero or negative cartage saving
            // leaves the order's stored value as it was.
            if (cartageSaving > 0)
            {
                actualCartage = budgetCartage;
                this.order.cartage_profit = cartageSaving;
                savings = cartageSaving;
                totalProfit += cartageSaving;
            }
            else
            {
                cartageSaving = 0;
            }
            if (stockSaving > 0)
            {
                actualStockCost = budgetStockCost;
                savings += stockSaving;
                totalProfit += stockSaving;
            }
            else
            {
                stockSaving = 0;
            }
            if (actualStockCost == 0 && this.order.id == 0)
            {
                this.order.sale_price = Convert.ToDouble(this.lblDSalePrice.Text);
            }
            // amountToBalance is what is left of the sale price after every cost and share. savings adds back
            // the savings, because totalProfit already contains them. Zero or more means the sale is at or
            // over the costed price, and discounts are reduced. A negative amount means discounts
            // are increased.
            double amountToBalance = (this.order.sale_price - totalComm - totalFunds - totalOverride - totalConstruction - totalLabour - totalProfit - actualStockCost - actualCartage) + savings;
            // A surplus lets lines move to a smaller discount, which means a higher price, while
            // the surplus still covers the increase.
            if (amountToBalance >= 0)
            {
                ArrayList discountedJobs = new ArrayList();
                // This loop stops at the first match, so the list holds at most one line and only
                // whether it is empty is used.
                foreach (Jobs item in this.jobs)
                {
                    if (item.stock_type == 1 && item.discount > 0 && item.fu == 0)
                    {
                        discountedJobs.Add(item);
                        break;
                    }
                }
                if (discountedJobs.Count == 0)
                {
                    foreach (Jobs job in this.jobs)
                    {
                        job.actual_comm = job.rands_commission;
                        job.actual_override = job.rands_override;
                        job.actual_profit = job.rands_profit;
                    }
                }
                // Every line is reset to its quoted commission, override, profit, price and
                // discount before the tier walk. This is why repeated balancing does not pile up
                // earlier changes.
                foreach (Jobs item in this.jobs)
                {
                    item.actual_comm = item.rands_commission;
                    Console.WriteLine(item.actual_comm + "|" + item.rands_commission);
                    item.actual_override = item.rands_override;
                    item.actual_profit = item.rands_profit;
                    item.balanced_to_percent = (int)item.discount;
                    item.balanced_to_new_job_price = item.total_price;
                    if (item.stock_type == 1 && item.fu == 0)
                    {
                        // The grid tiers are indexed from no discount: tier 0 is no discount, tier
                        // 1 is 5%, tier 2 is 10%. Starting one tier below the line's discount (5
                        // to 0, 10 to 1, 15 to 2) means the walk tries the next smaller discount
                        // first and steps down toward no discount.
                        int startTier = 0;
                        if (item.balanced_to_percent > 0)
                        {
                            if (item.balanced_to_percent == 5)
                            {
                                startTier = 0;
                            }
                            else if (item.balanced_to_percent == 10)
                            {
                                startTier = 1;
                            }
                            else if (item.balanced_to_percent == 15)
                            {
                                startTier = 2;
                            }
                            StockWrapper stockWrapper = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[item.stock];
                            stock_as_is stock_as_is = null;
                            if (this.orderWrapperPreCached != null)
                            {
                                // A cached stock_as_is row for the line switches the price grid to
                                // the snapshot, as in the budget step. Otherwise the live stock
                                // record is used.
                                stock_as_is = (stock_as_is)this.orderWrapperPreCached.stock[item.id];
                            }
                            // Only Residential orders walk the tiers in this branch. Other street
                            // types keep the reset values set above.
                            if (stockWrapper != null && this.cb_street_type.Text == "Residential")
                            {
                                ArrayList priceGrid = new ArrayList();
                                if (stock_as_is == null)
                                {
                                    priceGrid = this.priceCalculator.returnObjectsToGridForStock(stockWrapper.stock);
                                }
                                else
                                {
                                    priceGrid = this.priceCalculator.returnObjectsToGridForStockOrderWindow(stock_as_is);
                                }
                                // Grid entry 1 holds the tier rows. In each row, cell 1 is the
                                // unit price, and cells 8, 9 and 10 are the unit commission,
                                // override and profit, all multiplied by quantity.
                                ArrayList tiers = (ArrayList)priceGrid[1];
                                decimal priceChange = 0m;
                                for (int tier = startTier; tier > -1; tier--)
                                {
                                    string[] tierRow = (string[])tiers[tier];
                                    double tierPrice = Convert.ToDouble(tierRow[1]) * item.quantity;
                                    // A tier is taken only if its full price fits within the
                                    // current price plus the remaining surplus. amountToBalance
                                    // carries from line to line, so lines earlier in the list use
                                    // the surplus first.
                                    if (tierPrice <= item.balanced_to_new_job_price + amountToBalance)
                                    {
                                        // A row whose first cell names the line's own discount
                                        // ends the walk for this line, leaving its current tier in
                                        // place.
                                        if (((int)item.discount == 5 && tierRow[0] == "5%") || ((int)item.discount == 10 && tierRow[0] == "10%") || ((int)item.discount == 15 && tierRow[0] == "15%"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            // Example: discount 10, quantity 100, current price
                                            // 10000, surplus 600. The 5% row at 105 gives 10500,
                                            // which fits. The change is 500, the surplus drops to
                                            // 100 and the percent becomes 5. The 0% row at 110
                                            // gives 11000, which exceeds 10600, so the walk stops.
                                            priceChange = (decimal)tierPrice - (decimal)item.balanced_to_new_job_price;
                                            item.balanced_to_new_job_price = tierPrice;
                                            item.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[10]) * item.quantity).ToString()));
                                            item.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[8]) * item.quantity).ToString()));
                                            item.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[9]) * item.quantity).ToString()));
                                            // Reaching tier 0 ends the walk, because there is no
                                            // smaller discount left. Saved lines are stored right
                                            // after the tier change. Lines with id 0 are changed
                                            // only in memory.
                                            if (tier == 0)
                                            {
                                                amountToBalance -= (double)priceChange;
                                                item.balanced_to_percent = 0;
                                                break;
                                            }
                                            else if (tier == 1)
                                            {
                                                amountToBalance -= (double)priceChange;
                                                item.balanced_to_percent = 5;
                                            }
                                            else if (tier == 2)
                                            {
                                                amountToBalance -= (double)priceChange;
                                                item.balanced_to_percent = 10;
                                                startTier = tier;
                                            }
                                            item.deleted = "no";
                                            if (item.id > 0)
                                                AllafenCache.getCache().connect.save(item);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } else if (amountToBalance < 0) {
                // A deficit makes lines move to a larger discount, which means a lower price,
                // until the deficit is closed. Lines already at 15 or more are not touched.
                ArrayList discountableJobs = new ArrayList();
                foreach (Jobs item in this.jobs)
                {
                    if ((item.stock_type == 1 && item.fu == 0 && item.discount < 15) && item.fu == 0)
                    {
                        discountableJobs.Add(item);
                        break;
                    }
                }
                if (discountableJobs.Count == 0)
                {
                    foreach (Jobs job in this.jobs)
                    {
                        job.actual_comm = job.rands_commission;
                        job.actual_override = job.rands_override;
                        job.actual_profit = job.rands_profit;
                    }
                }
                foreach (Jobs item in this.jobs)
                {
                    item.actual_comm = item.rands_commission;
                    item.actual_override = item.rands_override;
                    item.actual_profit = item.rands_profit;
                    item.balanced_to_percent = (int)item.discount;
                    item.balanced_to_new_job_price = item.total_price;
                    if (item.stock_type == 1 && item.fu == 0)
                    {
                        // Here the start is one tier above the current discount (0 to 1, 5 to 2,
                        // 10 to 3), so the walk tries the next larger discount first. Other values
                        // below 15, such as 7, start at tier 0.
                        int startTier = 0;
                        if (item.balanced_to_percent < 15)
                        {
                            if (item.balanced_to_percent == 0)
                            {
                                startTier = 1;
                            }
                            else if (item.balanced_to_percent == 5)
                            {
                                startTier = 2;
                            }
                            else if (item.balanced_to_percent == 10)
                            {
                                startTier = 3;
                            }
                            StockWrapper stockWrapper = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[item.stock];
                            stock_as_is stock_as_is = null;
                            if (this.orderWrapperPreCached != null)
                            {
                                stock_as_is = (stock_as_is)this.orderWrapperPreCached.stock[item.id];
                            }
                            if (stockWrapper != null)
                            {
                                if (this.cb_street_type.Text == "Residential")
                                {
                                    ArrayList priceGrid = new ArrayList();
                                    if (stock_as_is == null)
                                    {
                                        priceGrid = this.priceCalculator.returnObjectsToGridForStock(stockWrapper.stock);
                                    }
                                    else
                                    {
                                        priceGrid = this.priceCalculator.returnObjectsToGridForStockOrderWindow(stock_as_is);
                                    }
                                    ArrayList tiers = (ArrayList)priceGrid[1];
                                    decimal priceChange = 0m;
                                    // The walk moves up the tiers while a deficit remains. priceChange
                                    // is the line's price change against actual_sold_at so far;
                                    // the change taken off amountToBalance before is put back, and the new
                                    // one is taken off, so each change counts once.
                                    for (int tier = startTier; tier < 4; tier++)
                                    {
                                        string[] tierRow = (string[])tiers[tier];
                                        double tierPrice = Convert.ToDouble(tierRow[1]) * item.quantity;
                                        // A tier is taken only when its price is low enough to
                                        // close the whole remaining deficit. Once amountToBalance
                                        // reaches zero or above, the remaining tiers are skipped.
                                        if (tierPrice <= item.balanced_to_new_job_price + amountToBalance && amountToBalance<0)
                                        {
                                            amountToBalance += (double)priceChange;
                                            // Example: actual_sold_at 10000, quantity 100, deficit
                                            // -300. The 5% row at 95 gives 9500, which is at most
                                            // 9700, so the change of -500 turns the balance into
                                            // +200 and the walk stops.
                                            priceChange = (decimal)tierPrice - (decimal)item.actual_sold_at;
                                            item.balanced_to_new_job_price = tierPrice;
                                            item.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[10]) * item.quantity).ToString()));
                                            item.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[8]) * item.quantity).ToString()));
                                            item.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[9]) * item.quantity).ToString()));
                                            if (tier == 1)
                                            {
                                                amountToBalance -= (double)priceChange;
                                                item.balanced_to_percent = 5;
                                            }
                                            else if (tier == 2)
                                            {
                                                amountToBalance -= (double)priceChange;
                                                item.balanced_to_percent = 10;
                                            }
                                            else if (tier == 3)
                                            {
                                                amountToBalance -= (double)priceChange;
                                                item.balanced_to_percent = 15;
                                            }
                                            if (item.id > 0)
                                                AllafenCache.getCache().connect.save(item);
                                        }
                                        else if (tier == 3 && amountToBalance < 0 && tier == 3)
                                        {
                                            item.balanced_to_new_job_price = tierPrice;
                                            item.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[10]) * item.quantity).ToString()));
                                            item.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[8]) * item.quantity).ToString()));
                                            item.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[9]) * item.quantity).ToString()));
                                            amountToBalance += (double)priceChange;
                                            priceChange = (decimal)tierPrice - (decimal)item.actual_sold_at;
                                            amountToBalance -= (double)priceChange;
                                            item.balanced_to_percent = 15;
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-residential lines are reset to tier 0 of grid row 0.
                                    // priceChange stays 0, so amountToBalance is unchanged here.
                                    ArrayList priceGrid = new ArrayList();
                                    if (stock_as_is == null)
                                    {
                                        priceGrid = this.priceCalculator.returnObjectsToGridForStock(stockWrapper.stock);
                                    }
                                    else
                                    {
                                        priceGrid = this.priceCalculator.returnObjectsToGridForStockOrderWindow(stock_as_is);
                                    }
                                    // Non-residential orders use grid entry 0 instead of entry 1,
                                    // and only its first row.
                                    ArrayList tiers = (ArrayList)priceGrid[0];
                                    decimal priceChange = 0m;
                                    for (int tier = 0; tier < 1; tier++)
                                    {
                                        string[] tierRow = (string[])tiers[tier];
                                        double tierPrice = Convert.ToDouble(tierRow[1]) * item.quantity;
                                        item.balanced_to_new_job_price = tierPrice;
                                        item.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[10]) * item.quantity).ToString()));
                                        item.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[8]) * item.quantity).ToString()));
                                        item.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(tierRow[9]) * item.quantity).ToString()));
                                        amountToBalance -= (double)priceChange;
                                        item.balanced_to_percent = 0;
                                        if (item.id > 0) 
                                            AllafenCache.getCache().connect.save(item);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            // The totals are rebuilt from each line's actual_* values after the tier walk, so
            // every tier change is reflected. Funds, construction and labour still come from the
            // quoted rands_* values.
            totalComm = 0;
            totalFunds = 0;
            totalOverride = 0;
            totalConstruction = 0;
            totalLabour = 0;
            totalProfit = 0;
            double pavingTotalPrice = 0;
            double pavingSoldAt = 0;
            double stockOrderValue = 0;
            double pavingComm = 0;
            double extraComm = 0;
            foreach (Jobs item in this.jobs)
            {
                if (item.fu == 0)
                {
                    totalComm += item.actual_comm;
                    totalFunds += item.rands_funds;
                    totalOverride += item.actual_override;
                    totalConstruction += item.rands_construction;
                    totalLabour += item.rands_labour;
                    totalProfit += item.actual_profit;
                    if (item.stock_type == 1)
                    {
                        pavingSoldAt += item.actual_sold_at;
                        pavingComm += item.actual_comm;
                        pavingTotalPrice += item.total_price;
                        // stockOrderValue is the quantity-weighted stock-order price. It is
                        // compared with the quoted total price below to show the discount given.
                        stockOrderValue += item.stock_to_order_price * item.quantity;
                    }
                    else
                    {
                        extraComm += item.actual_comm;
                    }
                }
            }
            amountToBalance = 0;
            // The savings are added back into profit because the totals were rebuilt, and the same
            // savings are added back into the remainder so they are not counted as a shortfall.
            totalProfit += cartageSaving + stockSaving;
            amountToBalance = (this.order.sale_price - totalComm - totalFunds - totalOverride - totalConstruction - totalLabour - totalProfit - actualStockCost - actualCartage) + savings;
            // The remainder is split in halves only when no non-fu line ended with a discount and
            // the order is not Commercial. Otherwise the remainder is split in thirds or given to
            // profit.
            bool splitInHalves = true;
            foreach (Jobs item in this.jobs)
            {
                if (item.balanced_to_percent > 0 && item.fu == 0)
                {
                    splitInHalves = false;
                    break;
                }
            }
            if(this.order.street_type == "Commercial")
            {
                splitInHalves = false;
            }
            if (splitInHalves)
            {
                // Math.Floor rounds toward negative infinity. A remainder of 1001 gives 500 each
                // to commission and profit, and -1001 gives -501 each. Any unit lost or added by
                // the rounding ends up in funds at the end.
                totalComm += Math.Floor(amountToBalance / 2);
                totalProfit += Math.Floor(amountToBalance / 2);
                this.lblOverQuote.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(Math.Floor(amountToBalance / 2).ToString());
                this.lblExtraPercent.Text = "0";
            }
            else
            {
                this.lblOverQuote.Text = "0.00";
                this.lblExtraPercent.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Math.Floor(amountToBalance / 3)).ToString());
                // A negative remainder forces the three-way split: the approval box is ticked and
                // locked, so the user cannot send the whole loss to profit.
                if (amountToBalance < 0)
                {
                    this.cbApproveExtraPercent.Checked = true;
                    this.cbApproveExtraPercent.Enabled = false;
                    if (showBox)
                    {
                        MessageBox.Show("There is a negative value\nAll stock has been balanced to 15% discount\nDeductions will come out of\nProfit\nOverride\nCommission", "WARNING");
                    }
                }
                if (this.cbApproveExtraPercent.Checked)
                {
                    // Example: 1000 gives 333 each to commission, override and profit, and the 1
                    // left over goes to funds below.
                    totalComm += Math.Floor(amountToBalance / 3);
                    totalOverride += Math.Floor(amountToBalance / 3);
                    totalProfit += Math.Floor(amountToBalance / 3);
                }else{
                    totalProfit += Math.Floor(amountToBalance);
                }

            }
            double fuAmount = 0;
            // Ticking the box sets manual_fu, but nothing in this method clears it.
            if (this.cbManualFU.Checked)
            {
                this.order.manual_fu = 1;
            }
            // The fu amount is normally the labour on fu lines plus fuStockCharge. If manual fu is set and the
            // box is still ticked, the stored fu_amount is used instead. The fu amount is taken
            // out of commission.
            if (this.order.manual_fu == 0 || (this.order.manual_fu == 1 && this.cbManualFU.Checked == false))
            {
                foreach (Jobs item in this.jobs)
                {
                    if (item.fu == 1)
                    {
                        fuAmount += item.rands_labour;
                    }
                }
                fuAmount += fuStockCharge;
            }
            else
            {
                fuAmount = this.order.fu_amount;
            }
            // The fu amount is always taken out of commission, whichever way it was worked out.
            totalComm -= fuAmount;
            this.lblFu.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(fuAmount.ToString());
            this.lblPavingComm.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(pavingComm.ToString());
            this.lblExtraComm.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(extraComm.ToString());
            this.lblTotalProfit.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(totalProfit.ToString());
            this.lblTotalComm.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(totalComm.ToString());
            this.lblTotalOverride.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(totalOverride.ToString());
            this.LblTotalConstruction.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(totalConstruction.ToString());
            this.lblActualMetres.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(actualMetres.ToString());
            // Discount given is shown as the percentage difference between stock-order value and
            // total price. A zero pavingTotalPrice gives an infinity or NaN result.
            stockOrderValue = (stockOrderValue - pavingTotalPrice) / pavingTotalPrice * 100;
            // salvageMetres divides total profit by the residential_percent_zero profit setting.
            // The difference from the actual stock_type 1 metres is shown next to it.
            double salvageMetres = totalProfit / AllafenCache.getCache().AllafenWrapper.profit.residential_percent_zero;
            double metresDifference = salvageMetres - actualMetres;
            this.lblSalvageMetres.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(salvageMetres.ToString());
            this.lblDifference.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(metresDifference.ToString());
            this.lblDiscountGiven.Text = Math.Round(stockOrderValue, 2).ToString();
            // The final remainder collects the flooring loss, the fu amount taken from commission,
            // and any whole amount not split out. All of it is added to funds, so funds closes the
            // balance. Both totalFunds and the form's funds field receive the result.
            amountToBalance = (this.order.sale_price - totalComm - totalFunds - totalOverride - totalConstruction - totalLabour - totalProfit - actualStockCost - actualCartage) + savings;
            this.funds = totalFunds += amountToBalance;
            this.construction = totalConstruction;
            this.save();
            if (showBox)
            {
                MessageBox.Show("Done");
            }
            this.btn_save.Enabled = true;
            // balancedTo is read back from the cached order after save(). It sums
            // balanced_to_new_job_price over every stock_type 1 line in that cache, fu lines
            // included, and is 0 if the order is not cached.
            OrderWrapper orderWrapper = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[this.order.id];
            double balancedTo = 0;
            if (orderWrapper != null)
            {
                foreach (JobsWrapper jobsWrapper in orderWrapper.Jobs.Values)
                {
                    Jobs job = jobsWrapper.job;
                    if (job.stock_type == 1)
                    {
                        balancedTo += job.balanced_to_new_job_price;
                    }
                }
            }
            this.tbBalancedTo.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(balancedTo.ToString());
            // A non-positive profit or commission total opens the error dialog whatever showBox
            // says, and adds a timestamped note with the logged-in employee's name to the comments
            // box.
            if (totalProfit <= 0 || totalComm <= 0)
            {
                Error error = new Error();
                error.ShowDialog();
                this.tb_comments.Text = string.Concat(new string[] { this.tb_comments.Text, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), " - (", AllafenCache.getCache().employee.employee_name, " ) :  ERROR ON MINUS OR 0 VALUE DISPLAYED \n" });
            }
            // Rep metres are worked out last, after the totals, labels and save above are
            // complete.
            this.workOutRepMetres();
        }
    }
}
