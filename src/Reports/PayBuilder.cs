/*
 * Builds a bulk payment sheet in Excel for the builder chosen in the combo box. It lists each
 * non-deleted, not yet builder-invoiced jobcard that names that builder, with square metres,
 * labour and sand deductions, and ends with a total. The View handler resets the two shared fields
 * and calls createReport. createReport writes headings, body and footer in that order, and each
 * step returns the next free row for the one after it. printBody sets saveReport and builds up
 * builderTotal, and printFooter prints and clears the total. If rows were written, the protected
 * sheet is exported to a PDF and opened; otherwise the user may view it in Excel or discard it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Core;
using MySql.Data.MySqlClient;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using Allafen.Properties;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Orders;

namespace Allafen.Reports
{
    public partial class PayBuilder : Form
    {
        /// <summary>
        /// Running amount owed to the builder: the sum of labour minus the sum of sand. It persists
        /// between runs, so it is reset before each report and cleared again by printFooter.
        /// </summary>
        double builderTotal = 0.0;
        /// <summary>
        /// Set to true by printBody as soon as one matching jobcard is written. createReport reads
        /// it to choose between the PDF path and the view-or-discard prompt.
        /// </summary>
        bool saveReport = false;

        public PayBuilder()
        {
            InitializeComponent();
            // Fills the selector with builder employees. printBody casts the selected item to
            // ComboBoxItem and reads its id, so the entries are expected to be of that type.
            comboBox1.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getBuilderEmployeesCB());
        }

        #region components

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both fields carry over from a previous click, so they are cleared here before
            // printBody adds to them.
            saveReport = false;
            builderTotal = 0.0;
            createReport();
        }

        #endregion

        #region Methods

        private void createReport()
        {
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel._Workbook templateWorkBook = excelApp.Workbooks.Add(System.Reflection.Missing.Value);
            Excel._Worksheet oSheet = (Excel._Worksheet)templateWorkBook.ActiveSheet;
            int lastRow = 1;

            //Set paper orientation and adjustment
            try
            {
                // Zoom must be off for FitToPagesWide and FitToPagesTall to take effect. Any
                // failure in page setup is ignored so the report is still built.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 20;
            }
            catch (Exception)
            {
            }

            //Write headings
            lastRow = printHeadings(oSheet, lastRow);

            //Write body
            lastRow = printBody(oSheet, lastRow);

            //Write footer
            printFooter(oSheet, lastRow);

            excelApp.Visible = false;
            excelApp.UserControl = true;

            // saveReport stays false when no builder is selected or none of the uninvoiced jobcards is his.
            // The user can then view the unsaved sheet or discard it, and no PDF is written.
            if (!saveReport)
            {
                // Answering No closes the workbook without saving and quits Excel, so nothing is
                // kept.
                DialogResult result = MessageBox.Show("There are no outstanding payments for Builder. Would you like to view Excel report?", "No payments outstanding", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result.Equals(DialogResult.No))
                {
                    templateWorkBook.Close(false, Type.Missing, Type.Missing);
                    excelApp.Quit();
                    return;
                }

                try
                {
                    Bitmap logoImage = new Bitmap(Properties.Resources.allafen_logo);
                    if (File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                    {
                        oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", MsoTriState.msoFalse,
                                               MsoTriState.msoTrue, 5, 5, 180, 60);
                    }
                }
                catch
                {
                }

                // On this path the sheet is shown and protected but never exported.
                excelApp.Visible = true;
                oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
                // Locks the cell contents against user edits. The drawing-object and scenario
                // protection keep their current values, and the true flag in fifth position limits
                // the lock to the user interface.
                oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                return;
            }


            try
            {
                Bitmap logoImage = new Bitmap(Properties.Resources.allafen_logo);
                if (File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", MsoTriState.msoFalse,
                                           MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch
            {
            }

            //Lastly, save a PDF and view the file
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Protection is applied after AutoFit, so the column widths are set before the sheet
            // is locked.
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            try
            {
                // FileLocations is joined to the folder name directly, so it has to end with a
                // path separator.
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"BuilderInvoices"))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"BuilderInvoices");
                }
                // The name is the builder's combo box text plus today's date as yyyyMMdd. A second
                // export for the same builder on the same day targets the same file.
                templateWorkBook.ExportAsFixedFormat(Excel.XlFixedFormatType.xlTypePDF, AllafenCache.getCache().AllafenWrapper.FileLocations + @"BuilderInvoices\Bulk " + this.comboBox1.Text + " " + DateTime.Now.ToString("yyyyMMdd"));
                templateWorkBook.Close(false, Type.Missing, Type.Missing);
                excelApp.Quit();
                // Opens the same path with .pdf added, which is the file the export writes. The
                // workbook is already closed, so only the PDF is shown.
                Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + @"BuilderInvoices\Bulk " + this.comboBox1.Text + " " + DateTime.Now.ToString("yyyyMMdd") + ".pdf");
            }
            catch (Exception)
            {
                // If folder creation or export fails, Excel is shown instead so the user still
                // has the invoice on screen.
                excelApp.Visible = true;
            }
        }

        private int printHeadings(Excel._Worksheet oSheet, int row)
        {
            // Trace from row 1: the title goes on row 2, the italic line on row 3 and the date on
            // row 4. The border covers rows 1 to 5 across columns 1 to 10, and two further
            // increments return 7, leaving a gap before the table.
            row++;

            int startRow = 1;

            // The title and subtitle are merged across columns 5 to 10 and centred over that span.
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Invoice Builder bulk: " + this.comboBox1.Text;
            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).Font.Italic = true;
            oSheet.Cells[row, 5] = "BRIGHTSTONE SERVICES";
            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            row++;

            Excel.Range headingRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 10]);
            headingRange.BorderAround(XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            headingRange.Font.Bold = true;
            row++;

            row++;
            return row;
        }

        private int printBody(Excel._Worksheet oSheet, int row)
        {
            #region removedOld

            //Table headings
            oSheet.Cells[row, 1] = "ORDER#";
            // Column headings sit on the row passed in from printHeadings. The first data row is
            // the one after it.
            oSheet.Cells[row, 2] = "QUANTITY M2";
            oSheet.Cells[row, 3] = "LABOUR";
            oSheet.Cells[row, 4] = "SAND";

            double sandtotal = 0.0;

            Excel.Range formatRange;
            formatRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 4]);
            formatRange.Select();
            formatRange.HorizontalAlignment = Excel.Constants.xlLeft;
            formatRange.Borders.Weight = XlBorderWeight.xlThin;
            formatRange.Borders.LineStyle = Excel.Constants.xlSolid;
            formatRange.Cells.EntireColumn.AutoFit();
            row++;

            int tableStart = row;

            #endregion

            // With no builder selected, no rows are written and saveReport stays false.
            ComboBoxItem bitem = (ComboBoxItem)this.comboBox1.SelectedItem;
            if (bitem != null)
            {
                // Loads every open, uninvoiced jobcard and filters by builder in memory below.
                ArrayList jobcards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND builder_invoiced = 0");
                if (jobcards.Count > 0)
                {
                    foreach (Jobcard j in jobcards)
                    {
                        // builders holds ids separated by ';'. Entries that are empty or not
                        // numeric parse to 0 and are skipped. If the selected builder's id appears
                        // twice in one list, that jobcard gets two rows and is counted twice.
                        foreach (string str in j.builders.Split(';'))
                        {
                            int builderid = 0;
                            int.TryParse(str, out builderid);
                            if (builderid > 0)
                            {
                                // The lookup result is checked for null before use.
                                EmployeeWrapper builder = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[builderid];

                                if (builder != null)
                                {
                                    if (builder.employee.id == bitem.id)
                                    {
                                        saveReport = true;

                                        // All non-deleted job lines for this order. Their labour
                                        // is summed into the row and into builderTotal, and their
                                        // quantity into the M2 column.
                                        ArrayList jobs = AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '" + j.id + "' AND deleted = 'no'");
                                        double laboursub = 0.0;
                                        double qty = 0.0;
                                        //calc labour
                                        foreach (Jobs jj in jobs)
                                        {
                                            laboursub += jj.rands_labour;
                                            qty += jj.quantity;
                                            builderTotal += jj.rands_labour;
                                        }

                                        // The sand cost for each load is price times load. For
                                        // example, two loads at 50 give 100, which is shown as
                                        // -100 and subtracted from builderTotal.
                                        ArrayList sand = AllafenCache.getCache().connect.retrieveAll(new Sand(), "WHERE deleted = 'no' AND jobcard = " + j.id);
                                        //calc sand
                                        double sandsub = 0.0;
                                        foreach (Sand s in sand)
                                        {
                                            sandsub += s.price * s.load;
                                        }

                                        sandtotal += sandsub;

                                        // The order number is the region prefix followed by the
                                        // jobcard id.
                                        oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + j.id.ToString();
                                        oSheet.Cells[row, 2] = qty.ToString();
                                        oSheet.Cells[row, 3] = laboursub.ToString();
                                        // The minus sign is written as text, so a jobcard without
                                        // sand shows -0.
                                        oSheet.Cells[row, 4] = "-" + sandsub;
                                        // Example: labour of 500 and 300 with sand of 100 gives a
                                        // row of 800 and -100, and builderTotal rises by 700.
                                        builderTotal -= sandsub;
                                        row++;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //apply boarders
            formatRange = oSheet.get_Range(oSheet.Cells[tableStart, 1], oSheet.Cells[row, 4]);
            // Borders run from the first data row to the returned row, so the empty row under the
            // last entry is bordered too. With no rows, only that single empty row is bordered.
            formatRange.Select();
            formatRange.HorizontalAlignment = Excel.Constants.xlLeft;
            formatRange.Borders.Weight = XlBorderWeight.xlThin;
            formatRange.Borders.LineStyle = Excel.Constants.xlSolid;

            return row;
        }

        private void printFooter(Excel._Worksheet oSheet, int row)
        {
            // Leaves one blank row between the table and the total.
            row++;

            //print total
            oSheet.Cells[row, 1] = "TOTAL:";
            // The total is written as text with an R prefix. For example, 700 appears as R700.
            oSheet.Cells[row, 2] = "R" + builderTotal;
            // Clearing the total here means a later report starts from zero even if the click
            // handler did not reset it.
            builderTotal = 0.0;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlDouble;
            ((Excel.Range)oSheet.Cells[row, 2]).Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;

            ((Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }

        #endregion
    }
}
