/*
 * Builds a gross profit spreadsheet in Excel for the job cards completed between the two chosen
 * dates, from a small form with two date pickers and a layout checkbox. Show zeroes the
 * grand-total fields, then runs either the detailed layout (a block per card with a row per job)
 * or the summary layout (a row per card plus a percentage row). Each layout writes its headings,
 * loads the cards and each card's jobs through the shared cache connection, and passes a row
 * number through the body method so each card continues below the last. The body methods add every
 * card's figures into the form's grand-total fields, which the report method writes once all cards
 * are done, followed by turnover, VAT and profit lines.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Allafen.Objects;
using Allafen.Cache;
using Excel=Microsoft.Office.Interop.Excel;
using Outlook=Microsoft.Office.Interop.Outlook;
using Office=Microsoft.Office.Core;
namespace Allafen.Reports
{
	/// <summary>
	/// Builds the gross profit report in Excel.
	/// </summary>
	public class GrossProfit : System.Windows.Forms.Form
	{
		private double totalOutstanding, toatlProfit, totalProfitThisMonth, totalDeductions;

		/// <summary>
		/// Grand totals for one report run, one per column. printBody and printBody2 add each
		/// card's figures here, and createReport and createReport2 write them to the totals row.
		/// They live on the form, so they keep their values between runs until button1_Click zeroes
		/// them.
		/// </summary>
		decimal FinaltotalRandsBrick = 0;	
		decimal FinaltotalRandsWastage=0;	
		decimal Finaltotalcontruction=0;	
		decimal Finaltotalfunds=0;	
		decimal Finaltotallabour=0;	
		decimal Finaltotalcartage=0;	
		decimal Finaltotalcomm=0;	
		decimal Finaltotaloverride=0;	
		decimal Finaltotalprofit=0;
	    /// <summary>
	    /// Only printBody2 adds to this, so only the summary layout has a RANDS EXTRA column in its
	    /// totals.
	    /// </summary>
	    decimal FinalTotalRandsExtra=0;
		private System.ComponentModel.IContainer components;

		public GrossProfit()
		{
			InitializeComponent();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Every accumulator is zeroed before a run because the body methods only add to the
			// fields. Without this, a second Show click would print totals that include the
			// previous run's cards.
			this.totalOutstanding = 0.0;
			this.toatlProfit = 0;
			this.totalProfitThisMonth = 0;
			this.totalDeductions = 0;

			FinaltotalRandsBrick = 0;	
			FinaltotalRandsWastage=0;	
			Finaltotalcontruction=0;	
			Finaltotalfunds=0;	
			Finaltotallabour=0;	
			Finaltotalcartage=0;	
			Finaltotalcomm=0;	
			Finaltotaloverride=0;	
			Finaltotalprofit=0;
	        FinalTotalRandsExtra = 0;

            // Checked gives one block per card with a row for each job. Unchecked gives one row
            // per card with a percentage row under it.
            if (this.cbShowDetails.Checked)
                createReport();
            else
                createReport2();
		}

        /// <summary>
        /// Show and Exit buttons, the From and To pickers with their labels, and the layout
        /// checkbox, all created and placed in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbShowDetails;

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// Builds the detailed layout in a new Excel instance and workbook, writing to its active
        /// sheet. printHeadings returns the heading strip row, and each printBody call starts two
        /// rows below the row the previous call returned, so card blocks never overlap. After all
        /// cards it writes the grand-total block, shows Excel, adds the logo if its file exists,
        /// and autofits the columns.
        /// </summary>
        public void createReport()
        {
            //Create an Excel application
            Excel.Application oExcel = new Excel.ApplicationClass();

            //Add a new workbook
            Excel.Workbook oBook = oExcel.Workbooks.Add(System.Reflection.Missing.Value);

            //Get the reference of the current worksheet
            Excel.Worksheet oSheetCurrent = (Excel.Worksheet)oBook.ActiveSheet;

            // Current 1-based sheet row. Each helper takes it and returns the row the next step
            // works from.
            int row = 1;

            // Fits the printout to one page wide and at most 20 pages tall. Zoom has to be off for
            // Excel to use the FitTo settings. Any failure here is swallowed so the report is
            // still built.
            try
            {
                oSheetCurrent.PageSetup.Zoom = false;
                oSheetCurrent.PageSetup.FitToPagesWide = 1;
                oSheetCurrent.PageSetup.FitToPagesTall = 20;
            }
            catch (Exception)
            {
            }


            // Called with 1, printHeadings returns 7, the row of its bordered heading strip.
            row = printHeadings(oSheetCurrent, row);

            // Both dates are written as yyyy-MM-dd text with the time of day dropped, and both
            // ends are inclusive, so a card completed on the To day is included. Deleted cards are
            // left out.
            string whereClause = "WHERE completion_date >= '" + this.dateTimePicker1.Value.ToString("yyyy-MM-dd") + "' AND completion_date <= '" + this.dateTimePicker2.Value.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";

            // All matching cards are loaded at once. If none match, the loop is skipped and the
            // totals block shows zeros.
            ArrayList cards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), whereClause);

            foreach (Jobcard jcard in cards)
            {
                // One query per card fetches its jobs that are not deleted, matched on the order
                // column (the backticks quote the column name). The card id is appended straight
                // into the clause.
                ArrayList list = AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE deleted ='no' AND `order` = " + jcard.id);

                // printBody writes the card's block, adds its figures to the grand totals and
                // returns the block's last row.
                row = printBody(oSheetCurrent, row, list, jcard);

            }

            // Moving down two rows leaves one blank row between the last card block and the
            // totals.
            row++;
            row++;
            // Header strip for the totals. It is bold, filled with the same colour as each card
            // header and has a medium bottom border.
            Excel.Range range2 = oSheetCurrent.get_Range(oSheetCurrent.Cells[row, 1], oSheetCurrent.Cells[row, 11]);
            range2.Font.Bold = true;
            range2.Font.Bold = true;
            range2.Interior.Color = System.Drawing.Color.FromArgb(49, 174, 222);

            range2.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range2.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

            // The labels match the card headers in printBody. Column 2 (stock code) is left empty.
            oSheetCurrent.Cells[row, 1] = "TOTALS";
            oSheetCurrent.Cells[row, 3] = "RANDS BRICK";
            oSheetCurrent.Cells[row, 4] = "RANDS WASTAGE";
            oSheetCurrent.Cells[row, 5] = "CONSTRUCTION";
            oSheetCurrent.Cells[row, 6] = "FUNDS";
            oSheetCurrent.Cells[row, 7] = "LABOUR";
            oSheetCurrent.Cells[row, 8] = "CARTAGE";
            oSheetCurrent.Cells[row, 9] = "COMM";
            oSheetCurrent.Cells[row, 10] = "OVERRIDE";
            oSheetCurrent.Cells[row, 11] = "PROFIT";

            row++;
            // Columns 9 to 11 hold sums of the card-level commission, override and profit, not
            // sums of the job rows.
            oSheetCurrent.Cells[row, 3] = FinaltotalRandsBrick;
            oSheetCurrent.Cells[row, 4] = FinaltotalRandsWastage;
            oSheetCurrent.Cells[row, 5] = Finaltotalcontruction;
            oSheetCurrent.Cells[row, 6] = Finaltotalfunds;
            oSheetCurrent.Cells[row, 7] = Finaltotallabour;
            oSheetCurrent.Cells[row, 8] = Finaltotalcartage;
            oSheetCurrent.Cells[row, 9] = Finaltotalcomm;
            oSheetCurrent.Cells[row, 10] = Finaltotaloverride;
            oSheetCurrent.Cells[row, 11] = Finaltotalprofit;

            row++;
            // Gross turnover adds every grand total except wastage. Example: brick 4000,
            // construction 2000, funds 1000, labour 1500, cartage 500, comm 300, override 200 and
            // profit 500 give 10000. The figure is joined to the label, so the cell holds text,
            // not a number.
            decimal x =Finaltotalcartage+Finaltotalcomm+Finaltotalcontruction
            +Finaltotalfunds+Finaltotallabour+Finaltotaloverride+Finaltotalprofit+FinaltotalRandsBrick;
            oSheetCurrent.Cells[row, 1] = "GROSS TURNOVER: " + x;

            row++;
            // Recomputes the same sum, divides by 100 and multiplies by the VAT rate, so the rate
            // is used as a percentage. Rounding to 2 places happens only when printing. Example:
            // 10000 / 100 * 15 gives 1500.00.
            x =Finaltotalcartage+Finaltotalcomm+Finaltotalcontruction
            +Finaltotalfunds+Finaltotallabour+Finaltotaloverride+Finaltotalprofit+FinaltotalRandsBrick;
            x = x / 100;
            x = x * (decimal)AllafenCache.getCache().AllafenWrapper.returnVAT(null);
            oSheetCurrent.Cells[row, 1] = "TOTAL VAT: " + Math.Round(x,2);


            row++;
            // Gross profit is the summed card profit taken from the grand totals.
            oSheetCurrent.Cells[row, 1] = "GROSS PROFIT: " + Finaltotalprofit;

            //Make Excel visible
            oExcel.Visible = true;
            // Visible with UserControl set hands the Excel instance to the user, so it stays open
            // after this method ends.
            oExcel.UserControl = true;
            // The logo is placed at 5,5 points, 180 by 60, from a fixed file path and only if that
            // file exists. Any failure, in building the resource bitmap or in adding the picture,
            // is ignored so the report is still shown.
            try
            {
                Bitmap logoImage = new Bitmap(global::Allafen.Properties.Resources.allafen_logo);
                if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                {
                    oSheetCurrent.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Office.MsoTriState.msoFalse, Office.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch { }


            // Autofits columns A to CV after everything is written, so each width fits the longest
            // text in its column.
            oSheetCurrent.get_Range(oSheetCurrent.Cells[1, 1], oSheetCurrent.Cells[100, 100]).EntireColumn.AutoFit();

        }

        /// <summary>
        /// Writes the title block in rows 2 to 5 of columns A to K and formats row 7 as the table
        /// heading strip. Called with 1, it returns 7. printBody's body border begins at a fixed
        /// row 8, just below this strip, which matches a start row of 1.
        /// </summary>
        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            row++;



            int column = 1;
            Excel.Range range1, hRange;

            // The title is merged across E:K and centred. The text goes in E, the merge's top-left
            // cell, which is the cell Excel displays.
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Gross Profit";


            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).Font.Italic = true;
            oSheet.Cells[row, 5] = "Q CLEAN";


            // This is the day the report is printed, not the chosen range, written as short date
            // text.
            row++;
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            row++;
            // Thin outline and bold over the whole title block, from A1 down to the current row (5
            // when started at 1).
            range1 = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 11]);
            range1.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range1.Font.Bold = true;
            // Two steps down leave a blank row. row is now the heading strip row that is returned.
            row++;
            row++;
            //Headings for the table
            int r = row;
            int cSP = column;                       // starting column for the table

            // Heading strip across A:K with a thin outline. It holds no text, because printBody
            // writes its own label row for each card.
            hRange = oSheet.get_Range(oSheet.Cells[row, cSP], oSheet.Cells[row, 11]);
            hRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            // The corners run from the strip row back up to row 1, so the autofit covers the
            // columns of the title block.
            Excel.Range cRange = oSheet.get_Range(oSheet.Cells[r, 1], oSheet.Cells[1, 11]);
            cRange.EntireColumn.AutoFit();


            hRange.Font.Bold = true;
            // Select only makes the strip the active selection in the workbook. It changes no
            // values.
            hRange.Select();


            hRange.HorizontalAlignment = Excel.Constants.xlLeft;
            hRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            hRange.Borders.LineStyle = Excel.Constants.xlContinuous;
            hRange.Cells.EntireColumn.AutoFit();

            return row;
        }

        /// <summary>
        /// Writes one card's block: a coloured header row with the client name and column labels, a
        /// row per job, a subtotal row, a percentage row and a five-line summary. Job rows combine
        /// job fields with a stock-line lookup. The subtotal takes commission, override and profit
        /// from the card rather than from the job rows. The card's figures are added to the grand
        /// totals, and the returned row is the RUBBLE FU line.
        /// </summary>
        private int printBody(Excel._Worksheet oSheet, int row, ArrayList list, object card)
        {
            // Per-card column sums, started again on every call.
            decimal totalRandsBrick = 0;
            decimal totalRandsWastage = 0;
            decimal totalcontruction = 0;
            decimal totalfunds = 0;
            decimal totallabour = 0;
            decimal totalcartage = 0;
            decimal totalcomm = 0;
            decimal totaloverride = 0;
            decimal totalprofit = 0;

            Jobcard jcard = (Jobcard)card;
            // Two rows down from the previous block's last line leaves one blank row before this
            // card's header.
            row++;
            row++;

            Excel.Range range2 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]);
            range2.Font.Bold = true;
            range2.Font.Bold = true;
            range2.Interior.Color = System.Drawing.Color.FromArgb(49, 174, 222);
            range2.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range2.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

            // The client name is written as title, surname, first names. A null part becomes empty
            // text in the concatenation.
            oSheet.Cells[row, 1] = jcard.title + " " + jcard.surname + ", " + jcard.first_names;
            oSheet.Cells[row, 2] = "STOCK CODE";
            oSheet.Cells[row, 3] = "RANDS BRICK";
            oSheet.Cells[row, 4] = "RANDS WASTAGE";
            oSheet.Cells[row, 5] = "CONSTRUCTION";
            oSheet.Cells[row, 6] = "FUNDS";
            oSheet.Cells[row, 7] = "LABOUR";
            oSheet.Cells[row, 8] = "CARTAGE";
            oSheet.Cells[row, 9] = "COMM";
            oSheet.Cells[row, 10] = "OVERRIDE";
            oSheet.Cells[row, 11] = "PROFIT";
           
            row++;

            // Card-level accumulators. They build up across the job loop and feed the summary
            // lines after it.
            double cardTotal = 0;
            double rands_fu_total = 0;
            double rubbleTotalAfterWriteOff = 0;
            double profitAccumNoFU = 0;


            foreach (Jobs job in list)
            {
                // Rubble write-off looks only at this job's stock lines flagged as rubble.
                ArrayList stockList = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + job.id + " AND is_rubble = 1");

                if (stockList.Count > 0)
                {
                    foreach (Order_Stock os in stockList)
                    {
                        // Counts only lines not removed from stock whose rubble order exceeds the
                        // stock quantity, and that have a quantity to price a load by.
                        if (os.remove_from_stock_to_order == 0  && (os.rubble_order - os.quantity > 0) && os.quantity != 0)
                        {
                            //Calculate this items worth
                            double stockPriceTotal = (os.cartage + os.price) / os.quantity;
                            // The unit value is (cartage + price) / quantity, plus the VAT on one
                            // unit, and it is multiplied by the rubble ordered beyond quantity.
                            // Example: cartage 20, price 80 and quantity 10 give 10 a unit. At
                            // rate 15 the VAT is 1.50, so a unit is 11.50. rubble_order 14 leaves
                            // 4 over, which adds 46.00.
                            double vatOnEach = (((os.cartage + os.price) / os.quantity) / 100) * AllafenCache.getCache().AllafenWrapper.returnVAT(null);
                            // The VAT goes through decimal so it is rounded to cents, half away
                            // from zero, before it joins the unit value.
                            vatOnEach = (double)Math.Round((decimal)vatOnEach, 2, MidpointRounding.AwayFromZero);

                            stockPriceTotal += vatOnEach;

                            //Amount accumulated * number of items it was deducted for
                            rubbleTotalAfterWriteOff += stockPriceTotal * (os.rubble_order - os.quantity);
                        }
                    }
                }

                // Per-job values, reset for every job. Brick and cartage stay 0 when the job has
                // no stock line, when its first line is removed from stock, or when the lookup
                // throws.
                double commAccum = 0.0, profitAccum = 0.0, randsBrick = 0.0, cartage = 0.0;

                try
                {
                    // Only the first stock line returned for the job sets brick and cartage. Any
                    // other lines are not read here.
                    ArrayList stockList2 = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + job.id);

                    if (stockList2.Count > 0)
                    {
                        Order_Stock s = (Order_Stock)stockList2[0];

                        // NOT REMOVED FROM STOCK !!! THIS IS THE IMPORTANT BIT!!
                        if (s.remove_from_stock_to_order == 0)
                        {
                            // The query already filters on job_id, so s.job_id equals job.id for
                            // every row it returns. A job with fu 1 therefore adds no brick value,
                            // but its cartage is still taken below.
                            bool doFU = true;
                            if ((job.fu == 1) && (s.job_id == job.id))//shouldnt be doing calculation here
                            {
                                doFU = false;
                            }

                            if (doFU)
                            {
                                if (s.is_rubble == 0)
                                {
                                    // A non-rubble line adds its full price, except when that
                                    // price exactly equals the job's rands_profit, in which case
                                    // it adds nothing.
                                    if (s.price != job.rands_profit)
                                    {
                                        randsBrick += s.price;
                                    }
                                }
                                else
                                {
                                    double order_rubble = s.rubble_order;
                                    // For a rubble line, the full price counts when more rubble
                                    // was ordered than the quantity, or when the quantity is 0.
                                    // The zero case also keeps the division below from running on
                                    // a zero quantity.
                                    if (order_rubble - s.quantity > 0 || s.quantity == 0)
                                    {//This is 2nd section, not the one that has its stock removed
                                        randsBrick += s.price;
                                    }
                                    else
                                    {
                                        // Takes the rubble_order share of the price, i.e. price *
                                        // rubble_order / quantity. Example: price 300, quantity
                                        // 10, rubble_order 4 gives 300 - 30 * 6 = 120. A row with no
                                        // quantity has no share to take and counts whole above.
                                        randsBrick += s.price - (s.price / s.quantity * (s.quantity - order_rubble));
                                    }
                                }
                            }

                            // Cartage comes from this first stock line, not from the job, and it
                            // replaces the value rather than adding to it.
                            cartage = s.cartage;
                        }
                    }
                }
                catch
                {

                }

                


                // For fu jobs, the card's total_fu is added once per job, so two fu jobs add it
                // twice. The row label is the global region text plus the job's order, with " FU"
                // appended for these jobs.
                if (job.fu == 1)
                {
                    rands_fu_total += jcard.total_fu;
                    oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + job.order + " FU";

                }
                else
                {
                    oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + job.order;
                }
                    
                // Columns 3 to 8 of the job row. Brick and cartage come from the stock lookup
                // above, and the rest come straight from the job.
                oSheet.Cells[row, 2] = job.stock_code;
                oSheet.Cells[row, 3] = randsBrick;
                oSheet.Cells[row, 4] = job.rands_wastage_amount_in_rands;
                oSheet.Cells[row, 5] = job.rands_construction;
                oSheet.Cells[row, 6] = job.rands_funds;
                oSheet.Cells[row, 7] = job.rands_labour;
                oSheet.Cells[row, 8] = cartage;
                totalRandsBrick += (decimal)randsBrick;
                totalRandsWastage += (decimal)job.rands_wastage_amount_in_rands;
                totalcontruction += (decimal)job.rands_construction;
                totalfunds += (decimal)job.rands_funds;
                totallabour += (decimal)job.rands_labour;
                totalcartage += (decimal)cartage;

                // The actual commission is used when it is non-zero. The estimated
                // rands_commission is used only when the actual is exactly 0, so a real actual of
                // 0 shows the estimate. Override and profit below follow the same rule.
                if (job.actual_comm != 0)
                {
                    oSheet.Cells[row, 9] = job.actual_comm;
                    commAccum += job.actual_comm;
                    totalcomm += (decimal)job.actual_comm;
                }
                else
                {
                    oSheet.Cells[row, 9] = job.rands_commission;
                    commAccum += job.rands_commission;
                    totalcomm += (decimal)job.rands_commission;
                }
                if (job.actual_override != 0)
                {
                    totaloverride += (decimal)job.actual_override;
                    oSheet.Cells[row, 10] = job.actual_override;
                }
                else
                {
                    oSheet.Cells[row, 10] = job.rands_override;
                    totaloverride += (decimal)job.rands_override;
                }


                // When the estimate is used, profitAccumNoFU takes rands_profit in the else
                // branch.
                if (job.actual_profit != 0)
                {
                    oSheet.Cells[row, 11] = job.actual_profit;
                    profitAccum += job.actual_profit;
                    totalprofit += (decimal)job.actual_profit;
                }
                else
                {
                    oSheet.Cells[row, 11] = job.rands_profit;


                    totalprofit += (decimal)job.rands_profit;
                    profitAccumNoFU += job.rands_profit;
                    profitAccum += job.rands_profit;
                }
                // This adds 0 when the estimate was used, so each job contributes exactly the
                // profit shown in its row. Example: jobs showing 300 (actual) and 200 (estimate)
                // give 500.
                profitAccumNoFU += job.actual_profit;

                
                // cardTotal uses the job's rands_cartage and rands_override fields, not the
                // cartage and override shown in this row, and it leaves out wastage. commAccum and
                // profitAccum equal the values shown, because both are reset for every job.
                cardTotal += randsBrick + job.rands_construction + job.rands_funds + job.rands_labour + job.rands_cartage + commAccum + job.rands_override + profitAccum;


                row++;
            }

            // Subtotal row. Columns 3 to 8 are sums of the job rows, and funds also includes the
            // card's balanced_remaining. Commission, override and profit come from the card
            // itself.
            oSheet.Cells[row, 3] = totalRandsBrick;
            oSheet.Cells[row, 4] = totalRandsWastage;
            oSheet.Cells[row, 5] = totalcontruction;
            oSheet.Cells[row, 6] = (float)totalfunds + jcard.balanced_remaining;
            oSheet.Cells[row, 7] = totallabour;
            oSheet.Cells[row, 8] = totalcartage;
            oSheet.Cells[row, 9] = jcard.total_com;
            oSheet.Cells[row, 10] = jcard.override_amount;
            oSheet.Cells[row, 11] = jcard.profit;
            
            
            // The same subtotal values are added to the grand totals, so the totals row equals the
            // sum of all subtotal rows.
            FinaltotalRandsBrick += totalRandsBrick;
            FinaltotalRandsWastage += totalRandsWastage;
            Finaltotalcontruction += totalcontruction;
            Finaltotalfunds += totalfunds + (decimal)jcard.balanced_remaining;
            Finaltotallabour += totallabour;
            Finaltotalcartage += totalcartage;
            Finaltotalcomm += (decimal)jcard.total_com;
            Finaltotaloverride += (decimal)jcard.override_amount;
            Finaltotalprofit += (decimal)jcard.profit;
            



            // The percentage row sits directly under the subtotal. Its values are unrounded
            // decimals turned into text.
            row++;
            // Each cost as a share of the card's sale price, written as text. Example: 1500 on
            // 10000 gives "15.00%". A card with no sale price leaves this row empty.
            if (jcard.sale_price != 0)
            {
                oSheet.Cells[row, 3] = ((totalRandsBrick / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 4] = "";
                oSheet.Cells[row, 5] = ((totalcontruction / (decimal)jcard.sale_price) * 100) + "%";
                // Funds includes balanced_remaining to match the subtotal cell. Wastage, in column
                // 4 above, is blanked instead of given a share.
                oSheet.Cells[row, 6] = (((totalfunds + (decimal)jcard.balanced_remaining) / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 7] = ((totallabour / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 8] = ((totalcartage / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 9] = (((decimal)jcard.total_com / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 10] = (((decimal)jcard.override_amount / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 11] = (((decimal)jcard.profit / (decimal)jcard.sale_price) * 100) + "%";
            }

            // Applies thin borders and left alignment from row 8 down to this percentage row
            // across A:K. Each card applies it again over the whole sheet so far, so the range
            // grows with every card.
            Excel.Range oRng = oSheet.get_Range(oSheet.Cells[8, 1], oSheet.Cells[row, 11]);
            oRng.HorizontalAlignment = Excel.Constants.xlLeft;
            oRng.Borders.Weight = Excel.XlBorderWeight.xlThin;
            oRng.Borders.LineStyle = Excel.Constants.xlContinuous;

            row++;
            // The summary box covers columns A:B for the five label rows below, bold and bordered.
            Excel.Range xlRng = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[(row + 4), 2]);
            xlRng.HorizontalAlignment = Excel.Constants.xlLeft;
            xlRng.Borders.Weight = Excel.XlBorderWeight.xlThin;
            xlRng.Borders.LineStyle = Excel.Constants.xlContinuous;
            xlRng.Font.Bold = true;

            oSheet.Cells[row, 1] = "TOTAL";
            oSheet.Cells[row, 2] = cardTotal;
            row++;
            oSheet.Cells[row, 1] = "SALE PRICE";
            oSheet.Cells[row, 2] = jcard.sale_price;
            row++;
            oSheet.Cells[row, 1] = "OVERQUOTE";
            // Overquote is the sale price minus cardTotal. Example: sale 50000 and cardTotal 46000
            // give 4000. A negative value means the jobs add up to more than the sale price.
            oSheet.Cells[row, 2] = jcard.sale_price - cardTotal;
            row++;
            oSheet.Cells[row, 1] = "PROFIT DIFF";
            // Profit difference is the card's stored profit minus the summed job profits shown.
            // Example: card profit 600 with jobs showing 500 gives 100.
            oSheet.Cells[row, 2] = jcard.profit - profitAccumNoFU;



            row++;
            oSheet.Cells[row, 1] = "RUBBLE FU";
            // The rubble write-off value built at the top of each job pass.
            oSheet.Cells[row, 2] = rubbleTotalAfterWriteOff;

            // Returns the RUBBLE FU row. The next card or the totals start two rows below it.
            return row;
        }



        /// <summary>
        /// Builds the summary layout: one data row per card in columns A to Q, with metre counts in
        /// R to T, each followed by a percentage row. The totals then read their own values back
        /// from the sheet and divide by a total based on the summed sale prices. Turnover, VAT and
        /// the metre sums are written as Excel formulas, so those cells recalculate if the sheet is
        /// edited.
        /// </summary>
        public void createReport2()
        {
            //Create an Excel application
            Excel.Application oExcel = new Excel.ApplicationClass();

            //Add a new workbook
            Excel.Workbook oBook = oExcel.Workbooks.Add(System.Reflection.Missing.Value);

            //Get the reference of the current worksheet
            Excel.Worksheet oSheetCurrent = (Excel.Worksheet)oBook.ActiveSheet;

            int row = 1;

            try
            {
                oSheetCurrent.PageSetup.Zoom = false;
                oSheetCurrent.PageSetup.FitToPagesWide = 1;
                oSheetCurrent.PageSetup.FitToPagesTall = 20;
            }
            catch (Exception)
            {
            }


            // printHeadings2 returns 7, the column label row, which the lines below extend with
            // the metre labels.
            row = printHeadings2(oSheetCurrent, row);

            string whereClause = "WHERE completion_date >= '" + this.dateTimePicker1.Value.ToString("yyyy-MM-dd") + "' AND completion_date <= '" + this.dateTimePicker2.Value.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";

            ArrayList cards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), whereClause);

            // The metre labels go in R, S and T of row 7, beside the labels printHeadings2 wrote.
            oSheetCurrent.Cells[row, 18] = "ACTUAL MTRS";
            oSheetCurrent.Cells[row, 19] = "REP SAL";
            oSheetCurrent.Cells[row, 20] = "COMP SAL";

            foreach (Jobcard jcard in cards)
            {
                ArrayList list = AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE deleted ='no' AND `order` = " + jcard.id);

                // printBody2 returns two rows past the card's data row, so row - 2 addresses that
                // data row. Example: the first card is written at row 8 with its percentages at 9,
                // 10 comes back, and the metres go in row 8.
                row = printBody2(oSheetCurrent, row, list, jcard);

                //get comp metres
                oSheetCurrent.Cells[row-2, 18] = jcard.actual_metres;
                oSheetCurrent.Cells[row-2, 19] = jcard.salvage_metres;
                oSheetCurrent.Cells[row-2, 20] = jcard.company_metres;
            }

            row++;
            row++;
            // The totals header strip spans A:T to match the wider layout.
            Excel.Range range2 = oSheetCurrent.get_Range(oSheetCurrent.Cells[row, 1], oSheetCurrent.Cells[row, 20]);
            range2.Font.Bold = true;
            range2.Font.Bold = true;
            range2.Interior.Color = System.Drawing.Color.FromArgb(49, 174, 222);

            range2.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range2.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

            oSheetCurrent.Cells[row, 1] = "TOTALS";
            oSheetCurrent.Cells[row, 3] = "RANDS BRICK";
            oSheetCurrent.Cells[row, 4] = "RANDS EXTRA";
            oSheetCurrent.Cells[row, 5] = "RANDS WASTAGE";
            oSheetCurrent.Cells[row, 6] = "CONSTRUCTION";
            oSheetCurrent.Cells[row, 7] = "FUNDS";
            oSheetCurrent.Cells[row, 8] = "LABOUR";
            oSheetCurrent.Cells[row, 9] = "CARTAGE";
            oSheetCurrent.Cells[row, 10] = "COMM";
            oSheetCurrent.Cells[row, 11] = "OVERRIDE";
            oSheetCurrent.Cells[row, 12] = "PROFIT";




            row++;
            // Column 12 starts as the summed card profit. It is replaced by diff below if the
            // percentage pass completes.
            oSheetCurrent.Cells[row, 3] = FinaltotalRandsBrick;
            oSheetCurrent.Cells[row, 4] = FinalTotalRandsExtra;
            oSheetCurrent.Cells[row, 5] = FinaltotalRandsWastage;
            oSheetCurrent.Cells[row, 6] = Finaltotalcontruction;
            oSheetCurrent.Cells[row, 7] = Finaltotalfunds;
            oSheetCurrent.Cells[row, 8] = Finaltotallabour;
            oSheetCurrent.Cells[row, 9] = Finaltotalcartage;
            oSheetCurrent.Cells[row, 10] = Finaltotalcomm;
            oSheetCurrent.Cells[row, 11] = Finaltotaloverride;
            oSheetCurrent.Cells[row, 12] = Finaltotalprofit;


            //calculation
            row++;
            // Each grand total is read back from the cell just written, so the figures below are
            // the values Excel stored there. Profit is not read.
            Object brickTotal = (oSheetCurrent.Cells[row - 1, 3] as Excel.Range).Value;
            Object extraTotal = (oSheetCurrent.Cells[row - 1, 4] as Excel.Range).Value;
            Object wastageTotal = (oSheetCurrent.Cells[row - 1, 5] as Excel.Range).Value;
            Object constructionTotal = (oSheetCurrent.Cells[row - 1, 6] as Excel.Range).Value;
            Object fundsTotal = (oSheetCurrent.Cells[row - 1, 7] as Excel.Range).Value;
            Object labourTotal = (oSheetCurrent.Cells[row - 1 , 8] as Excel.Range).Value;
            Object cartageTotal = (oSheetCurrent.Cells[row - 1, 9] as Excel.Range).Value;
            Object commTotal = (oSheetCurrent.Cells[row - 1, 10] as Excel.Range).Value;
            Object overrideTotal = (oSheetCurrent.Cells[row - 1, 11] as Excel.Range).Value;

            // The sale-price sum goes in column B two rows under the totals, the row later
            // labelled GROSS TURNOVER. Column N holds each card's sale price, and SUM skips its
            // text header. Its value is read straight back for the profit calculation.
            oSheetCurrent.Cells[row+1, 2] = "=SUM(N1:N" + (row+1);
            Object salesTotal = (oSheetCurrent.Cells[row + 1, 2] as Excel.Range).Value;

            // Adds every grand total read back above except wastage and profit. diff is what
            // is left of the summed sale prices, rounded to 2 places, and it stands in as profit.
            // Example: sales 100000 and costs 70000 give diff 30000, so tot becomes 100000 and
            // profit shows as 30%.
            decimal tot = (Convert.ToDecimal(brickTotal) + Convert.ToDecimal(extraTotal) + Convert.ToDecimal(fundsTotal) + Convert.ToDecimal(labourTotal) + Convert.ToDecimal(cartageTotal) + Convert.ToDecimal(commTotal) + Convert.ToDecimal(overrideTotal) + Convert.ToDecimal(constructionTotal));
            decimal diff = Math.Round(Convert.ToDecimal(salesTotal) - tot, 2);
            tot = tot + diff;
            // Decimal division by a zero tot throws DivideByZeroException at the first percentage.
            // The exception is caught, which leaves the percentage row blank and column 12 at the
            // summed card profit.
            try//if exception then total is 0 and we dont need to recalculate
            {
                oSheetCurrent.Cells[row, 3] = ((Convert.ToDecimal(brickTotal) / tot) * 100) + "%";
                oSheetCurrent.Cells[row, 4] = ((Convert.ToDecimal(extraTotal) / tot) * 100) + "%";
                // Wastage is shown as a share of brick, not of the total. Example: 500 wastage on
                // 10000 brick prints "5.00% of Brick". With no brick the cell stays empty.
                if (Convert.ToDecimal(brickTotal) != 0)
                    oSheetCurrent.Cells[row, 5] = Math.Round(Convert.ToDecimal(wastageTotal) / Convert.ToDecimal(brickTotal) * 100, 2) + "% of Brick";
                oSheetCurrent.Cells[row, 6] = ((Convert.ToDecimal(constructionTotal) / tot) * 100) + "%";
                oSheetCurrent.Cells[row, 7] = ((Convert.ToDecimal(fundsTotal) / tot) * 100) + "%";
                oSheetCurrent.Cells[row, 8] = ((Convert.ToDecimal(labourTotal) / tot) * 100) + "%";
                oSheetCurrent.Cells[row, 9] = ((Convert.ToDecimal(cartageTotal) / tot) * 100) + "%";
                oSheetCurrent.Cells[row, 10] = ((Convert.ToDecimal(commTotal) / tot) * 100) + "%";
                oSheetCurrent.Cells[row, 11] = ((Convert.ToDecimal(overrideTotal) / tot) * 100) + "%";
                oSheetCurrent.Cells[row, 12] = ((Convert.ToDecimal(diff) / tot) * 100) + "%";

                // diff replaces the profit in the grand-totals row, so GROSS PROFIT below reads
                // it.
                oSheetCurrent.Cells[row - 1, 12] = diff;

            }
            catch
            {
            }




            row++;


            // This is only a label. The turnover value is the sale-price SUM formula already
            // placed in column B of this row.
            oSheetCurrent.Cells[row, 1] = "GROSS TURNOVER: ";

            

            row++;

            oSheetCurrent.Cells[row, 1] = "TOTAL VAT: ";
            // VAT is a formula on the turnover cell above, with the rate written into it as a
            // number when the sheet is built. Example: turnover 100000 at rate 15 gives 15000.
            oSheetCurrent.Cells[row, 2] = "=ROUND(B" + (row - 1) + "/100 *" + AllafenCache.getCache().AllafenWrapper.returnVAT(null) + ", 2)";

            row++;
            oSheetCurrent.Cells[row, 1] = "GROSS PROFIT: ";
            // Reads column 12 four rows up, the grand-totals row, which holds diff after a
            // successful percentage pass.
            oSheetCurrent.Cells[row, 2] = (oSheetCurrent.Cells[row - 4, 12] as Excel.Range).Value;

            row++;
            oSheetCurrent.Cells[row, 1] = "ACTUAL MTRS: ";
            // Each metre sum runs from row 1 to one row below its own, so it picks up every card's
            // value in that column and skips the header text.
            oSheetCurrent.Cells[row, 2] = "=SUM(R1:R" + (row + 1);
            row++;
            oSheetCurrent.Cells[row, 1] = "REP SAL MTRS: ";
            oSheetCurrent.Cells[row, 2] = "=SUM(S1:S" + (row + 1);

            row++;
            oSheetCurrent.Cells[row, 1] = "COMP SAL MTRS: ";
            oSheetCurrent.Cells[row, 2] = "=SUM(T1:T" + (row + 1);

            //Make Excel visible
            oExcel.Visible = true;
            // As in the detailed layout, Excel is shown and handed to the user before the logo and
            // autofit steps.
            oExcel.UserControl = true;

            // Adds the same optional logo as the detailed layout, and ignores failures in the same
            // way.
            try
            {
                Bitmap logoImage = new Bitmap(global::Allafen.Properties.Resources.allafen_logo);
                if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                {
                    oSheetCurrent.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Office.MsoTriState.msoFalse, Office.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch { }




            oSheetCurrent.get_Range(oSheetCurrent.Cells[1, 1], oSheetCurrent.Cells[100, 100]).EntireColumn.AutoFit();

        }

        /// <summary>
        /// Writes the same title block as printHeadings, but across A:T. It also fills the row 7
        /// strip with the coloured header and the column labels A to Q, because the summary layout
        /// has one heading row shared by all cards. Called with 1, it returns 7.
        /// </summary>
        private int printHeadings2(Excel._Worksheet oSheet, int row)
        {
            row++;



            int column = 1;
            Excel.Range range1, hRange;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 20]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 20]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Gross Profit";


            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 20]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 20]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 20]).Font.Italic = true;
            oSheet.Cells[row, 5] = "Q CLEAN";


            row++;
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            row++;
            range1 = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 20]);
            range1.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range1.Font.Bold = true;
            row++;
            row++;
            //Headings for the table
            int r = row;
            int cSP = column;                       // starting column for the table

            hRange = oSheet.get_Range(oSheet.Cells[row, cSP], oSheet.Cells[row, 20]);
            hRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            Excel.Range cRange = oSheet.get_Range(oSheet.Cells[r, 1], oSheet.Cells[1, 20]);
            cRange.EntireColumn.AutoFit();


            hRange.Font.Bold = true;
            hRange.Select();


            hRange.HorizontalAlignment = Excel.Constants.xlLeft;
            hRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            hRange.Borders.LineStyle = Excel.Constants.xlContinuous;
            hRange.Cells.EntireColumn.AutoFit();

            Excel.Range range2 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 20]);
            range2.Font.Bold = true;
            range2.Font.Bold = true;
            range2.Interior.Color = System.Drawing.Color.FromArgb(49, 174, 222);

            range2.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            range2.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

            oSheet.Cells[row, 1] = "CLIENT";
            oSheet.Cells[row, 2] = "ORDER #";
            oSheet.Cells[row, 3] = "RANDS BRICK";
            oSheet.Cells[row, 4] = "RANDS EXTRA";
            oSheet.Cells[row, 5] = "RANDS WASTAGE";
            oSheet.Cells[row, 6] = "CONSTRUCTION";
            oSheet.Cells[row, 7] = "FUNDS";
            oSheet.Cells[row, 8] = "LABOUR";
            oSheet.Cells[row, 9] = "CARTAGE";
            oSheet.Cells[row, 10] = "COMM";
            oSheet.Cells[row, 11] = "OVERRIDE";
            oSheet.Cells[row, 12] = "PROFIT";
            oSheet.Cells[row, 13] = "TOTAL";
            oSheet.Cells[row, 14] = "SALE PRICE";
            oSheet.Cells[row, 15] = "OVERQUOTE";
            oSheet.Cells[row, 16] = "PROFIT DIFF";
            oSheet.Cells[row, 17] = "RUBBLE FU";

            return row;
        }

        /// <summary>
        /// Writes one card as a data row and a percentage row, summing its jobs in memory rather
        /// than printing them. After the cost columns, the data row holds a Total formula, the sale
        /// price, an Overquote formula, the profit difference and the rubble write-off. The card's
        /// figures are added to the grand totals, and the returned row is two past the data row.
        /// </summary>
        private int printBody2(Excel._Worksheet oSheet, int row, ArrayList list, object card)
        {
            decimal totalRandsBrick = 0;
            decimal totalRandsWastage = 0;
            decimal totalRandsExra = 0;
            decimal totalcontruction = 0;
            decimal totalfunds = 0;
            decimal totallabour = 0;
            decimal totalcartage = 0;
            decimal totalcomm = 0;
            decimal totaloverride = 0;
            decimal totalprofit = 0;

            Jobcard jcard = (Jobcard)card;

            // The first card arrives at the heading row 7 and moves to row 8. Later cards arrive
            // on a free row, because the previous call returned one.
            if (row == 7)
                row++;

          

            oSheet.Cells[row, 1] = jcard.title + " " + jcard.surname + ", " + jcard.first_names;
            

            

            double cardTotal = 0;
            double rands_fu_total = 0;
            double rubbleTotalAfterWriteOff = 0;
            double profitAccumNoFU = 0;


            foreach (Jobs job in list)
            {
                ArrayList stockList = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + job.id + " AND is_rubble = 1");

                if (stockList.Count > 0)
                {
                    foreach (Order_Stock os in stockList)
                    {
                        if (os.remove_from_stock_to_order == 0 && (os.rubble_order - os.quantity > 0) && os.quantity != 0)
                        {
                            //Calculate this items worth
                            double stockPriceTotal = (os.cartage + os.price) / os.quantity;
                            double vatOnEach = (((os.cartage + os.price) / os.quantity) / 100) * AllafenCache.getCache().AllafenWrapper.returnVAT(null);
                            vatOnEach = (double)Math.Round((decimal)vatOnEach, 2, MidpointRounding.AwayFromZero);

                            stockPriceTotal += vatOnEach;

                            //Amount accumulated * number of items it was deducted for
                            rubbleTotalAfterWriteOff += stockPriceTotal * (os.rubble_order - os.quantity);
                        }
                    }
                }

                    // Per-job values, reset for every job. As in printBody, only the first stock
                    // line sets brick, extra and cartage.
                    double comm = 0;
                    double profit = 0;
                    double randsBrick = 0;
                    double cartage = 0;
                    double randsExtra = 0;

                    try
                    {
                        // NOT REMOVED FROM STOCK !!! THIS IS THE IMPORTANT BIT!!
                        ArrayList stockList2 = AllafenCache.getCache().connect.retrieveAll(new Order_Stock(), "WHERE job_id = " + job.id);
                        if (stockList2.Count > 0)
                        {
                            Order_Stock s = (Order_Stock)stockList2[0];

                            if (s.remove_from_stock_to_order == 0)
                            {
                                bool doFU = true;
                                if ((job.fu == 1) && (s.job_id == job.id))//shouldnt be doing calculation here
                                {
                                    doFU = false;
                                }

                                if (doFU)
                                {
                                    if (s.is_rubble == 0)
                                    {
                                        if (s.price != job.rands_profit)
                                        {
                                            // stock_type 1 sends the value to brick, and any other
                                            // type sends it to extra, so the two columns split the
                                            // same calculation.
                                            if (job.stock_type == 1)
                                                randsBrick += s.price;
                                            else
                                            {
                                                randsExtra += s.price;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        double order_rubble = s.rubble_order;
                                        if (order_rubble - s.quantity > 0 || s.quantity == 0)
                                        {//This is 2nd section, not the one that has its stock removed
                                            if (job.stock_type == 1)
                                                randsBrick += s.price;
                                            else
                                                randsExtra += s.price;
                                        }
                                        else
                                        {
                                            if (job.stock_type == 1)
                                                randsBrick += s.price - (s.price / s.quantity * (s.quantity - order_rubble));
                                            else
                                                randsExtra += s.price - (s.price / s.quantity * (s.quantity - order_rubble));
                                        }
                                    }
                                }

                                cartage = s.cartage;
                            }
                        }
                    }
                    catch
                    {
                    }


                // Brick joins the card sum only for jobs whose fu is not 1. For fu jobs the stock
                // step above leaves both brick and extra at 0.
                if (job.fu == 1)
                {

                    rands_fu_total += jcard.total_fu;
                   }
                else
                {
                    totalRandsBrick += (decimal)randsBrick;
                }

                totalRandsExra += (decimal)randsExtra;
                totalRandsWastage += (decimal)job.rands_wastage_amount_in_rands;
                totalcontruction += (decimal)job.rands_construction;
                totalfunds += (decimal)job.rands_funds;
                totallabour += (decimal)job.rands_labour;
                totalcartage += (decimal)cartage;

                // The actual commission is used when it is non-zero, otherwise the estimate. The
                // same fallback applies to override and profit, and these feed the per-card sums.
                if (job.actual_comm != 0)
                {
                    oSheet.Cells[row, 9] = job.actual_comm;
                    comm += job.actual_comm;
                    totalcomm += (decimal)job.actual_comm;
                }
                else
                {
                    oSheet.Cells[row, 9] = job.rands_commission;
                    comm += job.rands_commission;
                    totalcomm += (decimal)job.rands_commission;
                }
                if (job.actual_override != 0)
                {
                    totaloverride += (decimal)job.actual_override;
                    oSheet.Cells[row, 10] = job.actual_override;
                }
                else
                {
                    oSheet.Cells[row, 10] = job.rands_override;
                    totaloverride += (decimal)job.rands_override;
                }




                if (job.actual_profit != 0)
                {
                    oSheet.Cells[row, 11] = job.actual_profit;
                    profit += job.actual_profit;
                    totalprofit += (decimal)job.actual_profit;
                }
                else
                {
                    oSheet.Cells[row, 11] = job.rands_profit;
                    totalprofit += (decimal)job.rands_profit;
                    profitAccumNoFU += job.rands_profit;
                    profit += job.rands_profit;
                }

                profitAccumNoFU += job.actual_profit;

                cardTotal += randsExtra + randsBrick + job.rands_construction + job.rands_funds + job.rands_labour + job.rands_cartage + comm + job.rands_override + profit;
            }

            // The Order # column shows the region text plus the card id. The detailed layout
            // instead labels each job by its order.
            oSheet.Cells[row, 2] = AllafenCache.getCache().AllafenWrapper.glob.region + jcard.id;
            oSheet.Cells[row, 3] = totalRandsBrick;
            oSheet.Cells[row, 4] = totalRandsExra;
            oSheet.Cells[row, 5] = totalRandsWastage;
            oSheet.Cells[row, 6] = totalcontruction;
            // Funds includes the card's balanced_remaining. Commission, override and profit come
            // from the card, not from summing the jobs.
            oSheet.Cells[row, 7] = totalfunds + (decimal)jcard.balanced_remaining;
            
            
            oSheet.Cells[row, 8] = totallabour;
            oSheet.Cells[row, 9] = totalcartage;
            oSheet.Cells[row, 10] = jcard.total_com;
            oSheet.Cells[row, 11] = jcard.override_amount;
            oSheet.Cells[row, 12] = jcard.profit;


            // The same values are added to the grand totals, so the totals row equals the sum of
            // the card rows.
            FinaltotalRandsBrick += totalRandsBrick;
            FinalTotalRandsExtra += totalRandsExra;
            FinaltotalRandsWastage += totalRandsWastage;
            Finaltotalcontruction += totalcontruction;
            Finaltotalfunds += totalfunds + (decimal)jcard.balanced_remaining;
            Finaltotallabour += totallabour;
            Finaltotalcartage += totalcartage;
            Finaltotalcomm += (decimal)jcard.total_com;
            Finaltotaloverride += (decimal)jcard.override_amount;
            Finaltotalprofit += (decimal)jcard.profit;




            row++;
            // A card with no sale price leaves its percentage row empty.
            if (jcard.sale_price != 0)
            {
                // Wastage in column 5 gets no percentage here. The totals row shows it as a share
                // of brick instead.
                oSheet.Cells[row, 3] = ((totalRandsBrick / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 4] = ((totalRandsExra / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 6] = ((totalcontruction / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 7] = (((totalfunds + (decimal)jcard.balanced_remaining) / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 8] = ((totallabour / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 9] = ((totalcartage / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 10] = (((decimal)jcard.total_com / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 11] = (((decimal)jcard.override_amount / (decimal)jcard.sale_price) * 100) + "%";
                oSheet.Cells[row, 12] = (((decimal)jcard.profit / (decimal)jcard.sale_price) * 100) + "%";
            }

            // Applies borders from row 8 down to this card's percentage row across A:T, so the
            // range grows with each card.
            Excel.Range oRng = oSheet.get_Range(oSheet.Cells[8, 1], oSheet.Cells[row, 20]);
            oRng.HorizontalAlignment = Excel.Constants.xlLeft;
            oRng.Borders.Weight = Excel.XlBorderWeight.xlThin;
            oRng.Borders.LineStyle = Excel.Constants.xlContinuous;

            // Shades L:T of the percentage row grey. These columns have no percentage on that row
            // except profit.
            oSheet.get_Range(oSheet.Cells[row, 12], oSheet.Cells[row, 20]).Interior.Color = System.Drawing.Color.LightGray;

            row++;
            // Bolds and borders A:B over the eleven rows from the returned row on, which is where
            // the next card's rows are written.
            Excel.Range xlRng = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[(row + 10), 2]);
            xlRng.HorizontalAlignment = Excel.Constants.xlLeft;
            xlRng.Borders.Weight = Excel.XlBorderWeight.xlThin;
            xlRng.Borders.LineStyle = Excel.Constants.xlContinuous;
            xlRng.Font.Bold = true;

            //calculation
            string cardRow = (row - 2).ToString();
            // row is now two past the data row, so cardRow is the card's data row. The Total
            // formula adds C, D and F to L of that row, leaving out wastage in E. Example: cardRow
            // 8 gives =SUM(C8+D8+F8+G8+H8+I8+J8+K8+L8).
            string tmpFormula = "=SUM(C" + cardRow + "+D" + cardRow + "+F" + cardRow + "+G" + cardRow + "+H" + cardRow + "+I" + cardRow + "+J" + cardRow + "+K" + cardRow + "+L" + cardRow + ")";
            oSheet.Cells[row - 2, 13] = tmpFormula;
            oSheet.Cells[row - 2, 14] = jcard.sale_price;
            // Overquote is a live formula, sale price minus Total. A positive value means the sale
            // price exceeds the summed costs and profit.
            oSheet.Cells[row - 2, 15] = "=N" + (row - 2) + "-M" + (row - 2);

            // The same profit difference as the detailed layout: the stored card profit minus the
            // job profits shown.
            oSheet.Cells[row - 2, 16] = jcard.profit - profitAccumNoFU;
            oSheet.Cells[row - 2, 17] = rubbleTotalAfterWriteOff;

            // Returns the row after the percentage row, which is where the next card's data row
            // goes.
            return row;
        }

        /// <summary>
        /// Disposes the designer's component container when managed resources are being released,
        /// then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The From and To pickers set the range, the checkbox picks the layout,
        /// Show runs button1_Click and Exit closes the form. The icon is loaded from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrossProfit));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbShowDetails = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(123, 65);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Show";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(123, 94);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Exit";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(52, 13);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(146, 20);
            this.dateTimePicker1.TabIndex = 2;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(53, 39);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(145, 20);
            this.dateTimePicker2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "From:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "To:";
            // 
            // cbShowDetails
            // 
            this.cbShowDetails.AutoSize = true;
            this.cbShowDetails.Location = new System.Drawing.Point(29, 69);
            this.cbShowDetails.Name = "cbShowDetails";
            this.cbShowDetails.Size = new System.Drawing.Size(88, 17);
            this.cbShowDetails.TabIndex = 6;
            this.cbShowDetails.Text = "Show Details";
            this.cbShowDetails.UseVisualStyleBackColor = true;
            // 
            // GrossProfit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(219, 130);
            this.Controls.Add(this.cbShowDetails);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GrossProfit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gross Profit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
