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
        /// Balances the order: drops removed job lines, totals stock and cartage costs, moves
        /// discount tiers on residential stock lines until the sale price is met, then splits
        /// whatever is left over between commission, override and profit. When showBox is false,
        /// only the final error dialog can still appear, because every other message box is gated
        /// on it or on missing order stock.
        /// </summary>
        public void dothebalance(bool showBox)
        {
            // An order is treated as complete only when all four payment flags equal 1. In that
            // case nothing is recalculated or saved.
            if (this.order.sales_rep_invoiced == 1 && this.order.override_paid == 1 && this.order.petrol_paid == 1 && this.order.builder_invoiced == 1) {
                MessageBox.Show("Order has been completed");
                return;
            }
            // Saved orders with new_order equal to 0 go through OldBalanceButton, except in the
            // JHB region. An unsaved order (id 0) always falls through to this balance.
            if (this.order.new_order == 0 && AllafenCache.getCache().AllafenWrapper.glob.region != "JHB" && this.order.id > 0)
            {
                OldBalanceButton();
                return;
            }

            this.timer1.Stop();
            
            // tb holds the checkbox state from before balancing. It is not read again in the
            // method.
            bool tb = this.cbApproveExtraPercent.Checked;
            this.cbApproveExtraPercent.Enabled = true;
            this.btnbalance.BackColor = Color.Transparent;
            double tc = 0;
            // tc is the value sold on lines with fu equal to 1. Those lines are kept out of the
            // comparison below.
            foreach(Jobs td in this.jobs)
            {
                if(td.fu == 1)
                {
                    tc += td.actual_sold_at;
                }
            }
            if(Convert.ToDouble(this.lblContractPrice.Text) <  (Convert.ToDouble(this.tb_ovTotalIncl.Text) - tc))
            {                
                if (showBox)
                {
                    MessageBox.Show("Attempting to balance");
                }
            }

            // Removed jobs can only be soft-deleted once the order exists. Each removed job's live
            // Order_Stock rows are stamped deleted too, and the job is evicted from both caches so
            // that later lookups do not count it.
            if (this.order.id > 0)
            {
                foreach (Jobs te in this.jobsToRemove)
                {
                    Jobs tf = te;
                    tf.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    AllafenCache.getCache().connect.save(te);
                    foreach (Order_Stock th in AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + te.id + " AND deleted = 'no'"))
                    {
                        Order_Stock ti = th;
                        ti.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        AllafenCache cacheInstance = AllafenCache.getCache();
                        cacheInstance.connect.save(th);
                    }
                    AllafenWrapper AllafenWrapper = AllafenCache.getCache().AllafenWrapper;
                    AllafenWrapper.Jobs.Remove(te.id);
                    OrderWrapper cachedOrderWrapper = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[this.order.id];
                    if(cachedOrderWrapper != null)
                        cachedOrderWrapper.Jobs.Remove(te.id);
                }
            }
            this.btnInvoiceBuilder.Enabled = true;
            this.lblPavingTotal.Text = this.tb_ovM2SoldAt.Text;
            this.lblExtraTotal.Text = this.tb_ovExtraR.Text;
            this.btnInvoiceSalesRep.Enabled = true;
            this.btnPayOverride.Enabled = true;
            // These are running totals over the non-fu lines. p is commission, s is funds, x is
            // override, y is construction, @as is labour and bs is profit. by and fu hold
            // stock-order price and quantity for stock_type 1. cl and @do are actual cartage and
            // stock cost taken from Order_Stock. g is the cost to charge against the fu, including
            // VAT.
            double g = 0, p = 0, s = 0, x = 0, y = 0, @as = 0, bs = 0, by = 0, cl = 0, @do = 0, fu = 0;
            int id = 0;
            // @if is the budgeted brick cost and @in is the budgeted cartage, both taken from the
            // job lines.
            double @if = 0, @in = 0;
            ArrayList @is = new ArrayList();
            // OrderStock is built only for saved orders, before Order_Stock is read below. This
            // lets that query see the current stock setup.
            if (this.order.id > 0)
            {
                new OrderStock(this, this.jobs, this.order);
            }


            foreach(Jobs item2 in this.jobs)
            {
                // A price snapshot (stock_as_is) is stored once per saved job. The Count check
                // stops a second snapshot being written on a later balance.
                if (item2.id > 0) {
                    StockWrapper stockWrapper2 = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[item2.stock];
                    if (stockWrapper2 != null && AllafenCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + item2.id).Count == 0)
                    {
                        stock_as_is stock_as_is = AllafenCache.getCache().AllafenWrapper.returnstockasis(stockWrapper2.stock);
                        stock_as_is.job_id = item2.id;
                        AllafenCache.getCache().connect.save(stock_as_is);
                    }
                }
                if (item2.fu == 0) {
                    // On a saved order, new lines are saved first so that they get an id. Later
                    // per-job saves and lookups depend on that id.
                    if (this.order.id > 0 && item2.id == 0)
                    {
                        Jobs jobs = (Jobs)AllafenCache.getCache().connect.save(item2);
                        jobs.order = this.order.id;
                        jobs.deleted = "no";
                        item2.id = jobs.id;
                    }
                    @in += item2.rands_cartage;
                    p += item2.rands_commission;
                    s += item2.rands_funds;
                    x += item2.rands_override;
                    y += item2.rands_construction;
                    @as += item2.rands_labour;
                    bs += item2.rands_profit;
                    if(item2.stock_type == 1)
                    {
                        fu += item2.quantity;
                        by += item2.stock_to_order_price;
                        id++;
                        item2.balanced_to_percent = (int)item2.discount;
                    }
                    // Unsaved lines, and lines saved since the order was cached (no snapshot there
                    // yet), are priced from the live stock record. Other saved lines are priced
                    // from their snapshot, so a later stock price change does not alter an
                    // existing order. profit_only stock adds no brick cost.
                    if(item2.id == 0 || this.orderWrapperPreCached.stock[item2.id] == null)
                    {
                        StockWrapper stockWrapper2 = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[item2.stock];
                        if(stockWrapper2 != null && stockWrapper2.stock.profit_only == 0)
                        {
                            @if += stockWrapper2.stock.rands_brick * (item2.quantity + item2.wastage_quantity);
                        }
                    }
                    else
                    {
                        stock_as_is stock_as_is = (stock_as_is)this.orderWrapperPreCached.stock[item2.id];
                        if (stock_as_is != null && stock_as_is.profit_only == 0)
                        {
                            @if += stock_as_is.rands_brick * (item2.quantity + item2.wastage_quantity);
                        }
                    }
                } 
                else 
                {
                    // Lines with fu equal to 1 are collected so that their Order_Stock rows can be
                    // charged to the fu rather than to cost.
                    @is.Add(item2);
                }
            }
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
                foreach (Order_Stock item3 in orderStocks)
                {
                    // Rows flagged remove_from_stock_to_order are left out of every total.
                    if (item3.remove_from_stock_to_order == 0)
                    {
                        bool flag = true;
                        foreach (Jobs item4 in @is)
                        {
                            if (item4.id == item3.job_id)
                            {
                                flag = false;
                            }
                        }
                        if (flag)
                        {
                            int num = 0;
                            StockWrapper stockWrapper2 = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[item3.stock_id];
                            // A row counts as rubble if either the row or its stock record says
                            // so.
                            if (stockWrapper2 != null && stockWrapper2.stock.rubble == 1)
                            {
                                num = 1;
                            }
                            if (item3.is_rubble == 0 && num == 0)
                            {
                                @do += item3.price;
                                cl += item3.cartage;
                            }
                            else
                            {
                                double num2 = item3.rubble_order;
                                // When rubble_order is more than quantity, cartage is scaled by
                                // quantity/rubble_order. A per-unit cost plus VAT is also charged
                                // to the fu through g. Example: cartage 1000, rubble_order 10,
                                // quantity 4 gives cl += 400. A quantity of 0 divides by zero
                                // here.
                                if (num2 - item3.quantity > 0)
                                {
                                    @do += item3.price;
                                    cl += item3.cartage / num2 * item3.quantity;
                                    g += (item3.cartage + item3.price) / item3.quantity;
                                    double num3 = (item3.cartage + item3.price) / item3.quantity / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(this.order);
                                    num3 = (double)Math.Round((decimal)num3, 2, MidpointRounding.AwayFromZero);
                                    g += num3;
                                }
                                else
                                {
                                    // Otherwise price and cartage are reduced to the rubble_order
                                    // share. Example: price 900, quantity 9, rubble_order 6 gives
                                    // 900 − 100×3 = 600.
                                    @do += item3.price - (item3.price / item3.quantity) * (item3.quantity - num2);
                                    cl += item3.cartage - (item3.cartage / item3.quantity) * (item3.quantity - num2);
                                }
                            }
                        }
                        else
                        {
                            // Stock belonging to an fu line is charged to g at cost plus VAT. The
                            // VAT is rounded to cents, away from zero.
                            g += item3.cartage + item3.price;
                            double num4 = (item3.price + item3.cartage) / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(this.order);
                            num4 = (double)Math.Round((decimal)num4, 2, MidpointRounding.AwayFromZero);
                            g += num4;
                        }
                    }
                }
            }
            // num5 is the saving on cartage and num6 is the saving on stock (budget minus actual).
            // A positive saving is booked as profit, and the actual cost is raised back to the
            // budget so the difference is not counted twice.
            double num5 = @in - cl;
            double num6 = @if - @do;
            // An unsaved order has no Order_Stock rows, so actual costs are set equal to the
            // budget and there is no saving. The sale price comes from the label.
            if (this.order.id == 0)
            {
                num6 = 0;
                @do = @if;
                this.order.sale_price = Convert.ToDouble(this.lblDSalePrice.Text);
                num5 = 0;
                cl = @in;
            }
            double num7 = 0;
            if (num5 > 0)
            {
                cl = @in;
                this.order.cartage_profit = num5;
                num7 = num5;
                bs += num5;
            }
            else
            {
                num5 = 0;
            }
            if (num6 > 0)
            {
                @do = @if;
                num7 += num6;
                bs += num6;
            }
            else
            {
                num6 = 0;
            }
            if (@do == 0 && this.order.id == 0)
            {
                this.order.sale_price = Convert.ToDouble(this.lblDSalePrice.Text);
            }
            // num8 is what is left of the sale price after every cost and share. num7 adds back
            // the savings, because bs already contains them. A num8 of zero or more means the sale is at or
            // over the costed price, and discounts are reduced. A negative num8 means discounts
            // are increased.
            double num8 = ((double)this.order.sale_price - p - s - x - y - @as - bs - @do - cl) + num7;
            if (num8 >= 0)
            {
                // This first pass only checks whether any discounted stock line exists. When none
                // does, the shares are reset to budget. The loop below does the same reset for
                // every line anyway.
                ArrayList arrayList = new ArrayList();
                foreach (Jobs item in this.jobs)
                {
                    if (item.stock_type == 1 && item.discount > 0 && item.fu == 0)
                    {
                        arrayList.Add(item);
                        break;
                    }
                }
                if (arrayList.Count == 0)
                {
                    foreach (Jobs item32 in this.jobs)
                    {
                        item32.actual_comm = item32.rands_commission;
                        item32.actual_override = item32.rands_override;
                        item32.actual_profit = item32.rands_profit;
                    }
                }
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
                        // Discount 5/10/15 maps to tier index 0/1/2. Any other discount value
                        // leaves the index at 0.
                        int num9 = 0;
                        if (item.balanced_to_percent > 0)
                        {
                            if (item.balanced_to_percent == 5)
                            {
                                num9 = 0;
                            }
                            else if (item.balanced_to_percent == 10)
                            {
                                num9 = 1;
                            }
                            else if (item.balanced_to_percent == 15)
                            {
                                num9 = 2;
                            }
                            StockWrapper stockWrapper2 = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[item.stock];
                            stock_as_is stock_as_is = null;
                            if (this.orderWrapperPreCached != null)
                            {
                                stock_as_is = (stock_as_is)this.orderWrapperPreCached.stock[item.id];
                            }
                            // Only residential stock is re-tiered when the price is over. Row 1 of
                            // the price grid holds the residential tiers, column 1 is the unit
                            // price, and columns 8, 9 and 10 are the commission, override and
                            // profit per unit.
                            if (stockWrapper2 != null && this.cb_street_type.Text == "Residential")
                            {
                                ArrayList arrayList2 = new ArrayList();
                                if (stock_as_is == null)
                                {
                                    arrayList2 = this.priceCalculator.returnObjectsToGridForStock(stockWrapper2.stock);
                                }
                                else
                                {
                                    arrayList2 = this.priceCalculator.returnObjectsToGridForStockOrderWindow(stock_as_is);
                                }
                                ArrayList arrayList3 = (ArrayList)arrayList2[1];
                                decimal num10 = default(decimal);
                                // The walk goes from the current tier down toward 0. A tier is
                                // taken only if its price × quantity still fits within the line
                                // price plus the remaining surplus, and the surplus shrinks by the
                                // price rise.
                                for (int num11 = num9; num11 > -1; num11--)
                                {
                                    string[] array = (string[])arrayList3[num11];
                                    double num12 = Convert.ToDouble(array[1]) * item.quantity;
                                    if (num12 <= (double)(item.balanced_to_new_job_price + num8))
                                    {
                                        // If the tier reached has the same label as the current
                                        // discount, there is nothing to change and the walk stops.
                                        if (((int)item.discount == 5 && array[0] == "5%") || ((int)item.discount == 10 && array[0] == "10%") || ((int)item.discount == 15 && array[0] == "15%"))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            num10 = (decimal)num12 - (decimal)item.balanced_to_new_job_price;
                                            item.balanced_to_new_job_price = num12;
                                            item.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array[10]) * item.quantity).ToString()));
                                            item.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array[8]) * item.quantity).ToString()));
                                            item.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array[9]) * item.quantity).ToString()));
                                            // Tier 0 ends the walk and sets balanced_to_percent to
                                            // 0. The saves happen only on the branches that do not
                                            // break.
                                            if (num11 == 0)
                                            {
                                                num8 -= (double)num10;
                                                item.balanced_to_percent = 0;
                                                break;
                                            }
                                            else if (num11 == 1)
                                            {
                                                num8 -= (double)num10;
                                                item.balanced_to_percent = 5;
                                            }
                                            else if (num11 == 2)
                                            {
                                                num8 -= (double)num10;
                                                item.balanced_to_percent = 10;
                                                num9 = num11;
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
            } else if (num8 < 0) {
                ArrayList arrayList4 = new ArrayList();
                foreach (Jobs item in this.jobs)
                {
                    // The deficit is handled for lines with stock_type 1 and a discount below 15,
                    // which still have room to discount further.
                    if ((item.stock_type == 1 && item.fu == 0 && item.discount < 15) && item.fu == 0)
                    {
                        arrayList4.Add(item);
                        break;
                    }
                }
                if (arrayList4.Count == 0)
                {
                    foreach (Jobs item38 in this.jobs)
                    {
                        item38.actual_comm = item38.rands_commission;
                        item38.actual_override = item38.rands_override;
                        item38.actual_profit = item38.rands_profit;
                    }
                }
                foreach (Jobs item5 in this.jobs)
                {
                    item5.actual_comm = item5.rands_commission;
                    item5.actual_override = item5.rands_override;
                    item5.actual_profit = item5.rands_profit;
                    item5.balanced_to_percent = (int)item5.discount;
                    item5.balanced_to_new_job_price = item5.total_price;
                    if (item5.stock_type == 1 && item5.fu == 0)
                    {
                        // Discount 0/5/10 maps to a starting tier of 1/2/3. Tier 3 is the deepest,
                        // at 15%.
                        int num17 = 0;
                        if (item5.balanced_to_percent < 15)
                        {
                            if (item5.balanced_to_percent == 0)
                            {
                                num17 = 1;
                            }
                            else if (item5.balanced_to_percent == 5)
                            {
                                num17 = 2;
                            }
                            else if (item5.balanced_to_percent == 10)
                            {
                                num17 = 3;
                            }
                            StockWrapper stockWrapper3 = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[item5.stock];
                            stock_as_is stock_as_is2 = null;
                            if (this.orderWrapperPreCached != null)
                            {
                                stock_as_is2 = (stock_as_is)this.orderWrapperPreCached.stock[item5.id];
                            }
                            if (stockWrapper3 != null)
                            {
                                if (this.cb_street_type.Text == "Residential")
                                {
                                    ArrayList arrayList3 = new ArrayList();
                                    if (stock_as_is2 == null)
                                    {
                                        arrayList3 = this.priceCalculator.returnObjectsToGridForStock(stockWrapper3.stock);
                                    }
                                    else
                                    {
                                        arrayList3 = this.priceCalculator.returnObjectsToGridForStockOrderWindow(stock_as_is2);
                                    }
                                    ArrayList arrayList5 = (ArrayList)arrayList3[1];
                                    decimal num18 = default(decimal);
                                    // The walk moves up the tiers while a deficit remains. num18
                                    // is the line's price change against actual_sold_at so far;
                                    // the change taken off num8 before is put back, and the new
                                    // one is taken off, so each change counts once.
                                    for (int num19 = num17; num19 < 4; num19++)
                                    {
                                        string[] array2 = (string[])arrayList5[num19];
                                        double num20 = Convert.ToDouble(array2[1]) * item5.quantity;
                                        if (num20 <= (double)(item5.balanced_to_new_job_price + num8) && num8<0)
                                        {
                                            num8 += (double)num18;
                                            num18 = (decimal)num20 - (decimal)item5.actual_sold_at;
                                            item5.balanced_to_new_job_price = num20;
                                            item5.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array2[10]) * item5.quantity).ToString()));
                                            item5.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array2[8]) * item5.quantity).ToString()));
                                            item5.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array2[9]) * item5.quantity).ToString()));
                                            if (num19 == 1)
                                            {
                                                num8 -= (double)num18;
                                                item5.balanced_to_percent = 5;
                                            }
                                            else if (num19 == 2)
                                            {
                                                num8 -= (double)num18;
                                                item5.balanced_to_percent = 10;
                                            }
                                            else if (num19 == 3)
                                            {
                                                num8 -= (double)num18;
                                                item5.balanced_to_percent = 15;
                                            }
                                            if (item5.id > 0)
                                                AllafenCache.getCache().connect.save(item5);
                                        }
                                        else if (num19 == 3 && num8 < 0 && num19 == 3)
                                        {
                                            item5.balanced_to_new_job_price = num20;
                                            item5.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array2[10]) * item5.quantity).ToString()));
                                            item5.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array2[8]) * item5.quantity).ToString()));
                                            item5.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array2[9]) * item5.quantity).ToString()));
                                            num8 += (double)num18;
                                            num18 = (decimal)num20 - (decimal)item5.actual_sold_at;
                                            num8 -= (double)num18;
                                            item5.balanced_to_percent = 15;
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-residential lines are reset to tier 0 of grid row 0.
                                    // num22 stays 0, so num8 is unchanged here.
                                    ArrayList arrayList9 = new ArrayList();
                                    if (stock_as_is2 == null)
                                    {
                                        arrayList9 = this.priceCalculator.returnObjectsToGridForStock(stockWrapper3.stock);
                                    }
                                    else
                                    {
                                        arrayList9 = this.priceCalculator.returnObjectsToGridForStockOrderWindow(stock_as_is2);
                                    }
                                    ArrayList arrayList10 = (ArrayList)arrayList9[0];
                                    decimal num22 = default(decimal);
                                    for (int num23 = 0; num23 < 1; num23++)
                                    {
                                        string[] array3 = (string[])arrayList10[num23];
                                        double num24 = Convert.ToDouble(array3[1]) * item5.quantity;
                                        item5.balanced_to_new_job_price = num24;
                                        item5.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array3[10]) * item5.quantity).ToString()));
                                        item5.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array3[8]) * item5.quantity).ToString()));
                                        item5.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(array3[9]) * item5.quantity).ToString()));
                                        num8 -= (double)num22;
                                        item5.balanced_to_percent = 0;
                                        if (item5.id > 0) 
                                            AllafenCache.getCache().connect.save(item5);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            // The totals are rebuilt from the actual_* values set by the tier walk. The savings
            // are then added back to profit before the remainder is worked out again.
            p = 0;
            s = 0;
            x = 0;
            y = 0;
            @as = 0;
            bs = 0;
            double num25 = 0;
            double num26 = 0;
            double num27 = 0;
            double num28 = 0;
            double num29 = 0;
            foreach (Jobs item in this.jobs)
            {
                if (item.fu == 0)
                {
                    p += item.actual_comm;
                    s += item.rands_funds;
                    x += item.actual_override;
                    y += item.rands_construction;
                    @as += item.rands_labour;
                    bs += item.actual_profit;
                    if (item.stock_type == 1)
                    {
                        num26 += item.actual_sold_at;
                        num28 += item.actual_comm;
                        num25 += item.total_price;
                        num27 += item.stock_to_order_price * item.quantity;
                    }
                    else
                    {
                        num29 += item.actual_comm;
                    }
                }
            }
            num8 = 0;
            bs += num5 + num6;
            num8 = ((double)this.order.sale_price - p - s - x - y - @as - bs - @do - cl) + num7;
            bool flag2 = true;
            foreach (Jobs item in this.jobs)
            {
                if (item.balanced_to_percent > 0 && item.fu == 0)
                {
                    flag2 = false;
                    break;
                }
            }
            // The leftover is split in halves into commission and profit only when no line kept a
            // discount and the street type is not Commercial. Otherwise it is split in thirds.
            if(this.order.street_type == "Commercial")
            {
                flag2 = false;
            }
            if (flag2)
            {
                p += Math.Floor(num8 / 2);
                bs += Math.Floor(num8 / 2);
                this.lblOverQuote.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(Math.Floor(num8 / 2).ToString());
                this.lblExtraPercent.Text = "0";
            }
            else
            {
                this.lblOverQuote.Text = "0.00";
                this.lblExtraPercent.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Math.Floor(num8 / 3)).ToString());
                // A deficit that is still there forces the three-way split, so the loss comes out
                // of commission, override and profit. The checkbox is locked to make that split
                // apply.
                if (num8 < 0)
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
                    p += Math.Floor(num8 / 3);
                    x += Math.Floor(num8 / 3);
                    bs += Math.Floor(num8 / 3);
                }else{
                    // Without approval, the whole leftover goes to profit.
                    bs += Math.Floor(num8);
                }

            }
            double num30 = 0;
            if (this.cbManualFU.Checked)
            {
                this.order.manual_fu = 1;
            }
            // The fu amount is normally the labour on fu lines plus g. If manual fu is set and the
            // box is still ticked, the stored fu_amount is used instead. The fu amount is taken
            // out of commission.
            if (this.order.manual_fu == 0 || (this.order.manual_fu == 1 && this.cbManualFU.Checked == false))
            {
                foreach (Jobs item in this.jobs)
                {
                    if (item.fu == 1)
                    {
                        num30 += item.rands_labour;
                    }
                }
                num30 += g;
            }
            else
            {
                num30 = this.order.fu_amount;
            }
            p -= num30;
            this.lblFu.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(num30.ToString());
            this.lblPavingComm.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(num28.ToString());
            this.lblExtraComm.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(num29.ToString());
            this.lblTotalProfit.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(bs.ToString());
            this.lblTotalComm.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(p.ToString());
            this.lblTotalOverride.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(x.ToString());
            this.LblTotalConstruction.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(y.ToString());
            this.lblActualMetres.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(fu.ToString());
            // Discount given is shown as the percentage difference between stock-order value and
            // total price. A zero num25 gives an infinity or NaN result.
            num27 = (num27 - num25) / num25 * 100;
            double num31 = bs / AllafenCache.getCache().AllafenWrapper.profit.residential_percent_zero;
            double num32 = num31 - fu;
            this.lblSalvageMetres.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(num31.ToString());
            this.lblDifference.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(num32.ToString());
            this.lblDiscountGiven.Text = Math.Round(num27, 2).ToString();
            // Any remainder left after the final split goes into funds, so that the shares add up
            // to the sale price.
            num8 = ((double)this.order.sale_price - p - s - x - y - @as - bs - @do - cl) + num7;
            this.funds = s += num8;
            this.construction = y;
            this.save();
            if (showBox)
            {
                MessageBox.Show("Done");
            }
            this.btn_save.Enabled = true;
            // The balanced-to total is read from the cached order wrapper after save. It covers
            // all of that wrapper's stock lines, with no fu filter.
            OrderWrapper orderWrapper = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[this.order.id];
            double num33 = 0;
            if (orderWrapper != null)
            {
                foreach (JobsWrapper jobsWrapper in orderWrapper.Jobs.Values)
                {
                    Jobs job = jobsWrapper.job;
                    if (job.stock_type == 1)
                    {
                        num33 += job.balanced_to_new_job_price;
                    }
                }
            }
            this.tbBalancedTo.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(num33.ToString());
            // Zero or negative profit or commission shows the error dialog and appends a
            // timestamped note, signed with the current employee's name, to the comments.
            if (bs <= 0 || p <= 0)
            {
                Error error = new Error();
                error.ShowDialog();
                RichTextBox richTextBox = this.tb_comments;
                RichTextBox tb_comments = richTextBox;
                string[] obj = new string[] { richTextBox.Text, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), " - (", AllafenCache.getCache().employee.employee_name, " ) :  ERROR ON MINUS OR 0 VALUE DISPLAYED \n" };
                tb_comments.Text = string.Concat(obj);
            }
            this.workOutRepMetres();
        }
    }
}
