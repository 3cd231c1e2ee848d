/*
 * Balances a paving order by comparing its sale price with its jobs' estimated costs and the stock
 * ordered for it, then splits what is left between commission, override, profit and funds, and
 * shows the results on the form. OldBalanceButton does the full run. It deletes jobs queued by
 * btnRemove_Click, saves new jobs, totals costs, and walks each residential paving job along its
 * stock's price rows to close the gap. Then it saves and fills the labels. BalanceStock and
 * workOutRepMetres work only from label text and the shared jobs list. The grid handlers set
 * jobSelected for btnRemove_Click, and btn_order_stock_Click needs a saved order before its dialog
 * opens.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Allafen.Objects;
using Allafen.Cache;

namespace Allafen.Orders
{
	public partial class OrderWindow : Form
	{
		/// <summary>
		/// Jobs with fu == 1 stay out of the cost totals and the discount walks. Their labour, and
		/// their stock-to-order rows with VAT, are taken off commission near the end.
		/// </summary>
		private void OldBalanceButton()
		{            
			
			timer1.Stop();
			bool approvedBefore = cbApproveExtraPercent.Checked;
			// The checkbox is enabled again on every run. A lock set by an earlier negative
			// balance therefore lasts only until the next balance.
			cbApproveExtraPercent.Enabled = true;
			btnbalance.BackColor = Color.Transparent;
			double extraTotal = 0d;

            // extraTotal holds the sold price of the fu jobs. It is taken off the VAT-inclusive
            // total, so the warning below compares the contract price with the other jobs only.
            foreach (Jobs job in jobs) {
                if (job.fu == 1) {
                    extraTotal += job.actual_sold_at;
                }
			}
			if (Convert.ToDouble(lblContractPrice.Text) < ((Convert.ToDouble(tb_ovTotalIncl.Text)) - extraTotal))
			{
				// The message is a warning only; the balance goes on either way.
				MessageBox.Show("Contract price is less than Stock to be ordered. Attempting to balance");
			}
			if (order.id > 0)
			{
                DateTime aDate;
                // Queued jobs are written only for a saved order. Each gets a timestamp in
                // deleted, as do all its live Order_Stock rows, and it is dropped from the cache's
                // job table and from the cached order's job list.
                foreach (Jobs removeJob in jobsToRemove){
                    removeJob.deleted = (aDate = DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                    AllafenCache.getCache().connect.save(removeJob);
                    foreach (Order_Stock o_s in AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + removeJob.id + " AND deleted = \'no\'"))
                    {
                        o_s.deleted = (aDate = DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
                        AllafenCache.getCache().connect.save(o_s);
                    }
                    AllafenCache.getCache().AllafenWrapper.Jobs.Remove(removeJob.id);
                    OrderWrapper orderLoop = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[order.id];
                    if (orderLoop != null){
                        orderLoop.Jobs.Remove(removeJob.id);
                    }
                }
			}

            
			btnInvoiceBuilder.Enabled = true;
			lblPavingTotal.Text = tb_ovM2SoldAt.Text;
			lblExtraTotal.Text = tb_ovExtraR.Text;
			btnInvoiceSalesRep.Enabled = true;
			btnPayOverride.Enabled = true;



			// These are running totals of the jobs' estimated rand figures. After the walks, the
			// same variables are reset and summed again from the actual_ figures.
			double repComm = 0d;
			double fundsTotal = 0d;
			double override_var = 0d;
			double constructionCost = 0d;
			double labour = 0d;
			double profit = 0d;
			double totalstockprice = 0d;

			double totalStockToOrderPrice = 0d;
            
			int countstock = 0;
			double extraBrickCost = 0;
			
			// actualSQmetres sums the paving quantities. It is shown in lblActualMetres and later
			// taken from salvageMtr.
			double actualSQmetres = 0d;

			// totalcodprice and codprice collect the cost and cartage of the stock-to-order rows,
			// and codcartage the cartage estimated on the jobs. The gaps between estimate and
			// order become the brick and cartage margins.
			double totalcodprice = 0d;
			double codprice = 0d;
			double codcartage = 0d;
			// These are jobs with fu != 0. Their stock rows are costed apart, into
			// totalstockprice.
			ArrayList jobsToNotWorkOut = new ArrayList();

            foreach (Jobs job in jobs) {
				if (job.fu == 0)
				{
					StockWrapper sw;
					if (order.id > 0)
					{
						// A new job on a saved order is saved here so that it gets an id. The id
						// is copied back onto the object in jobs, because the stock_as_is and
						// Order_Stock lookups below match on job id.
						if (job.id == 0)
						{                   //SAVE NEW STOCK
							Jobs j = (Jobs)AllafenCache.getCache().connect.save(job);
							j.order = order.id;
							j.deleted = "no";
							job.id = j.id;
						}
					}


					
					codcartage += job.rands_cartage;
					repComm  += job.rands_commission;
					fundsTotal += job.rands_funds;
					override_var += job.rands_override;
					constructionCost += job.rands_construction;
					labour += job.rands_labour;
					profit += job.rands_profit;
					// Only stock_type 1 jobs count as paving. Their quantity goes into square
					// metres, and their balanced percent starts at their own discount, cut to an
					// int.
					if(job.stock_type == 1)
					{
						actualSQmetres += job.quantity;
						totalStockToOrderPrice += (job.stock_to_order_price);
						countstock ++;
						job.balanced_to_percent = (int)job.discount;
					}

					// The brick cost of the cached stock covers quantity plus wastage. For
					// example, 40 per unit with 100 plus 5 wastage gives 4200. A stock missing
					// from the cache adds nothing.
					sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[job.stock];
					if(sw != null)
					{
						extraBrickCost += sw.stock.rands_brick * (job.quantity + job.wastage_quantity);
					}
				}
				else
				{
					jobsToNotWorkOut.Add(job);
				}

				// Every stored job, fu or not, gets a stock_as_is row built from its stock. The
				// count check keeps this to one row per job, however often the balance runs.
				// workOutRepMetres reads residential_percent_zero from this row.
				if (job.id > 0)
				{
					StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[job.stock];
					if (sw != null)
					{

						if(AllafenCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = " + job.id).Count == 0)
						{
							stock_as_is asis = AllafenCache.getCache().AllafenWrapper.returnstockasis(sw.stock);
                                
							asis.job_id = job.id;
							AllafenCache.getCache().connect.save(asis);
						}
					}
				}



			}

			// Only live rows of this order are read. For an unsaved order the query matches
			// order_id = 0.
			ArrayList orderStock = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = \'no\' AND order_id = " + order.id);


			// With no rows, the ordered stock counts as zero cost. The message warns, but the
			// balance still runs and saves.
			if(orderStock.Count == 0)
			{
				if(order.id > 0)
				{
					MessageBox.Show( "Please setup Stock to Order to balance correct");
				}
				else
				{
					MessageBox.Show("Please setup Stock to Order after save to balance correct\n******Figures will show higher because Order has not been saved******");
				}
			}
			else
			{
                foreach (Order_Stock o_s in orderStock){
					// Rows flagged remove_from_stock_to_order are skipped entirely.
					if (o_s.remove_from_stock_to_order == 0)
					{
						// fit goes false when the row belongs to an fu job. Such rows go into
						// totalstockprice with VAT instead of into the cost totals.
						bool fit = true;
						foreach (Jobs j in jobsToNotWorkOut)
						{
							if (j.id == o_s.job_id)
							{
								fit = false;
							}
						}
						if(fit)
						{
							StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[o_s.stock_id];
							int is_rubble_order = 0;
							if(sw != null)
							{
								if(sw.stock.rubble == 1)
								{
									is_rubble_order = 1;
								}
							}

							// A row counts as rubble when either the row is flagged or its cached
							// stock is.
							if(o_s.is_rubble == 0 && is_rubble_order == 0)
							{
								totalcodprice += o_s.price;
								codprice += o_s.cartage;
							}
							else
							{
								// this is rubble so work out rubble footprint
								double ordered_rubble = o_s.rubble_order;
								// When more rubble was ordered than the row's quantity, the full
								// price stays a cost and cartage is cut to the row's share. For
								// example, cartage 300, rubble_order 30 and quantity 10 give 100.
								// A per-unit price with VAT also goes to totalstockprice.
								if((ordered_rubble - o_s.quantity) > 0)
								{
									//Work out R/M
									// Rubble is more than ordered rubble so work out as is
									totalcodprice += o_s.price;
									codprice += o_s.cartage / ordered_rubble * o_s.quantity;
									totalstockprice += (o_s.cartage + o_s.price) / o_s.quantity;
									// VAT is price times the returnVAT figure over 100, rounded to
									// cents away from zero. For example, 1000 at 15 gives 150.00.
									double vat = (( o_s.cartage + o_s.price ) / o_s.quantity) / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(order);
									vat = (double)Math.Round((decimal)vat, 2, MidpointRounding.AwayFromZero);
									totalstockprice += vat;
								}
								else
								{
									// Otherwise price and cartage are cut to the ordered share.
									// For example, price 1000, quantity 10 and rubble_order 4 give
									// 1000 - 100 × 6 = 400.
									totalcodprice += o_s.price - (o_s.price / o_s.quantity) * (o_s.quantity - ordered_rubble);
									codprice += o_s.cartage - (o_s.cartage / o_s.quantity) * (o_s.quantity - ordered_rubble);
								}
							}
						}
						else
						{
							// Rows of fu jobs are charged in full: price plus cartage plus VAT,
							// into totalstockprice, which later comes off commission.
							totalstockprice += o_s.cartage + o_s.price;
							double vat = (o_s.price + o_s.cartage) / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(order);
							vat = (double)Math.Round((decimal)vat, 2, MidpointRounding.AwayFromZero);
							totalstockprice += vat;

						}
					}
				}
			}

			// A positive margin means the jobs estimated more than was ordered. For example, 500
			// of estimated cartage against 300 ordered gives a cartage margin of 200.
			double cartageMargin = codcartage - codprice;
			double brickMargin = extraBrickCost - totalcodprice;

			// For an unsaved order the job estimates replace the ordered figures, both margins are
			// zero, and the sale price is read from lblDSalePrice.
			if(order.id == 0)
			{                      
				brickMargin = 0d;
				totalcodprice = extraBrickCost;
				order.sale_price = Convert.ToDouble(lblDSalePrice.Text);
				cartageMargin = 0d;
				codprice = codcartage;
			}
			double comming = 0d;
			// With a positive margin the full estimate becomes the cost, the margin goes into
			// profit, and comming records it. In the example above, codprice becomes 500 and
			// profit gains 200, so codprice - comming still deducts the 300 actually ordered.
			if(cartageMargin > 0)
			{
				codprice = codcartage;
				order.cartage_profit = cartageMargin;
				comming = cartageMargin;
				profit += cartageMargin;
			}
			else
			{
				cartageMargin = 0d;
			}

			if (brickMargin > 0)
			{
				totalcodprice = extraBrickCost;
				comming += brickMargin;
				profit += brickMargin;

			}
			else
			{
				brickMargin = 0d;
			}
			

			if (totalcodprice == 0d && order.id == 0)
				order.sale_price = Convert.ToDouble(lblDSalePrice.Text);

			// This is what is left of the sale price after every cost. A positive value means the
			// jobs are priced under the sale price, a negative one over it. Taking comming off
			// codprice stops margins already in profit from being deducted twice.
			double amountToBalance = (order.sale_price - repComm - fundsTotal - override_var - constructionCost - labour - profit - totalcodprice - (codprice - comming));


			// If amount to balance is greater than 0 then decrease percentage
			if (amountToBalance > 0)
			{

				// Only the first matching job is collected, so the count only tells whether any
				// exists.
				ArrayList jobstoworkouton15Percent = new ArrayList();
                foreach (Jobs job in jobs) {
					if (job.stock_type == 1 && job.discount > 0d && job.fu == 0)
					{
						jobstoworkouton15Percent.Add(job);
						break;
					}
				}
				if(jobstoworkouton15Percent.Count == 0)
				{
                    foreach (Jobs job in jobs) {
						job.actual_comm = job.rands_commission;
						job.actual_override = job.rands_override;
						job.actual_profit = job.rands_profit;
					}
				}
                // Every job is reset to its estimated figures and current discount before any
                // walk. Repeated balances therefore start from the same point, not from the last
                // result.
                foreach (Jobs job in jobs) {
					job.actual_comm = job.rands_commission;
					job.actual_override = job.rands_override;
					job.actual_profit = job.rands_profit;
					job.balanced_to_percent = (int)job.discount;
					job.balanced_to_new_job_price = job.total_price;
					if (job.stock_type == 1 && job.fu == 0)
					{
						int textCount = 0;



						// Going by the percentages set below, rows 0 to 3 hold 0, 5, 10 and 15%.
						// textCount starts one step under the job's discount, and any discount
						// other than 5, 10 or 15 leaves it at 0.
						if(job.balanced_to_percent > 0)
						{
							if (job.balanced_to_percent == 5)
							{
								textCount = 0;
							}
							else if (job.balanced_to_percent == 10)
							{
								textCount = 1;
							}
							else if (job.balanced_to_percent == 15)
							{
								textCount = 2;
							}
						

							StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[job.stock];

							// The walk runs only when the stock is cached and the street type box
							// reads Residential. The box is read here, not order.street_type;
							// other jobs keep their estimated figures.
							if (sw != null && cb_street_type.Text == "Residential"){

								// The second element of the calculator's result is read as a list
								// of string rows. Going by use, cell 0 is a label, cell 1 a
								// per-unit price, and cells 8, 9 and 10 per-unit commission,
								// override and profit.
								ArrayList eObjects = (ArrayList)priceCalculator.returnObjectsToGridForStock(sw.stock)[1];

								decimal diff = 0m;

								// Example: quantity 10 at 10%, price 1000, surplus 150. Row 1 at
								// 105 gives 1050 ≤ 1150, so diff is 50, the job moves to 5% and
								// 100 remains. Row 0 at 110 gives 1100 ≤ 1150, so the job moves to
								// 0% and 50 remains.
								for (int i = textCount; i > -1; i--)
								{

									string[] priceString = (string[])eObjects[i];


									double calcPrice = Convert.ToDouble(priceString[1]);
									calcPrice = calcPrice * job.quantity;


									if (calcPrice <= (job.balanced_to_new_job_price + amountToBalance))
									{
										//if it is the same discount dont process
										if (((int)job.discount == 5 && priceString[0] == "5%") || ((int)job.discount == 10 && priceString[0] == "10%") || ((int)job.discount == 15 && priceString[0] == "15%"))
											break;

										diff = (decimal)calcPrice - (decimal)job.balanced_to_new_job_price;
										job.balanced_to_new_job_price = calcPrice;

										// Each actual figure is a per-unit cell times quantity. It
										// is passed through returnPriceInRands as a string and
										// parsed back.
										job.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[10]) * job.quantity).ToString()));

										job.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[8]) * job.quantity).ToString()));

										job.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[9]) * job.quantity).ToString()));






										// Reaching row 0 leaves the loop at once, ahead of the
										// save below.
										if (i == 0)
										{

											amountToBalance -= (double)diff;
											job.balanced_to_percent = 0;

											break;
										}
										else if (i == 1)
										{
											amountToBalance -= (double)diff;
											job.balanced_to_percent = 5;
										}
										else if (i == 2)
										{
											amountToBalance -= (double)diff;
											job.balanced_to_percent = 10;

											textCount = i;
										}

										// As in the deficit walk, only a stored job is saved: a new one keeps
										// its balanced figures until the order is saved.
										if (job.id > 0)
											AllafenCache.getCache().connect.save(job);
                                    }
								}



							}
						}
					}
				}
			}
			// If amount to balance is less than 0 then increase percentage
			else if(amountToBalance < 0 )
			{
				// This is the deficit case: jobs move toward larger discounts so that their price
				// falls.
				ArrayList jobstoworkouton15Percent = new ArrayList();
                foreach (Jobs job in jobs) {
					if (job.stock_type == 1 && job.fu == 0 && job.discount < 15 && job.fu == 0)
					{
						jobstoworkouton15Percent.Add(job);
						break;
					}
				}

				if (jobstoworkouton15Percent.Count == 0)
                {
                    foreach (Jobs job in jobs){ 
						job.actual_comm = job.rands_commission;
						job.actual_override = job.rands_override;
						job.actual_profit = job.rands_profit;
					}
				}
                foreach (Jobs job in jobs){
                 
					
					job.actual_comm = job.rands_commission;
					job.actual_override = job.rands_override;
					job.actual_profit = job.rands_profit;
					// The reset matches the surplus walk, so both directions start from the
					// estimated figures.
					job.balanced_to_percent = (int)job.discount;
					job.balanced_to_new_job_price = job.total_price;

					if (job.stock_type == 1 && job.fu == 0)
					{
						int textCount = 0;




						// Jobs already at 15% or more are not walked. textCount starts one step
						// above the current discount: 0 starts at row 1, 5 at row 2 and 10 at row
						// 3; any other value under 15 starts at row 0.
						if (job.balanced_to_percent < 15)
						{
							if (job.balanced_to_percent == 0)
							{
								textCount = 1;
							}
							else if (job.balanced_to_percent == 5)
							{
								textCount = 2;
							}
							else if (job.balanced_to_percent == 10)
							{
								textCount = 3;
							}


							StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[job.stock];

							if (sw != null && cb_street_type.Text == "Residential"){

								ArrayList eObjects = (ArrayList)priceCalculator.returnObjectsToGridForStock(sw.stock)[1];

								decimal diff = 0m;

								// Example: price 1000 at 0%, short 60. Row 1 gives 950 > 940, so
								// it is not taken. Row 2 gives 900 ≤ 940, so diff is -100, the
								// balance becomes 40 and the job moves to 10%. Row 3 then fits,
								// but the balance is no longer negative, so it is skipped.
								for (int i = textCount; i < 4; i++)
								{

									string[] priceString = (string[])eObjects[i];


									double calcPrice = Convert.ToDouble(priceString[1]);
									calcPrice = calcPrice * job.quantity;

									if (calcPrice <= (job.balanced_to_new_job_price + amountToBalance)) 
                                {
                                    // Once a step has closed the gap, amountToBalance is no longer
                                    // negative and later rows that fit change nothing.
                                    if (amountToBalance < 0)
                                    {
                                        // diff is the job's price change against actual_sold_at
                                        // so far; the change taken off amountToBalance before is
                                        // put back, and the new one is taken off, so each change
                                        // counts once.
                                        amountToBalance += (double)diff;
                                        diff = (decimal)calcPrice - (decimal)job.actual_sold_at;

                                        job.balanced_to_new_job_price = calcPrice;

                                        job.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[10]) * job.quantity).ToString()));

                                        job.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[8]) * job.quantity).ToString()));

                                        job.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[9]) * job.quantity).ToString()));


                                        if (i == 1)
                                        {
                                            amountToBalance -= (double)diff;
                                            job.balanced_to_percent = 5;
                                        }
                                        else if (i == 2)
                                        {
                                            amountToBalance -= (double)diff;
                                            job.balanced_to_percent = 10;
                                        }
                                        else if (i == 3)
                                        {
                                            amountToBalance -= (double)diff;
                                            job.balanced_to_percent = 15;
                                        }
                                        if (job.id > 0)
                                        {
                                            AllafenCache.getCache().connect.save(job);
                                        }
                                    }
                                }
                                else if (i == 3 && amountToBalance < 0 && i == 3) // failsafe write the job to 15%
								{
									// This branch is taken only when row 3 does not fit the gap
									// and money is still short. The 15% figures are written and
									// the change is counted as in a fit, but the job is not saved
									// here.
									job.balanced_to_new_job_price = calcPrice;

									job.actual_profit = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[10]) * job.quantity).ToString()));

									job.actual_comm = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[8]) * job.quantity).ToString()));

									job.actual_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[9]) * job.quantity).ToString()));


									amountToBalance += (double)diff;
									diff = (decimal)calcPrice - (decimal)job.actual_sold_at;
									amountToBalance -= (double)diff;
									job.balanced_to_percent = 15;
								}
								

							}
							}
						}
					}
				}
			}



			// The totals are rebuilt from the actual_ figures the walks set. Funds, construction
			// and labour stay as estimated.
			repComm = 0d;
			fundsTotal = 0d;
			override_var = 0d;
			constructionCost = 0d;
			labour = 0d;
			profit = 0d;
			double totalOSQ = 0d;
			double totalRandPrice = 0d;
			double totalP = 0d;
			double totalactualcommission = 0d;
			double totalactualcommissionextra = 0d;
            foreach (Jobs job in jobs){
				
                if (job.fu == 0)
                {
                    repComm += job.actual_comm;
                    fundsTotal += job.rands_funds;
                    override_var += job.actual_override;
                    constructionCost += job.rands_construction;
                    labour += job.rands_labour;
                    profit += job.actual_profit;
                    if(job.stock_type == 1)
					{
						totalOSQ += job.actual_sold_at;
						totalactualcommission += job.actual_comm;
						totalRandPrice += job.total_price;
						// totalP sums stock_to_order_price times quantity. It is set against
						// totalRandPrice for the discount shown below.
						totalP += (job.stock_to_order_price) * job.quantity;
					}
					else
					{
						totalactualcommissionextra += job.actual_comm;
					}

                }
			}

			amountToBalance = 0d;
			// The margins are added back because profit was rebuilt from actual_profit, which
			// leaves them out.
			profit += cartageMargin + brickMargin;
			amountToBalance = (order.sale_price - repComm - fundsTotal - override_var - constructionCost - labour - profit - totalcodprice - (codprice - comming));

			#region Construction Calcs


			// The order counts as complete only when no non-fu job still carries a discount and
			// the street type is not Commercial.
			bool complete = true;
            foreach (Jobs job in jobs){ 
				if (job.balanced_to_percent > 0 && job.fu == 0)
				{
					complete = false;
					break;
				}
			}

			if (order.street_type == "Commercial")
			{
				complete = false;
			}

			if(complete)
			{

				// The rest is halved, rounding down, between commission and profit. For example,
				// 301 gives 150 each, and -301 gives -151 each.
				repComm += Math.Floor(amountToBalance / 2);
				profit += Math.Floor(amountToBalance / 2);
				lblOverQuote.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(Math.Floor(amountToBalance / 2).ToString()));				
				lblExtraPercent.Text = "0";
			}
			else
			{
				lblOverQuote.Text = "0";
				// This shows a third even when the box is unchecked and the whole amount goes to
				// profit.
				lblExtraPercent.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(Math.Floor(amountToBalance / 3).ToString()));
				if(amountToBalance < 0)
				{
					/* Alert user and auto check extra percent */
					cbApproveExtraPercent.Checked = true;
					cbApproveExtraPercent.Enabled = false;
					MessageBox.Show("There is a negative value\nAll stock has been balanced to 15% discount\nDeductions will come out of\nProfit\nOverride\nCommission", "WARNING");
				}

				// When the box is checked, commission, override and profit each take a third,
				// rounding down. For example, -300 takes 100 off each.
				if (cbApproveExtraPercent.Checked)
				{
					// Add the money back into profit, override and commission
					repComm += Math.Floor(amountToBalance / 3);
					override_var += Math.Floor(amountToBalance / 3);
					profit += Math.Floor(amountToBalance / 3);
				}
				else
				{
					profit += Math.Floor(amountToBalance);				

				}
			}
			#endregion


			// The fu jobs' labour and totalstockprice are charged against commission.
			double totalFuPrice = 0d;
			foreach (Jobs job in jobs)
			{
				if(job.fu == 1)
				{
					totalFuPrice += job.rands_labour;
				}
			}

			totalFuPrice += totalstockprice;

			repComm = repComm - totalFuPrice;
			double salvageMtr = 0d;
			double difference = 0d;

			lblFu.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(totalFuPrice.ToString()));
			lblPavingComm.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(totalactualcommission.ToString()));
			lblExtraComm.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(totalactualcommissionextra.ToString()));
			lblTotalProfit.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(profit.ToString()));
			lblTotalComm.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(repComm.ToString()));
			lblTotalOverride.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(override_var.ToString()));
			LblTotalConstruction.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(constructionCost.ToString()));
			lblActualMetres.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(actualSQmetres.ToString()));
			// This gives the percent by which the stock-to-order value differs from the sold
			// paving price. For example, 900 against 1000 gives -10. A zero sold total gives NaN
			// or infinity here.
			totalP = (totalP - totalRandPrice) / totalRandPrice * 100;
			// Salvage metres are profit divided by the wrapper's residential_percent_zero. They
			// are compared with the metres actually sold.
			salvageMtr = profit / AllafenCache.getCache().AllafenWrapper.profit.residential_percent_zero;
			difference = salvageMtr - actualSQmetres;

			lblSalvageMetres.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(salvageMtr.ToString()));
			lblDifference.Text = (AllafenCache.getCache().AllafenWrapper.returnPriceInRands(difference.ToString()));
			lblDiscountGiven.Text = Math.Round(totalP, 2).ToString();


			// Whatever is left after every deduction, including the fu cost now in repComm, is
			// added to funds. funds plus the other totals then come to the sale price.
			amountToBalance = (order.sale_price - repComm - fundsTotal - override_var - constructionCost - labour - profit - totalcodprice - codprice);
			funds = fundsTotal + amountToBalance;
			construction = constructionCost;

			save();

			MessageBox.Show("Done");
			btn_save.Enabled = true;
			// Only jobs in the cached order wrapper count. With no wrapper, tbBalancedTo shows
			// zero.
			OrderWrapper orderWrapper = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[order.id];

			double totalbalanced = 0d;
            if (orderWrapper != null)
            {
                foreach (JobsWrapper jW in orderWrapper.Jobs.Values)
                {
                    if (jW.job.stock_type == 1)
                    {
                        totalbalanced += jW.job.balanced_to_new_job_price;
                    }
                }
            }
                tbBalancedTo.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands( totalbalanced.ToString());
			// A zero or negative profit or commission opens the error dialog and writes a
			// timestamped entry to the comments, with the stock last picked, if any.
			if(profit <= 0 || repComm <= 0)
			{
				Error error = new Error();
				error.ShowDialog();
				tb_comments.Text += "\n" +DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + AllafenCache.getCache().employee.employee_name + " ) :  ERROR ON MINUS OR 0 VALUE DISPLAYED " + (stockSelected != null ? stockSelected.stock_code : "") + "\n";
			}

		}
		/// <summary>
		/// This raises the price of discounted jobs while the paving total in lblPavingTotal is
		/// under lblDSalePrice. A zero or negative gap does nothing.
		/// </summary>
		public void BalanceStock()
		{
			double calc = Convert.ToDouble(this.lblDSalePrice.Text);

			double total_price = Convert.ToDouble(this.lblPavingTotal.Text);
			double amounttobalance = calc - total_price;
			if (amounttobalance > 0)
			{
				// Any job with a discount counts here, whatever its stock type or fu flag, unlike
				// the walks above.
				ArrayList jobstoworkouton15Percent = new ArrayList();
                foreach (Jobs job in jobs){
					if (job.discount > 0)
					{
						jobstoworkouton15Percent.Add(job);
					}
				}

				if (jobstoworkouton15Percent.Count == 0)
					return;

                foreach (Jobs job in jobs) {

					int textCount = 0;

					if (job.discount > 0)
					{
						if (job.discount == 5)
						{
							textCount = 0;
						}
						else if (job.discount == 10)
						{
							textCount = 1;
						}
						else if (job.discount == 15)
						{
							textCount = 2;
						}



						StockWrapper sw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[job.stock];

						// Unlike OldBalanceButton, this checks order.street_type, not the street
						// type box.
						if (sw != null && order.street_type == "Residential")
						{

							ArrayList eObjects = (ArrayList)priceCalculator.returnObjectsToGridForStock(sw.stock)[1];

							decimal diff = 0m;
							int arrayCount = 0;

							// Rows are always read from row 0 upward, because arrayCount starts at
							// 0. textCount only limits how many rows are tried: 3 - textCount. The
							// first row that fits is taken, and its price rise comes off the gap
							// left for the next jobs.
							for (int i = textCount; i < 3; i++)
							{
								// Example: quantity 10 at 10%, price 900, gap 150. Row 0 at 110
								// gives 1100 > 1050, so it is not taken. Row 1 at 105 gives 1050,
								// which fits: the job moves to 5% and the gap becomes 0.
								string[] priceString = (string[])eObjects[arrayCount];



								double calcPrice = Convert.ToDouble(priceString[1]);
								calcPrice = calcPrice * job.quantity;


								if (calcPrice <= (job.total_price + amounttobalance))
								{
									// The loop breaks on the first fit, so diff holds at most one
									// rise per job.
									diff += (decimal)calcPrice - (decimal)job.total_price;


									// This writes the job's own total_price, discount, commission
									// and override, not the balanced_ fields. Nothing is saved
									// here.
									job.total_price = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands(calcPrice.ToString()));
									job.rands_override = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[9]) * job.quantity).ToString()));
									job.rands_commission = Convert.ToDouble(AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(priceString[8]) * job.quantity).ToString()));

									if (arrayCount == 0)
									{
										job.discount = 0d;
										job.rands_over = 0d;
										break;
									}
									else if (arrayCount == 1)
									{
										job.discount = 5;
										job.rands_over = 0d;

									}
									else if (arrayCount == 2)
									{
										job.discount = 10;
										job.rands_over = 0d;

									}
									break;
								}
								arrayCount++;
							}
							amounttobalance -= (double)diff;
						}
					}
				}
			}
		}
		/// <summary>
		/// Shows profit per metre: paving profit plus the over-quote and extra-percent labels,
		/// divided by a residential_percent_zero figure taken from a job's stock_as_is row.
		/// </summary>
		public void workOutRepMetres(){
            double profit = 0;
            double actMtr = 0d;
            double extraProfit = 0d;
            double extraPercent = 0d;
            if(actMtr == 0)
            {
                
                foreach (Jobs job in jobs){
                    // Any exception for one job is swallowed, and that job adds nothing further.
                    try
                    {
                        if (job.stock_type == 1)
                        {
                            profit += job.rands_profit;
                        }
                        // The figure comes from the first job that has a cached stock and a
                        // stock_as_is row. Later jobs only add profit.
                        if (actMtr == 0 && AllafenCache.getCache().AllafenWrapper.Stock[job.stock] != null)
                        {
                            ArrayList asis = AllafenCache.getCache().connect.retrieveAll(new stock_as_is(), "WHERE job_id = "+job.id);
                            if(asis.Count > 0)
                            {
                                actMtr = ((stock_as_is)asis[0]).residential_percent_zero;
                            }
                        }
                    }
                    catch{}
                }

            }
            // These parses sit outside the try, so label text that is not a number throws.
            extraProfit += Convert.ToDouble(this.lblOverQuote.Text);
            extraPercent += Convert.ToDouble(this.lblExtraPercent.Text);
            // If no job has a stock_as_is row, actMtr stays 0 and the double division gives
            // infinity or NaN, not an exception.
            lblRepSMetres.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(((profit + extraProfit + extraPercent) / actMtr).ToString());
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			Jobs j = (Jobs)jobSelected;
			if(j != null)
			{
				// A completed job cannot be removed.
				if(j.completed == 0)
				{
					// buttonToflash picks which button the timer flashes, and the timer restarts
					// at 500 ms.
					buttonToflash = 0;
					this.timer1.Stop();
					timer1.Interval = 500;
					this.timer1.Start();
					double remmtoPave = Convert.ToDouble(tb_ovM2toPave.Text);
					double remPrice = Convert.ToDouble(tb_ovM2SoldAt.Text);
					double remextraQ = Convert.ToDouble(tb_ovQuantityExtra.Text);
					double remextraPrice = Convert.ToDouble(tb_ovExtraR.Text);
					double remRtotal = Convert.ToDouble(tb_ovTotalExcl.Text);

					// Stored jobs are queued so that OldBalanceButton can mark them deleted on a
					// saved order. New jobs are simply dropped.
					if(j.id != 0)
					{
						jobsToRemove.Add(j);
					}

					jobs.Remove(j);

                    OrderWrapper orderWrapper = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[order.id];
                    if (orderWrapper != null)
                    {
                        // An unsaved job has id 0, so that key is what gets removed from the
                        // wrapper.
                        orderWrapper.Jobs.Remove(j.id);
                    }

					if (j.stock_type == 1)
					{
						remmtoPave -= j.quantity;
						remPrice -= j.total_price;
						remRtotal -= j.total_price;

						this.tb_ovM2toPave.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(remmtoPave.ToString());
						this.tb_ovM2SoldAt.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(remPrice.ToString());
						this.tb_ovTotalExcl.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(remRtotal.ToString());
						// The inclusive total is the exclusive total plus VAT. For example, 1000
						// at 15 gives 1150.
						tb_ovTotalIncl.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((remRtotal / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(order) + remRtotal).ToString());

						ArrayList jobstosetupingrid = new ArrayList();
                        foreach (Jobs job in jobs){
							if (job.stock_type == 1)
							{
								jobstosetupingrid.Add(job);
							}
						}
						stockInOrderGrid.setObjects(jobstosetupingrid);
					}
					else
					{
						remextraQ -= j.quantity;
						remextraPrice -= j.total_price;
						remRtotal -= j.total_price;

						tb_ovQuantityExtra.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(remextraQ.ToString());
						tb_ovExtraR.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(remextraPrice.ToString());
						tb_ovTotalExcl.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(remRtotal.ToString());
						tb_ovTotalIncl.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((remRtotal / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(order) + remRtotal).ToString());

						ArrayList jobstosetupingrid = new ArrayList();
                        foreach (Jobs job in jobs){
							if (job.stock_type == 2)
							{
								jobstosetupingrid.Add(job);
							}
						}
						ExtraStockInOrder_grid.setObjects(jobstosetupingrid);
					}

					// The Total fields are read back from the text boxes, so they carry the
					// rounded text values.
					TotalmtoPave = Convert.ToDouble(tb_ovM2toPave.Text);
					TotalmPrice = Convert.ToDouble(tb_ovM2SoldAt.Text);
					TotalextraQ = Convert.ToDouble(tb_ovQuantityExtra.Text);
					TotalextraPrice = Convert.ToDouble(tb_ovExtraR.Text);
					TotalRtotalExl = Convert.ToDouble(tb_ovTotalExcl.Text);
					TotalRtotalInc = Convert.ToDouble(tb_ovTotalIncl.Text);
				}
				else
				{
					MessageBox.Show("You cannot remove a job that has been ordered from supplier!");
				}
			}
		}

		private void stockInOrderGrid_SelectionChanged()
		{
			Jobs job = (Jobs)stockInOrderGrid.getSelectedObject();
			if(job != null)
			{
				jobSelected = job;	
				if(job.id == 0)
				{
					btnRemove.Enabled = true;
				}
				else
				{
					// A stored job disables the button only on a saved order for an employee with
					// remove_stock_after_save 0. Otherwise the button keeps its state from the
					// last selection.
					if(order.id > 0 && AllafenCache.getCache().employee.remove_stock_after_save == 0)
					{
						btnRemove.Enabled = false;
					}
				}
			}
		}

		private void ExtraStockInOrder_grid_SelectionChanged()
		{
			Jobs job = (Jobs)ExtraStockInOrder_grid.getSelectedObject();

			// This selection sets jobSelected but leaves btnRemove as it is.
			if(job != null)
			{
				jobSelected = job;	
			}
		}

		private void btn_order_stock_Click(object sender, System.EventArgs e)
		{
			if(order.id == 0)
			{
				MessageBox.Show("Please save first");
				return;
			}
			OrderStock os = new OrderStock(this,jobs, order);
			os.ShowDialog();

			// After the dialog closes, the extra brick and cartage totals are summed again from
			// the live rows.
			ArrayList orderStock = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE deleted = \'no\' AND order_id = " + order.id);
			extraBrick = 0d;
			extraCartage = 0d;
            foreach (Order_Stock o_s in orderStock){
				extraBrick += o_s.extra_brick_price;
				extraCartage += o_s.cartage;
			}
			buttonToflash = 1;
			timer1.Stop();
			timer1.Interval = 500;
			this.timer1.Start();
			AllafenCache.getCache().AllafenWrapper.refresh();
			dothebalance(false);

		}

        /// <summary>
        /// The text is appended as given, so the caller supplies any line breaks.
        /// </summary>
        public void addCommentFromRubble(string comment)
        {
            tb_comments.Text += comment;
        }
	}
}
