/*
 * Builds a per-sales-rep override statement in an Excel worksheet through Office interop, then
 * either shows it or exports it to PDF. The View button clears the shared running total and save
 * flag. It then calls createReport2, which runs printHeadings2, printBody2 and printFooter2 in
 * that order, each taking and returning the next free row. printBody2 reads job cards for the rep
 * chosen in the combo box, adds their override amounts to Total, and sets saveReport when it finds
 * unpaid ones, which it marks paid in the database. createReport2 then uses saveReport to choose
 * between a view-only sheet and a saved, opened PDF. A second set of methods builds a commission
 * invoice sheet in the same step-by-step way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;
using Allafen.Objects;
using Allafen.Cache;
using Allafen.Orders;
using System.IO;
using MySql.Data.MySqlClient;

namespace Allafen.Reports
{
    public partial class PayOverride : Form
    {
        /// <summary>
        /// Running sum of the amounts the body methods write. It is cleared by the View handler and
        /// by printFooter, and read by both footers.
        /// </summary>
        double Total;
        double TotalDeductions;
        double salesRepTotal;
        double petrolAmount;
        /// <summary>
        /// Becomes true only after printBody2 finds unpaid override cards. createReport2 and
        /// printFooter2 read it to choose between exporting with cards marked paid and a view-only
        /// sheet with a note.
        /// </summary>
        bool saveReport;

        string empName = "";

        public PayOverride()
        {
            InitializeComponent();

            // The items must be ComboBoxItem objects, because printBody and printBody2 cast
            // SelectedItem to that type and read its text or id.
            comboBox1.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getAllEmployeesCB());
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // These fields outlive each click, so they are cleared first. Without this, a second
            // View would add to the previous run's total and could reuse the previous run's save
            // decision.
            saveReport = false;
            Total = 0;
            TotalDeductions = 0;

            createReport2();
        }

        //Redundant method
        private void createReport()
        {
            #region Function header

            // Starts a hidden Excel instance with one new workbook. Headings, body and footer are
            // then written in order into its active sheet, each call returning the next free row.
            Excel.Application excelApplication = new Excel.Application();
            Excel._Workbook workbook = (Excel._Workbook)(excelApplication.Workbooks.Add(Type.Missing));
            Excel._Worksheet oSheet = (Excel._Worksheet)workbook.ActiveSheet;
            int row = 1;

            #endregion

            row = printHeadings(oSheet, row);

            row = printBody(oSheet, row);

            printFooter(oSheet, row);

            //If it needs to be visible, to select a file name to save a copy to
            excelApplication.Visible = false;
            excelApplication.UserControl = true;

            try
            {
                Bitmap logo = new Bitmap(Allafen.Properties.Resources.allafen_logo);
                // The logo is added only when the fixed local logo file exists. Any failure while
                // adding it is swallowed, so the report still completes.
                if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch
            {
            }

            // Autofitting the first 100 columns after every row is written sizes them to their
            // final content.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Locks the finished sheet with a fixed password before it is exported.
            oSheet.Protect("SHEET_PASSWORD_PLACEHOLDER", oSheet.ProtectDrawingObjects, true,
                oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            try
            {
                // Creates the salesRepInvoices folder and a sub-folder named after the combo box
                // text, so the export path exists. The rep name goes into the path exactly as it
                // appears in the box.
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices\"))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices");

                }
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices\" + comboBox1.Text))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices\" + comboBox1.Text);
                    
                }

                // The file name ends in the current date in yyyyMMdd form, so a second run on the
                // same day targets the same name.
                workbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                    AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices\" + comboBox1.Text + "//" + "MonthlyInvoice" + DateTime.Now.ToString("yyyyMMdd"));

                workbook.Close(false, Type.Missing, Type.Missing);
                excelApplication.Quit();

                // Opens the exported PDF with its default program. Any exception from folder
                // creation up to here is caught and ignored.
                System.Diagnostics.Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices\" + comboBox1.Text + "//" + "MonthlyInvoice" + DateTime.Now.ToString("yyyyMMdd") + ".pdf");
            }
            catch(Exception exc)
            {
            }
        }

        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            #region Header Heading Labels

            // The title goes on row 2, merged and centred across columns E to J, with the rep name
            // taken from the combo box text.
            row++;
            int col = 1;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Monthly Invoice " + comboBox1.Text;

            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).Font.Italic = true;
            oSheet.Cells[row, 5] = "Q CLEAN";

            row++;
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            // After the date row, row is 5, so the bold outlined box below spans A1:J5.
            row++;

            Excel.Range headingRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 10]);
            headingRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                    Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                    Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headingRange.Font.Bold = true;

            // Two increments leave row 6 blank and put the table header on row 7.
            row++;
            row++;

            int startCol = col;
            Excel.Range theader = oSheet.get_Range(oSheet.Cells[row, startCol], oSheet.Cells[row, 10]);
            theader.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                    Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                    Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 10]).EntireColumn.AutoFit();
            theader.Font.Bold = true;
            theader.Select();
            theader.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            theader.Borders.Weight = Excel.XlBorderWeight.xlThin;
            theader.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;
            theader.Cells.EntireColumn.AutoFit();

            // col drops from 1 to 0 and is reset to 1 below. Because startCol++ yields 1 before it
            // increments, vendorNameRowHeader is just the single column-A cell of the header row.
            col--;

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 10]).EntireColumn.AutoFit();

            if (col == 0)
                col = 1;

            Excel.Range vendorNameRowHeader = oSheet.get_Range(oSheet.Cells[row, startCol++], oSheet.Cells[row, col]);
            vendorNameRowHeader.Font.Bold = true;

            #endregion

            #region Table header

            vendorNameRowHeader.Font.Bold = true;
            vendorNameRowHeader.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            vendorNameRowHeader.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;

            #endregion

            // Returns the header row, which is 7 when starting from 1. printBody increments before
            // writing, so data begins on row 8.
            return row;
        }

        private int printBody(Excel._Worksheet oSheet, int row)
        {
            row++;

            // SelectedItem is null when no list entry is chosen, and then no body rows are
            // written.
            ComboBoxItem item = (ComboBoxItem)comboBox1.SelectedItem;

            if (item != null)
            {
                // Selects job cards not yet invoiced to this rep, matching the item's display text
                // against allocated_to. The name is escaped before it goes into the quoted filter.
                ArrayList jcards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND sales_rep_invoiced = 0 AND allocated_to = '" + MySqlHelper.EscapeString(item.text + "") + "'");

                if (jcards.Count > 0)
                {
                    foreach (Jobcard jcard in jcards)
                    {
                        // Loads every non-deleted job whose order column equals this card's id.
                        ArrayList quotes = AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '" + jcard.id + "' AND deleted = 'no'");

                        foreach (Jobs job in quotes)
                        {
                            // Only the first job with petrol on a card is listed. It sets
                            // petrol_paid and saves the card, so later petrol jobs on the same
                            // card match neither branch and are skipped.
                            if (job.petrol_amount > 0 && jcard.petrol_paid == 0)
                            {
                                oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jcard.id;
                                oSheet.Cells[row, 2] = "R" + job.rands_commission;
                                Total += job.rands_commission;
                                row++;

                                jcard.petrol_paid = 1;
                                AllafenCache.getCache().connect.save(jcard);
                            }
                            else if (job.petrol_amount == 0 && job.rands_commission > 0)
                            {
                                oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jcard.id;
                                oSheet.Cells[row, 2] = "R" + job.rands_commission;
                                Total += job.rands_commission;
                                row++;
                            }

                            //Override for the segmen
                            if (job.rands_over > 0 && job.discount > 0 && jcard.extra_approved == 1)
                            {
                                oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jcard.id;
                                // Takes a third of rands_over and rounds it down, so 100 becomes
                                // 33.33 and then 33. The same floored value goes to both the sheet
                                // and Total.
                                oSheet.Cells[row, 2] = "R" + Math.Floor((job.rands_over / 3));
                                Total += Math.Floor((job.rands_over / 3));
                                row++;
                            }
                        }

                        // Each card gets one over-quote commission row after its jobs, and this
                        // row is written even when the amount is zero.
                        oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jcard.id;
                        oSheet.Cells[row, 2] = "R" + jcard.over_quote_com;
                        Total += jcard.over_quote_com;
                        row++;

                        // Marks the card invoiced and saves it, which keeps it out of the next
                        // run's query. This happens while the sheet is being built, before any
                        // export.
                        jcard.sales_rep_invoiced = 1;
                        AllafenCache.getCache().connect.save(jcard);
                    }
                }
            }

            return row;
        }

        private void printFooter(Excel._Worksheet oSheet, int row)
        {
            // Leaves one blank row below the last body row.
            row++;

            oSheet.Cells[row, 1] = "TOTAL:";
            oSheet.Cells[row, 2] = "R" + Total;
            // Total is cleared as soon as it is written, so this footer must run after printBody.
            Total = 0;

            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }

        private void createReport2()
        {
            #region Function header

            // Starts a hidden Excel instance and a new workbook. This is the path the View button
            // uses.
            Excel.Application excelApplication = new Excel.Application();
            Excel._Workbook workbook = (Excel._Workbook)(excelApplication.Workbooks.Add(Type.Missing));
            Excel._Worksheet oSheet = (Excel._Worksheet)workbook.ActiveSheet;

            try
            {
                // Fits the output one page wide and up to ten pages tall. Any error from page
                // setup is ignored and the default layout stays.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception e)
            {
            }

            int row = 1;

            #endregion

            // The order matters: the body starts from the row the headings end on, and the footer
            // reads the Total and saveReport values that printBody2 sets.
            row = printHeadings2(oSheet, row);

            row = printBody2(oSheet, row);

            printFooter2(oSheet, row);

            //If it needs to be visible, to select a file name to save a copy to
            excelApplication.Visible = false;
            excelApplication.UserControl = true;

            // When saveReport is false, printBody2 found no unpaid overrides and marked nothing
            // paid, so the sheet lists only open cards for viewing.
            if (!saveReport)
            {
                // Choosing No closes the workbook unsaved and quits Excel without showing
                // anything.
                if (MessageBox.Show("There are no outstanding payments for sales rep. Would you like to view Excel report?", "No payments outstanding", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
                {
                    workbook.Close(false, Type.Missing, Type.Missing);

                    excelApplication.Quit();
                    return;
                }

                try
                {
                    Bitmap logo = new Bitmap(Allafen.Properties.Resources.allafen_logo);
                    if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                    {
                        oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                    }
                }
                catch
                {
                }

                // Shows the sheet to the user and leaves Excel running. No file is written on this
                // path.
                excelApplication.Visible = true;
                oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
                oSheet.Protect("SHEET_PASSWORD_PLACEHOLDER", oSheet.ProtectDrawingObjects, true,
                    oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            else
            {
                try
                {
                    Bitmap logo = new Bitmap(Allafen.Properties.Resources.allafen_logo);
                    if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                    {
                        oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                    }
                }
                catch
                {
                }

                // On the export path the sheet stays hidden; it is sized and protected before
                // being turned into a PDF.
                oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
                oSheet.Protect("SHEET_PASSWORD_PLACEHOLDER", oSheet.ProtectDrawingObjects, true,
                    oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                try
                {
                    // Makes sure the OverRidePaid folder and its rep-named sub-folder exist before
                    // exporting.
                    if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid\"))
                    {
                        Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid");

                    }
                    if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid\" + comboBox1.Text))
                    {
                        Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid\" + comboBox1.Text);
                    }

                    // The file name ends in the current time to the minute (yyyyMMddHHmm), so runs
                    // in different minutes produce separate files.
                    workbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF,
                        AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid\" + comboBox1.Text + "//" + "Monthly invoice override " + DateTime.Now.ToString("yyyyMMddHHmm"));

                    // Closes without saving the workbook itself, so the PDF is the only copy kept.
                    workbook.Close(false, Type.Missing, Type.Missing);
                    excelApplication.Quit();

                    // Rebuilds the same path, adds .pdf and opens the file with its default
                    // program.
                    System.Diagnostics.Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid\" + comboBox1.Text + "//" + "Monthly invoice override " + DateTime.Now.ToString("yyyyMMddHHmm") + ".pdf");
                
                }
                catch (Exception exc)
                {
                    // If folder creation, export or opening fails, Excel is made visible so the
                    // sheet can still be reached. The cards were already marked paid by
                    // printBody2.
                    excelApplication.Visible = true;
                }
            }

        }

        private int printHeadings2(Excel._Worksheet oSheet, int row)
        {
            #region Header Heading Labels

            // Row 2 holds the title merged across E to I, row 3 an italic subtitle with the
            // configured location, and row 4 the date in E and F.
            row++;

            int col = 1;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.Cells[row, 5] = "Monthly Override: " + comboBox1.Text;

            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = "Q PAVE " + AllafenCache.getCache().AllafenWrapper.location;

            row++;
            oSheet.Cells[row, 5] = "Date: ";
            oSheet.Cells[row, 6] = DateTime.Today.ToShortDateString();

            row++;

            // Here row is 5, so the bold outlined heading box spans A1:I5.
            Excel.Range headingRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 9]);
            headingRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous,
                    Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin,
                    Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headingRange.Font.Bold = true;


            // Leaves row 6 blank and returns 7, where printBody2 writes its column headings.
            row++;
            row++;

            #endregion

            return row;
        }

        private int printBody2(Excel._Worksheet oSheet, int row)
        {
            #region Table header

            // Column headings for the three values each body row fills in: order number, client
            // name and override amount.
            oSheet.Cells[row, 1] = "ORDER#";
            oSheet.Cells[row, 2] = "CLIENT";
            oSheet.Cells[row, 3] = "OVERRIDE";

            Excel.Range theader = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 3]);
            theader.Select();
            theader.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            theader.Borders.Weight = Excel.XlBorderWeight.xlThin;
            theader.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;
            theader.Cells.EntireColumn.AutoFit();

            #endregion

            #region Body

            row++;
            // Records the first data row, which is used below to outline the body.
            int rowStart = row;

            // With no list entry chosen, item is null. Only the headings and an empty outlined
            // block are written, and saveReport stays false.
            ComboBoxItem item = (ComboBoxItem)comboBox1.SelectedItem;

            if (item != null)
            {
                // Selects unpaid override cards by the employee id of the selected item. The id is
                // escaped before it goes into the quoted filter.
                ArrayList jcards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND override_paid = 0 AND allocated_to_employee_id = '" + MySqlHelper.EscapeString(item.id + "") + "'");

                if (jcards.Count > 0)
                {
                    // Setting the flag here is what sends createReport2 down the export path.
                    saveReport = true;

                    foreach (Jobcard jcard in jcards)
                    {
                        oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jcard.id;
                        oSheet.Cells[row, 2] = jcard.title + ", " + jcard.first_names + ", " + jcard.surname;
                        // returnPriceInRands receives the amount as a string, for display only.
                        // The raw number goes into Total.
                        oSheet.Cells[row, 3] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(jcard.override_amount + "");
                        Total += jcard.override_amount;
                        row++;

                        // Marking the card's override paid and saving it keeps it out of the next
                        // run's query.
                        jcard.override_paid = 1;
                        // The paid date is stored as text in yyyy-MM-dd form.
                        jcard.override_paid_date = DateTime.Now.ToString("yyyy-MM-dd");
                        AllafenCache.getCache().connect.save(jcard);
                    }
                }
                else
                {
                    // With nothing unpaid, this lists the rep's incomplete cards instead. They are
                    // added to Total but not marked, so the sheet is only a preview.
                    jcards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND allocated_to_employee_id = '" + MySqlHelper.EscapeString(item.id + "") + "' AND complete = 0");

                    foreach (Jobcard jcard in jcards)
                    {
                        oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jcard.id;
                        oSheet.Cells[row, 2] = jcard.title + ", " + jcard.first_names + ", " + jcard.surname;
                        oSheet.Cells[row, 3] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(jcard.override_amount + "");
                        Total += jcard.override_amount;
                        row++;
                    }
                }
            }


            // row is already one past the last entry, so the outlined block includes one empty row
            // under the data, or only that row when there was no data.
            theader = oSheet.get_Range(oSheet.Cells[rowStart, 1], oSheet.Cells[row, 3]);
            theader.Select();
            theader.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            theader.Borders.Weight = Excel.XlBorderWeight.xlThin;
            theader.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;

            #endregion

            return row;
        }

        private void printFooter2(Excel._Worksheet oSheet, int row)
        {
            // Leaves a blank row between the body and the total.
            row++;

            oSheet.Cells[row, 1] = "TOTAL:";

            // Columns B to J on the total row are merged and made bold, so the amount written into
            // B spans them.
            Excel.Range totalBar = oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 10]);
            totalBar.Font.Bold = true;
            totalBar.MergeCells = true;

            // Total is not cleared here; the View handler zeroes it before the next run.
            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(Total + "");
            salesRepTotal = 0;

            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlThin;
            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
            // Two more rows leave a gap before the optional note.
            row++;
            row++;

            // The note appears only on the view-only sheet, where the listed amounts come from
            // incomplete cards.
            if (!saveReport)
            {
                oSheet.Cells[row, 1] = "***Please note this amount includes petrol and is for viewing only***";
                Excel.Range noteLabelRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 9]);

                noteLabelRange.Select();
                noteLabelRange.MergeCells = true;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // This button's DialogResult is Cancel, and its click handler also closes the form
            // directly.
            Close();
        }
    }
}
