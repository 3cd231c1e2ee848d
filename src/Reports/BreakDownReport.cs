/*
 * Builds an Excel breakdown sheet for one job card through Office interop, listing each of its
 * jobs with cost columns, column totals and a summary block. createReport loads the card's
 * non-deleted jobs, opens a new workbook, then passes a shared row counter through printHeadings
 * and printBody, each returning the last row it used. printHeadings fills rows 2 to 7 and its
 * heading row is 7, so printBody starts jobs on row 8, which its SUM formulas assume. Afterwards
 * Excel is shown to the user, a logo is added if its file exists, and columns are autofitted.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;

using Allafen.Cache;
using Excel = Microsoft.Office.Interop.Excel; 

namespace Allafen.Reports
{
    class BreakDownReport
    {

        public void createReport(object card)
        {
            Allafen.Objects.Jobcard c = (Allafen.Objects.Jobcard)card;
            // Jobs are selected by their order column matching the card id, with order backquoted
            // because it is an SQL keyword; the id is concatenated straight into the clause.
            ArrayList list = AllafenCache.getCache().connect.retrieveAll(new Allafen.Objects.Jobs(), "WHERE deleted ='no' AND `order` = " + c.id);

            Excel.Application oXL;
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;

            // Starts a new Excel instance and adds a blank workbook; Missing.Value leaves the
            // template argument at its default.
            oXL = new Excel.ApplicationClass();
            oWB = (Excel._Workbook)oXL.Workbooks.Add(Missing.Value);
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;
                      
                //make changes to the PageSetup property of the worksheet
                //this changes are used to fit the entire worksheet on one A4 printout
                try
                {
                    // Zoom has to be switched off for the FitToPages settings to apply; any
                    // page-setup failure is swallowed so the report is still built.
                    oSheet.PageSetup.Zoom = false;
                    oSheet.PageSetup.FitToPagesWide = 1;
                    oSheet.PageSetup.FitToPagesTall = 10;
                }
                catch (Exception)
                {

                }

                
                // Row 1 is left for the header box; each printer returns the last row it wrote so
                // the next one continues from there.
                int row = 1;
                row = printHeadings(oSheet, row);
                row = printBody(oSheet, row, list, card);

                //return control of Excel to the user
                oXL.Visible = true;
                // UserControl hands the Excel instance to the user, so it stays open after this
                // method returns.
                oXL.UserControl = true;
                try
                {
                    // The picture is inserted only from the file on disk, unlinked and saved with
                    // the workbook, at 5,5 with a 180 by 60 point size; any error here is ignored.
                    Bitmap q_logo = new Bitmap(Allafen.Properties.Resources.allafen_logo);
                    if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                    {
                        oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                    }
                }
                catch { }
 
            //Auto fit the columns for the worksheet
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();               
                     
        }

         /// <summary>
        /// Print Headings row 
        /// </summary>
        /// <param name="oSheet">worksheet</param>
        /// <param name="row">current row</param>
        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            // Row trace from an input of 1: title on row 2, subtitle on 3, date on 4; row is then
            // 5, so the bordered title box spans rows 1 to 5, columns A to K.
            row++;
            int pCol = 1;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Breakdown";
            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).Font.Italic = true;
            oSheet.Cells[row, 5] = "NORTHWIND SERVICES";
            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = System.DateTime.Today.ToShortDateString();
            row++;
            //Format Title Section
            Excel.Range oRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 11]);
            oRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oRange.Font.Bold = true;

            // Two increments leave row 6 blank and put the headings on row 7.
            row++;
            
            row++;

            int startCol = pCol;
            Excel.Range oRng = oSheet.get_Range(oSheet.Cells[row, startCol], oSheet.Cells[row, 11]);
            oRng.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 11]).EntireColumn.AutoFit();

            oRng.Font.Bold = true;
            oRng.Select();
            oRng.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            //Add Lines
            oRng.Borders.Weight = Excel.XlBorderWeight.xlThin;
            oRng.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            oRng.Cells.EntireColumn.AutoFit();
                        
            //Assign column headings
           
            oSheet.Cells[row, pCol++] = "ORDER#";
            oSheet.Cells[row, pCol++] = "STOCK CODE";
            oSheet.Cells[row, pCol++] = "RANDS BRICK";
            oSheet.Cells[row, pCol++] = "RANDS WASTAGE";
            oSheet.Cells[row, pCol++] = "CONSTRUCTION";
            oSheet.Cells[row, pCol++] = "FUNDS";
            oSheet.Cells[row, pCol++] = "LABOUR";
            oSheet.Cells[row, pCol++] = "CARTAGE";
            oSheet.Cells[row, pCol++] = "COMM";
            oSheet.Cells[row, pCol++] = "OVERRIDE";
            oSheet.Cells[row, pCol++] = "PROFIT";
            // After eleven headings pCol is 12, so stepping back gives 11, the last heading
            // column.
            pCol--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 11]).EntireColumn.AutoFit();

            if (pCol == 0) pCol = 1;

            // startCol++ is a post-increment, so the coloured range still starts at column 1 and
            // runs to column 11.
            oRng = oSheet.get_Range(oSheet.Cells[row, startCol++], oSheet.Cells[row, pCol]);
            oRng.Font.Bold = true;
            oRng.Font.Bold = true;
/////////Background
            oRng.Interior.Color = Color.FromArgb(49, 174, 222);
            oRng.Borders[Excel.XlBordersIndex.xlEdgeBottom].
                LineStyle = Excel.XlLineStyle.xlContinuous;
            oRng.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;

            // Returns the heading row itself, not the next free row; printBody increments before
            // writing.
            return row;
        }



        private int printBody(Excel._Worksheet oSheet, int row, ArrayList list, object card)
        {
            Allafen.Objects.Jobcard jobcard = (Allafen.Objects.Jobcard)card;
            // The cached order entry is looked up by the job card id and supplies per-job stock
            // settings below.
            OrderWrapper order = (OrderWrapper)AllafenCache.getCache().AllafenWrapper.Orders[jobcard.id];
            row++;
            int startCol = 1;
            double total = 0, totalProfit = 0, totalFU = 0;
            double rubble_price = 0;
            // The card's total_fu is kept to subtract from the commission column total.
            double fu = jobcard.total_fu;

            foreach (Allafen.Objects.Jobs job in list)
            {

                // Rubble stock lines are queried separately for every job; their charges add to
                // one running rubble_price for the whole card.
                ArrayList rubble = AllafenCache.getCache().connect.retrieveAll(new Allafen.Objects.Order_Stock(),
                                                                                  "WHERE job_id = " + job.id + " AND is_rubble = 1");
                if (rubble.Count > 0)
                {
                    foreach (Allafen.Objects.Order_Stock rub in rubble)
                    {
                        // Only rubble ordered beyond the stocked quantity is charged; a zero or
                        // negative excess adds nothing, and so does a row with no quantity to
                        // price a load by.
                        if ((rub.rubble_order - rub.quantity) > 0 && rub.quantity != 0)
                        {
                            // Unit price is cartage plus price spread over the quantity.
                            double unitPrice = (rub.cartage + rub.price) / rub.quantity;
                            // VAT is the unit price divided by 100 times the VAT rate, rounded to
                            // cents. Example: cartage 50, price 150, quantity 4 gives unit 50; at
                            // rate 15 VAT is 7.50, so 57.50 a unit, and rubble_order 6 charges the
                            // excess 2 for 115.
                            double unitVat = ((rub.cartage + rub.price) / rub.quantity) / 100 * AllafenCache.getCache().AllafenWrapper.returnVAT(null);
                            unitVat = (double)Math.Round((decimal)unitVat, 2, MidpointRounding.AwayFromZero);
                            unitPrice = unitPrice + unitVat;
                            rubble_price = rubble_price + (unitPrice * (rub.rubble_order - rub.quantity));
                        }
                    }
                }

                double randsBrick = 0, comm = 0, profit = 0, rbfu = 0, rowTotal;
                Allafen.Objects.stock_as_is so;

                // Stock is looked up by job id; with no entry, or with profit_only set, the brick
                // value stays 0.
                so = (Allafen.Objects.stock_as_is)order.stock[job.id];
                if (so != null)
                {
                    if (so.profit_only == 0)
                    {
                        randsBrick += (so.rands_brick * job.quantity);
                    }
                }

                startCol = 1;
                // A job flagged fu gets an " FU" suffix on its order number in column A.
                if (job.fu == 1)
                {
                    totalFU += jobcard.total_fu;
                    rbfu += jobcard.total_fu;
                    oSheet.Cells[row, startCol] = job.order + " FU";
                }
                else
                {
                    oSheet.Cells[row, startCol] = job.order;
                }
                startCol++;
                oSheet.Cells[row, startCol++] = job.stock_code;
                oSheet.Cells[row, startCol++] = randsBrick;
                oSheet.Cells[row, startCol++] = job.rands_wastage_amount_in_rands;
                oSheet.Cells[row, startCol++] = job.rands_construction;
                oSheet.Cells[row, startCol++] = job.rands_funds;
                oSheet.Cells[row, startCol++] = job.rands_labour;
                oSheet.Cells[row, startCol++] = job.rands_cartage;

                // A non-zero actual commission is shown and used in place of the rated commission.
                if (job.actual_comm != 0)
                {
                    oSheet.Cells[row, startCol++] = job.actual_comm;
                    comm += job.actual_comm;
                }
                else
                {
                    oSheet.Cells[row, startCol++] = job.rands_commission;
                    comm += job.rands_commission;
                }

                oSheet.Cells[row, startCol++] = job.rands_override;

                //Check if actual profit is non-zero
                if (job.actual_profit != 0)
                {
                    oSheet.Cells[row, startCol++] = job.actual_profit;
                    profit += job.actual_profit;
                }
                else
                {
                    oSheet.Cells[row, startCol++] = job.rands_profit;
                    totalProfit += job.rands_profit;
                    profit += job.rands_profit;
                }

                // In the else branch actual_profit is zero, so totalProfit always gains exactly
                // the profit value written in column K.
                totalProfit += job.actual_profit;

                // comm and profit are declared inside the loop, so they hold only this job's
                // values; the row total is the sum of the ten money columns written for it.
                rowTotal = randsBrick + job.rands_wastage_amount_in_rands + job.rands_construction + job.rands_funds +
                    job.rands_labour + job.rands_cartage + comm + job.rands_override + profit;

                total += rowTotal;
                row++;

            }


            // Totals sit on the row after the last job and sum from row 8, the first body row
            // fixed by printHeadings' layout. With three jobs on rows 8 to 10, this row is 11 and
            // reads =SUM(C8:C10).
            oSheet.Cells[row, 3] = "=SUM(C8:C" + (row - 1) + ")";
            oSheet.Cells[row, 4] = "=SUM(D8:D" + (row - 1) + ")";
            oSheet.Cells[row, 5] = "=SUM(E8:E" + (row - 1) + ")";
            oSheet.Cells[row, 6] = "=SUM(F8:F" + (row - 1) + ")";
            oSheet.Cells[row, 7] = "=SUM(G8:G" + (row - 1) + ")";
            oSheet.Cells[row, 8] = "=SUM(H8:H" + (row - 1) + ")";
            oSheet.Cells[row, 9] = "=SUM(I8:I" + (row - 1) + ") - " + fu.ToString(System.Globalization.CultureInfo.InvariantCulture);
            oSheet.Cells[row, 10] = "=SUM(J8:J" + (row - 1) + ")";
            oSheet.Cells[row, 11] = "=SUM(K8:K" + (row - 1) + ")";
            row++;

            // Row has already moved past the totals line, so the bordered block runs from row 8 to
            // one row below the totals.
            Excel.Range oRange = oSheet.get_Range(oSheet.Cells[8, 1], oSheet.Cells[row, 11]);
            oRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            oRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            oRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

            row++;
            // One blank row follows, then a five-row, two-column bold block for the summary labels
            // and values.
            Excel.Range oRng = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 4, 2]);
            oRng.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            oRng.Borders.Weight = Excel.XlBorderWeight.xlThin;
            oRng.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            oRng.Font.Bold = true;

            oSheet.Cells[row, 1] = "TOTAL";
            oSheet.Cells[row, 2] = total;
            row++;
            oSheet.Cells[row, 1] = "SALE PRICE";
            oSheet.Cells[row, 2] = jobcard.sale_price;
            row++;
            oSheet.Cells[row, 1] = "OVERQUOTE";
            // Overquote is sale price less the computed total, for example 10000 minus 9200 gives
            // 800.
            oSheet.Cells[row, 2] = jobcard.sale_price - total;
            row++;
            oSheet.Cells[row, 1] = "PROFIT DIFF";
            // Profit difference compares the card's stored profit with the summed per-job profit
            // from column K.
            oSheet.Cells[row, 2] = jobcard.profit - totalProfit;
            row++;
            oSheet.Cells[row, 1] = "RUBBLE FU";
            oSheet.Cells[row, 2] = rubble_price;
            return row;
        }

    }
}
