/*
 * Builds a sheet of unpaid petrol amounts from job cards with petrol_paid = 0, grouped by the
 * agent each card is allocated to, with a subtotal for each agent and a grand total. The sheet is
 * then protected, exported to a time-stamped PDF and opened, while Excel stays hidden and is quit.
 * createReport calls printHeadings, printBody and printFooter in that order, and each call starts
 * from the row the previous one returned. The PetrolTotal field is added to in printBody and read
 * and reset to zero in printFooter, so printFooter must come after printBody.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Allafen.Cache;
using Allafen.Objects;
using Allafen.Properties;

using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using _Application = Microsoft.Office.Interop.Excel._Application;
using _Worksheet = Microsoft.Office.Interop.Excel._Worksheet;

namespace Allafen.Reports
{
    class OutstandingPetrol
    {
        /// <summary>
        /// Grand total of every petrol amount written by printBody. printFooter resets it, so a
        /// second createReport call on the same instance starts again from zero.
        /// </summary>
        double PetrolTotal = 0;
        #region Methods
        /// <summary>
        /// Builds the workbook while Excel stays hidden, exports it as a PDF under
        /// FileLocations\OutstandingPetrol, closes everything and opens the PDF.
        /// </summary>
        public void createReport()
        {
            //create a new workbook
            Microsoft.Office.Interop.Excel.Application excelStartup = new ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = excelStartup.Workbooks.Add(Missing.Value);

            _Worksheet oSheet = (_Worksheet)excelWorkBook.ActiveSheet;

            try
            {
                // Zoom has to be off for the fit settings to take effect: one page wide and at
                // most ten pages tall. Failures are ignored.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception)
            {
            }

            int row = 1;
            row = printHeadings(oSheet, row);
            row = printBody(oSheet, row);
            printFooter(oSheet, row);
            // Excel is never shown, because the PDF is the output the user sees.
            excelStartup.Visible = false;
            excelStartup.UserControl = true;

            try
            {
                Bitmap b = new Bitmap(global::Allafen.Properties.Resources.allafen_logo);
                // The logo is added only when the file exists at this fixed path, at 5,5 with a
                // size of 180 by 60 points; any error is ignored.
                if (System.IO.File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch 
            {
            }

            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Protects the sheet contents with userInterfaceOnly set, keeps the current
            // drawing-object and scenario settings, and leaves the remaining options at their
            // defaults.
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            try
            {
                // FileLocations is joined straight to the folder name, so it must already end with
                // a path separator.
                if (!System.IO.Directory.Exists(Cache.AllafenCache.getCache().AllafenWrapper.FileLocations + "OutstandingPetrol\\"))
                {
                    System.IO.Directory.CreateDirectory(Cache.AllafenCache.getCache().AllafenWrapper.FileLocations + "OutstandingPetrol");
                }

                // The name ends in a timestamp down to the minute, so two runs in the same minute
                // give the same file name. The path has no extension, and the file that is opened
                // adds ".pdf" to it.
                string pdf = Cache.AllafenCache.getCache().AllafenWrapper.FileLocations + "OutstandingPetrol\\OP" + DateTime.Now.ToString("yyyy-MM-ddHHmm");
                excelWorkBook.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, pdf,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // The workbook closes without saving and Excel quits before the PDF is opened, so
                // the PDF is the only output left. Any failure in this block is ignored, so
                // nothing may be opened.
                excelWorkBook.Close(false, Type.Missing, Type.Missing);

                excelStartup.Quit();

                System.Diagnostics.Process.Start(pdf + ".pdf");
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Lays out the same heading block as the other reports, but across eight columns. Starting
        /// at row 1, it boxes A1:H5 and puts the header on row 7, which is the value returned.
        /// </summary>
        private int printHeadings(_Worksheet oSheet, int row)
        {
            row++;

            int col = 1;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Outstanding Petrol";

            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 5] = "Q CLEAN";

            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            row++;

            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);

            range.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);

            range.Font.Bold = true;

            row++;

            row++;

            int startcol = col;
            // Covers A to H, matching the eight data columns written below.
            Microsoft.Office.Interop.Excel.Range range2 = oSheet.get_Range(oSheet.Cells[row, startcol], oSheet.Cells[row, 8]);
            range2.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();
            
            range2.Font.Bold = true;
            range2.Select();
            range2.HorizontalAlignment = Constants.xlLeft;
            range2.Borders.Weight = XlBorderWeight.xlThin;
            range2.Borders.LineStyle = Constants.xlContinuous;
            range2.Cells.EntireColumn.AutoFit();

            //print text to the correct column
            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "ALLOCATED TO";
            oSheet.Cells[row, col++] = "CUSTOMER";
            oSheet.Cells[row, col++] = "PETROL R";
            oSheet.Cells[row, col++] = "CONTRACT PRICE";
            oSheet.Cells[row, col++] = "DEPOSIT PAID";
            oSheet.Cells[row, col++] = "TOTAL PAID R";
            oSheet.Cells[row, col++] = "TOTAL DUE R";

            // Eight headers leave col at 9, so this brings it back to 8 for the shaded range.
            col--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();

            if (col == 0)
                col = 1;

            Microsoft.Office.Interop.Excel.Range range3 = oSheet.get_Range(oSheet.Cells[row, startcol++], oSheet.Cells[row, col]); 
            
            


            range3.Font.Bold = true;
            range3.Font.Bold = true;
            range3.Interior.Color = Color.FromArgb(49, 174, 222);
            
            range3.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            range3.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;
            return row;
        }

        /// <summary>
        /// Writes one row per petrol job, grouped by agent. Each time the agent changes, it adds a
        /// subtotal row, a blank row and a repeated header row. It also adds every amount to
        /// PetrolTotal, then returns the row after the final subtotal.
        /// </summary>
        private int printBody(_Worksheet oSheet, int row)
        {
            row++;

            int startrow = row;
            // Ordering by allocated_to keeps each agent's cards next to each other, and the
            // change-of-agent check below depends on this.
            ArrayList jobs = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND petrol_paid = 0 ORDER BY allocated_to");


            if (jobs.Count > 0)
            {

                string lastAgent = "";
                double agentTotal = 0;
                foreach (Jobcard jc in jobs)
                {

                    // Only jobs on this card with a nonzero petrol amount become rows. A card
                    // without such jobs writes nothing and leaves lastAgent unchanged. `order` is
                    // in backticks because ORDER is an SQL keyword.
                    ArrayList jobList = AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '" + jc.id + "' AND deleted = 'no' AND petrol_amount != 0");
                    foreach (Jobs j in jobList)
                    {
                        // Trace with agents A, A, B starting at row 8: A fills rows 8 and 9, row
                        // 10 stays blank, A's subtotal goes on 11, row 12 stays blank, the header
                        // goes on 13 and B's row on 14.
                        if (lastAgent != "" && lastAgent != jc.allocated_to)
                        {
                            row++;
                            oSheet.Cells[row, 1] = "TOTAL  DUE:";
                            oSheet.Cells[row, 2] = agentTotal;

                            

                            oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 2]).HorizontalAlignment = XlHAlign.xlHAlignLeft;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]).Font.Bold = true;

                            row++;
                            agentTotal = 0;
                            lastAgent = jc.allocated_to;
                            row++;

                            int col = 1;

                            //print text to the correct column
                            oSheet.Cells[row, col++] = "ORDER#";
                            oSheet.Cells[row, col++] = "ALLOCATED TO";
                            oSheet.Cells[row, col++] = "CUSTOMER";
                            oSheet.Cells[row, col++] = "PETROL R";
                            oSheet.Cells[row, col++] = "CONTRACT PRICE";
                            oSheet.Cells[row, col++] = "DEPOSIT PAID";
                            oSheet.Cells[row, col++] = "TOTAL PAID R";
                            oSheet.Cells[row, col++] = "TOTAL DUE R";

                            col--;
                            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();

                            if (col == 0)
                                col = 1;

                            Microsoft.Office.Interop.Excel.Range range3 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col]);




                            range3.Font.Bold = true;
                            range3.Font.Bold = true;
                            range3.Interior.Color = Color.FromArgb(49, 174, 222);

                            range3.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
                            range3.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;



                            row++;
                        }
                        // The first written row sets lastAgent, so no subtotal comes before the
                        // first group.
                        if (lastAgent == "")
                            lastAgent = jc.allocated_to;

                        // The order number is the cached region prefix joined directly to the card
                        // id.
                        oSheet.Cells[row, 1] = Cache.AllafenCache.getCache().AllafenWrapper.glob.region + jc.id;
                        oSheet.Cells[row, 2] = jc.allocated_to;
                        oSheet.Cells[row, 3] = jc.title + ", " + jc.first_names + ", " + jc.surname;
                        oSheet.Cells[row, 4] = "R" + j.petrol_amount;
                        oSheet.Cells[row, 5] = "R" + jc.contract_price;
                        oSheet.Cells[row, 6] = "R" + jc.deposit;
                        oSheet.Cells[row, 7] = "R" + jc.payment_made;
                        oSheet.Cells[row, 8] = "R" + jc.payment_due;

                        // Only the petrol amount is summed; the contract and payment columns are
                        // shown for reference.
                        agentTotal += j.petrol_amount;
                        PetrolTotal += j.petrol_amount;
                        row++;
                    }
                }

                // Writes the subtotal for the last agent. If cards exist but none has a petrol
                // job, this still writes a TOTAL DUE of R0.
                row++;
                oSheet.Cells[row, 1] = "TOTAL DUE:";
                oSheet.Cells[row, 2] = "R" + agentTotal;

                oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 2]).HorizontalAlignment = XlHAlign.xlHAlignLeft;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]).Font.Bold = true;




                // Adds thin borders and left alignment to every cell from the first data row
                // through the final subtotal in columns A to H.
                Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[startrow, 1], oSheet.Cells[row, 8]);
                range.Select();
                range.HorizontalAlignment = Constants.xlLeft;
                range.Borders.Weight = XlBorderWeight.xlThin;
                range.Borders.LineStyle = Constants.xlContinuous;
                row++;
            }

            return row;
        }

        /// <summary>
        /// Writes the grand total one row below the body with a double bottom border, then resets
        /// PetrolTotal so the amount is not carried into a later report.
        /// </summary>
        private void printFooter(_Worksheet oSheet, int row)
        {
            row++;

            //print text to the correct column
            oSheet.Cells[row, 1] = "TOTAL Outstanding:";
            oSheet.Cells[row, 2] = "R" + PetrolTotal;
            PetrolTotal = 0;
            ((Range)oSheet.Cells[row, 2]).Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlDouble;
            ((Range)oSheet.Cells[row, 2]).Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
            ((Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }
        #endregion
    }
}
