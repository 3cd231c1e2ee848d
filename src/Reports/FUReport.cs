/*
 * Builds an Excel sheet of follow-up charges for a single job card: title block, column headings,
 * data rows and a closing total line. createReport casts card to Jobcard and threads the row
 * number through printHeadings and then printBody. It then shows Excel and tries to place a logo
 * file in the top-left corner. card must be a Jobcard and every item in jobs a Jobs object, or the
 * casts throw.
 */
using System;
using System.Collections;
using Microsoft.Office.Interop.Excel;

namespace Allafen.Reports
{
    class FUReport
    {

        public void createReport(object card, ArrayList jobs)
        {
            Objects.Jobcard jobcard = (Objects.Jobcard)card;

            //Load report
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oXL.Workbooks.Add(System.Reflection.Missing.Value).ActiveSheet;

            //Setup landscape printing settings
            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception e) { }

            int row = 1;

            row = printHeadings(oSheet, row);
            row = printBody(oSheet, row, jobs, jobcard);

            oXL.Visible = true;
            // Excel is made visible before the logo is added, so the user sees the sheet even if
            // the image step fails.
            oXL.UserControl = true;
            try
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(Properties.Resources.allafen_logo);

                // The picture is embedded rather than linked, placed 5 points from the top-left
                // and sized 180 by 60. Errors in this block are ignored.
                if (System.IO.File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                    oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse,
                        Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5,
                        180, 60);
            }
            catch { }

            // Column widths are fitted last so they match every value written by printBody.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
        }

        private int printHeadings(_Worksheet oSheet, int row)
        {
            // Trace from row 1: the title goes on row 2, the subtitle on row 3 and the date on row
            // 4. The box covers rows 1 to 5 across columns 1 to 8, and the headings land on row 7,
            // which is returned.
            row++;
            int column = 1;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Constants.xlCenter;
            oSheet.Cells[row, 5] = "FU JOBS";
            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Constants.xlCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).Font.Italic = true;

            oSheet.Cells[row, 5] = "Q CLEAN";
            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            row++;

            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);
            range.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin,
            XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            row++;
            row++;

            int col = column;
            Microsoft.Office.Interop.Excel.Range range1 = oSheet.get_Range(oSheet.Cells[row, col], oSheet.Cells[row, 5]);
            range1.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin,
            XlColorIndex.xlColorIndexAutomatic, 1);

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();

            range1.Font.Bold = true;
            range1.Select();
            range1.HorizontalAlignment = Constants.xlLeft;
            range1.Borders.Weight = XlBorderWeight.xlThin;
            range1.Borders.LineStyle = XlLineStyle.xlContinuous;
            range1.Cells.EntireColumn.AutoFit();


            oSheet.Cells[row, column++] = "ORDER#";
            oSheet.Cells[row, column++] = "ALLOCATED TO";
            oSheet.Cells[row, column++] = "CUSTOMER";
            oSheet.Cells[row, column++] = "FU JOB";
            oSheet.Cells[row, column++] = "FU TOTAL";

            // Five headings leave column at 6, so the decrement makes range2 span columns 1 to 5
            // of the heading row.
            column--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();

            if (column == 0) column = 1;
            Microsoft.Office.Interop.Excel.Range range2 = oSheet.get_Range(oSheet.Cells[row, col++], oSheet.Cells[row, column]);
            range2.Font.Bold = true;
            range2.Font.Bold = true;
            range2.Interior.Color = System.Drawing.Color.FromArgb(49, 174, 222);
            range2.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            range2.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;

            return row;
        }

        private int printBody(_Worksheet oSheet, int row, ArrayList list, object card)
        {
            row++;
            Objects.Jobcard jobcard = (Objects.Jobcard)card;

            // Each job adds either one summary row, when fu is 1, or one row per matching rubble
            // stock order. A job whose query returns no orders adds no rows.
            foreach (Objects.Jobs job in list)
            {
                int column = 1;

                if (job.fu == 1)
                {
                    ArrayList stock = Allafen.Cache.AllafenCache.getCache().connect.retrieveAll(new Allafen.Objects.Order_Stock(), "WHERE job_id = " + job.id);
                    double total = 0;

                    foreach (Objects.Order_Stock order in stock)
                    {
                        // returnVAT's result is treated as a percentage and added on. For example,
                        // price 100, cartage 20 and VAT 15 give 120/100*15 + 120 = 138.
                        total = total + ((order.price + order.cartage) / 100d) * Allafen.Cache.AllafenCache.getCache().AllafenWrapper.returnVAT(null) + order.price + order.cartage;
                    }



                    oSheet.Cells[row, column++] = Allafen.Cache.AllafenCache.getCache().AllafenWrapper.glob.region + jobcard.id;
                    oSheet.Cells[row, column++] = jobcard.allocated_to;
                    oSheet.Cells[row, column++] = jobcard.title + ", " + jobcard.first_names + ", " + jobcard.surname;
                    oSheet.Cells[row, column++] = job.stock_code;
                    // Labour is added after VAT, so it carries no VAT.
                    oSheet.Cells[row, column++] = total + job.rands_labour;

                    row++;
                }
                else
                {
                    ArrayList stock = Allafen.Cache.AllafenCache.getCache().connect.retrieveAll(new Allafen.Objects.Order_Stock(), "WHERE job_id = " + job.id + " AND is_rubble = 1");

                    foreach (Objects.Order_Stock order in stock)
                    {
                        column = 1;
                        oSheet.Cells[row, column++] = Allafen.Cache.AllafenCache.getCache().AllafenWrapper.glob.region + jobcard.id;
                        oSheet.Cells[row, column++] = jobcard.allocated_to;
                        oSheet.Cells[row, column++] = jobcard.title + ", " + jobcard.first_names + ", " + jobcard.surname;
                        oSheet.Cells[row, column++] = job.stock_code;
                        // Cost per unit times the units ordered beyond quantity. For example,
                        // price 90, cartage 10, quantity 4 and rubble_order 6 give 100/4 * 2 = 50,
                        // and with VAT 15 the cell shows 50 + 50/100*15 = 57.5.
                        double total = (((order.price + order.cartage) / order.quantity) * (order.rubble_order - order.quantity));
                        oSheet.Cells[row, column++] = total + total / 100 * Allafen.Cache.AllafenCache.getCache().AllafenWrapper.returnVAT(null);


                        row++;
                    }
                }
            }

            // The two increments leave one blank row between the data and the total line.
            row++;
            row++;

                    oSheet.Cells[row, 1] = "TOTAL";
                    // The total shows the card's stored total_fu, formatted as rands, not a sum of
                    // the rows written above.
                    oSheet.Cells[row, 2] = Allafen.Cache.AllafenCache.getCache().AllafenWrapper.returnPriceInRands(jobcard.total_fu.ToString());
            
            return row;
        }
    }
}
