/*
 * Builds one-page payment slips for the current order in a hidden Excel workbook, exports each one
 * as a PDF into a subfolder of the configured file location, and opens it. Three createReport
 * methods share one pipeline: set up the sheet, call their printHeadings, printBody and
 * printFooter in that order, passing each the current row and taking back the row it returns, then
 * add the logo, auto-fit, protect and export. The commission slip carries state between steps:
 * printBody2 adds job fuel amounts into petrolAmount, and printFooter2 subtracts that total again
 * and clears it, so the two must run as a pair. Amounts come from the form's total and deduction
 * labels and from order fields, formatted by returnPriceInRands behind an "R" prefix. A button
 * handler prints the commission slip and logs it in the order comments.
 */
namespace Allafen.Orders
{
    using MySql.Data.MySqlClient;
    using Allafen;
    using Allafen.Cache;
    using Allafen.Objects;
    using Allafen.Properties;
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class OrderWindow : Form
    {
        /// <summary>
        /// Writes a bold "TOTAL:" label in column B and the "R"-prefixed builderTotal in column C,
        /// on the row after the given one. With builderTotal 850 and row 12, C13 shows "R850".
        /// Unlike the other footers, it does not pass the amount through returnPriceInRands.
        /// </summary>
        private void printFooter(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 2] = "TOTAL:";
            oSheet.Cells[row, 3] = "R" + this.builderTotal;

            // The reset comes after the value is written into the cell, so the slip shows the real
            // total while the next report starts counting from 0; reset earlier, the cell would
            // read R0.
            this.builderTotal = 0;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 3]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle =
                Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 3]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight =
                Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;

            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Font.Bold = true;
        }

        /// <summary>
        /// Produces the sales rep commission slip: A4 portrait fitted one page wide, content from
        /// row 1, logo, auto-fit and protection, then a PDF in salesRepInvoices under a folder
        /// named by order.allocated_to, which is then opened. If anything in the save step throws,
        /// Excel is shown with the unsaved workbook instead.
        /// </summary>
        private void createReport2()
        {
            // ApplicationClass starts a new Excel instance through COM. This line is outside any
            // try, so if Excel cannot be started the exception goes to the caller.
            Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel._Workbook workbook = application.Workbooks.Add(Missing.Value);
            Microsoft.Office.Interop.Excel._Worksheet activeSheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
            try
            {
                // Zoom must be false for FitToPagesWide to take effect. If any of these settings
                // is rejected, the empty catch keeps Excel's defaults and the slip is still built.
                activeSheet.PageSetup.Zoom = false;
                activeSheet.PageSetup.FitToPagesWide = 1;
                activeSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
                activeSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {
            }
            // Each print step takes the row to start at and returns the last row it used. Starting
            // from 1, the heading fills rows 2 to 4 inside a box to row 5, the body header sits in
            // row 7 with the amount in row 8, and the footer total goes in row 9.
            int row = 1;
            row = this.printHeadings2(activeSheet, row);
            row = this.printBody2(activeSheet, row);
            this.printFooter2(activeSheet, row);
            // Excel does its work hidden. UserControl true hands the instance to the user, so if
            // the catch below shows it, it stays open for them.
            application.Visible = false;
            application.UserControl = true;
            // The logo is placed only when the file exists at that fixed path. It is embedded
            // rather than linked, at 5,5 points and 180 by 60 points, over the top left of the
            // bordered heading. Any exception here is swallowed, so a slip without a logo still
            // exports.
            try
            {
                new Bitmap(Resources.allafen_logo);
                if (File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                {
                    activeSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5f, 5f, 180f, 60f);
                }
            }
            catch
            {
            }
            // Auto-fits columns 1 to 100 after all text is written, so the widths match the final
            // content.
            activeSheet.get_Range(activeSheet.Cells[1, 1], activeSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Locks cell contents and keeps the sheet's current drawing-object and scenario
            // settings. The final true makes the lock apply to the user only, not to code. It runs
            // after all writing, formatting and the logo.
            activeSheet.Protect("<sheet-protection-password>", activeSheet.ProtectDrawingObjects, true, activeSheet.ProtectScenarios,
                true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing);
            try
            {
                // FileLocations is joined directly to the folder names, so it must end with a path
                // separator. Both the salesRepInvoices folder and the per-rep folder named by
                // order.allocated_to are created if missing.
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices\"))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices");
                }
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices\" + this.order.allocated_to))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices\" + this.order.allocated_to);
                }

                // The name has no extension. The PDF export adds ".pdf", which is why the path
                // opened below appends it. With FileLocations "D:\Files\", rep "rep1" and order
                // 42, this is D:\Files\salesRepInvoices\rep1\Order Number 42, opened as the same
                // path with ".pdf".
                string filename = AllafenCache.getCache().AllafenWrapper.FileLocations + @"salesRepInvoices\" + this.order.allocated_to + @"\Order Number " + this.order.id.ToString();

                workbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, filename,
                                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                // Closing without saving discards the workbook itself, so only the PDF remains.
                // Quit then ends the Excel instance before the PDF is opened.
                workbook.Close(false, Type.Missing, Type.Missing);
                application.Quit();
                // Process.Start with a file path opens the PDF in the program associated with .pdf
                // files.
                Process.Start(filename + ".pdf");
            }
            catch (Exception)
            {
                // Any failure in folder creation, export, close or opening lands here, and Excel
                // is made visible so the user can see the slip.
                application.Visible = true;
            }
        }
        /// <summary>
        /// Writes the heading block. The rep name from order.allocated_to goes in merged, centred
        /// E:I, the italic location line below it, and the date label and today's date in G and H.
        /// Then everything from A1 to the row after the date is boxed and made bold. Returns the
        /// row two past the box, leaving a blank line before the body.
        /// </summary>
        private int printHeadings2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            // Merging first means the text written into E, the merged area's top-left cell, is
            // centred across E to I.
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Pay Sales Rep: " + order.allocated_to;
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = "STONEWAY " + AllafenCache.getCache().AllafenWrapper.location;
            row++;
            oSheet.Cells[row, 7] = "Date: ";
            // ToShortDateString uses the current culture's pattern, so the date style on the slip
            // follows the machine's regional settings.
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            row++;
            // The box starts at A1, so the empty row above the heading and the empty row after the
            // date are both inside the border.
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 9]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            row++;
            row++;

            return row;
        }

        /// <summary>
        /// Writes the body header (order number and "COMM") in the given row, then the payable line
        /// in the next row, and returns that line's row. The amount is the commission label minus
        /// the deductions label, less the jobs' fuel total when order.petrol_paid is non-zero.
        /// </summary>
        private int printBody2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            oSheet.Cells[row, 1] = "ORDER#:" + this.order.id;
            oSheet.Cells[row, 2] = "COMM";

            Microsoft.Office.Interop.Excel.Range range1 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]);
            range1.Select();
            range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range1.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range1.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;

            // This early auto-fit covers only A:B; createReport2 fits all columns again at the
            // end.
            range1.Cells.EntireColumn.AutoFit();
            row++;

            // rowstart equals row here and row does not advance afterwards, so the bordered range
            // below is a single row.
            int rowstart = row;
            if (this.order != null)
            {
                ArrayList list = this.jobs;
                // With petrol_paid 0, no fuel is subtracted: commission 1500 and deductions 200
                // give 1300, passed to returnPriceInRands and shown after "R". petrolAmount is
                // left as it stands, and printFooter2 still subtracts it.
                if (this.order.petrol_paid == 0)
                {
                    // Column A joins the region text straight to the order id, so region "JHB" and
                    // id 42 give "JHB42".
                    oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + this.order.id;
                    oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(this.lblTotalComm.Text) - Convert.ToDouble(this.lblDeductions.Text)).ToString());
                }
                else
                {
                    // Each element of jobs is cast to Jobs, and only positive petrol_amount values
                    // are added, so zero or negative entries are ignored. The sum builds up on the
                    // field rather than a local because printFooter2 reads it.
                    foreach (Jobs job in list)
                    {
                        if (job.petrol_amount > 0)
                        {
                            // printFooter2 subtracts this same total and then clears it. With
                            // commission 1500, deductions 200 and fuel 100, the line shows 1200.
                            this.petrolAmount += job.petrol_amount;                                                       
                        }
                    }

                    oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + this.order.id;
                    // The same net figure as above with the fuel total taken off. It must match
                    // what printFooter2 computes for the total.
                    oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(this.lblTotalComm.Text) - Convert.ToDouble(this.lblDeductions.Text) - this.petrolAmount).ToString());
                }                
            }

            // Borders the amount line, A:B of the single row, left-aligned.
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[rowstart, 1], oSheet.Cells[row, 2]);
            range.Select();
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;

            return row;
        }

        /// <summary>
        /// Writes "TOTAL:" in column A of the row after the body, merges B:J in bold and puts the
        /// net amount in B, with a double top edge. It recomputes commission minus deductions minus
        /// petrolAmount, so it must run after printBody2 has summed the fuel.
        /// </summary>
        private void printFooter2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";

            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 10]);
            range.Font.Bold = true;
            range.MergeCells = true;

            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(this.lblTotalComm.Text) - Convert.ToDouble(this.lblDeductions.Text) - this.petrolAmount).ToString());

            // Clearing after the write matters because printBody2 adds to petrolAmount with +=.
            // Without this, printing the slip again would subtract the fuel total twice.
            this.petrolAmount = 0;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle =
                Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight =
                Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;

            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }
        /// <summary>
        /// Builds the manager override slip with the same layout, files it under OverRidePaid, and
        /// opens it. A failure in the save step shows the slip in Excel instead.
        /// </summary>
        private void createReport3()
        {
            Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel._Workbook workbook = application.Workbooks.Add(Missing.Value);
            Microsoft.Office.Interop.Excel._Worksheet activeSheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
            try
            {
                activeSheet.PageSetup.Zoom = false;
                activeSheet.PageSetup.FitToPagesWide = 1;
                activeSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
                activeSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {
            }
            int row = 1;
            // Same step order as the commission slip, but here body and footer share no field;
            // each computes its amount on its own.
            row = this.printHeadings3(activeSheet, row);
            row = this.printBody3(activeSheet, row);
            this.printFooter3(activeSheet, row);
            application.Visible = false;
            application.UserControl = true;
            try
            {
                new Bitmap(Resources.allafen_logo);
                if (File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                {
                    activeSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5f, 5f, 180f, 60f);
                }
            }
            catch
            {
            }
            activeSheet.get_Range(activeSheet.Cells[1, 1], activeSheet.Cells[100, 100]).EntireColumn.AutoFit();
            activeSheet.Protect("<sheet-protection-password>", activeSheet.ProtectDrawingObjects, true, activeSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            try
            {
                // Override slips all go into the single OverRidePaid folder with no per-employee
                // subfolder, so the file name depends only on the order id.
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid\"))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid");
                }
                string filename = AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid\" + "Override Order Number " + this.order.id.ToString();

                workbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, filename, 
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                workbook.Close(false, Type.Missing, Type.Missing);
                application.Quit();
                // Rebuilds the export path from the same pieces plus ".pdf"; the two must change
                // together or the open call misses the file.
                Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + @"OverRidePaid\" + "Override Order Number " + this.order.id.ToString() + ".pdf");
            }
            catch (Exception)
            {
                // As for the commission slip, the hidden Excel instance is made visible.
                application.Visible = true;
            }
        }

        /// <summary>
        /// Heading as for the commission slip, but the name is looked up in the employee list by
        /// order.allocated_to_employee_id. The entry is cast to EmployeeWrapper; if the lookup
        /// gives null, the heading reads "Pay Override: " with no name. Called with 1, it returns
        /// 7.
        /// </summary>
        private int printHeadings3(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;


            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            string displayName = "";
            EmployeeWrapper wrapper = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[order.allocated_to_employee_id];
            if (wrapper != null)
            {
                displayName = wrapper.employee.employee_name;
            }
            oSheet.Cells[row, 5] = "Pay Override: " + displayName;
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = "STONEWAY " + AllafenCache.getCache().AllafenWrapper.location;
            row++;
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            row++;
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 9]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            row++;
            row++;
            return row;
        }

        /// <summary>
        /// Body like the commission slip's, labelled "OVERRIDE". The amount is the override label
        /// minus the same deductions label, with no fuel adjustment: override 900 and deductions
        /// 200 give 700. It returns the amount row.
        /// </summary>
        private int printBody3(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            oSheet.Cells[row, 1] = "ORDER#:" + this.order.id;
            oSheet.Cells[row, 2] = "OVERRIDE";
            Microsoft.Office.Interop.Excel.Range range1 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]);
            range1.Select();
            range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range1.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range1.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;

            range1.Cells.EntireColumn.AutoFit();
            row++;
            int rowstart = row;
            if (this.order != null)
            {
                oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + this.order.id;
                oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(this.lblTotalOverride.Text) - Convert.ToDouble(this.lblDeductions.Text)).ToString());
            }

            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[rowstart, 1], oSheet.Cells[row, 2]);
            range.Select();
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;
            return row;
        }

        /// <summary>
        /// Total row laid out like printFooter2, using override minus deductions. It keeps no
        /// state, so calling it again gives the same figure.
        /// </summary>
        private void printFooter3(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 10]);
            range.Font.Bold = true;
            range.MergeCells = true;
            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((Convert.ToDouble(this.lblTotalOverride.Text) - Convert.ToDouble(this.lblDeductions.Text)).ToString());
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }

        /// <summary>
        /// Builds the construction funds slip with the same layout, files it under Construction,
        /// and opens it. A failure in the save step shows the slip in Excel instead.
        /// </summary>
        private void createReport4()
        {
            Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel._Workbook workbook = application.Workbooks.Add(Missing.Value);
            Microsoft.Office.Interop.Excel._Worksheet activeSheet = (Microsoft.Office.Interop.Excel._Worksheet)workbook.ActiveSheet;
            try
            {
                activeSheet.PageSetup.Zoom = false;
                activeSheet.PageSetup.FitToPagesWide = 1;
                activeSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlPortrait;
                activeSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {
            }
            int row = 1;
            // Same step order; body and footer each compute the funds sum themselves.
            row = this.printHeadings4(activeSheet, row);
            row = this.printBody4(activeSheet, row);
            this.printFooter4(activeSheet, row);
            application.Visible = false;
            application.UserControl = true;
            try
            {
                new Bitmap(Resources.allafen_logo);
                if (File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                {
                    activeSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5f, 5f, 180f, 60f);
                }
            }
            catch
            {
            }
            activeSheet.get_Range(activeSheet.Cells[1, 1], activeSheet.Cells[100, 100]).EntireColumn.AutoFit();
            activeSheet.Protect("<sheet-protection-password>", activeSheet.ProtectDrawingObjects, true, activeSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            try
            {
                // Funds slips go into the Construction folder, named by order id only.
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + @"Construction\"))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + @"Construction");
                }
                // The export path is built inline here, and the open call below rebuilds it with
                // ".pdf" added, so the two must change together.
                workbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, AllafenCache.getCache().AllafenWrapper.FileLocations + @"Construction\" + "Order Number " + this.order.id.ToString(), Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                workbook.Close(false, Type.Missing, Type.Missing);
                application.Quit();
                Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + @"Construction\" + "Order Number " + this.order.id.ToString() + ".pdf");
            }
            catch (Exception)
            {
                application.Visible = true;
            }
        }

        /// <summary>
        /// The name comes from the employee list keyed by order.construction_allocated_to. When the
        /// lookup gives null, the heading reads "Pay Funds: " with no name.
        /// </summary>
        private int printHeadings4(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            string displayName = "";
            EmployeeWrapper wrapper = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[order.construction_allocated_to];
            if (wrapper != null)
            {
                displayName = wrapper.employee.employee_name;
            }
            oSheet.Cells[row, 5] = "Pay Funds: " + displayName;
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = "STONEWAY " + AllafenCache.getCache().AllafenWrapper.location;
            row++;
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            row++;
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 9]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            row++;
            row++;

            return row;
        }

        /// <summary>
        /// The amount is construction plus order.balanced_remaining, both cast to decimal before
        /// adding, so the sum and its ToString are decimal. For example, 2500.50 and 120.25 give
        /// "2620.75" for returnPriceInRands.
        /// </summary>
        private int printBody4(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            oSheet.Cells[row, 1] = "ORDER#:" + this.order.id;
            oSheet.Cells[row, 2] = "FUNDS";
            Microsoft.Office.Interop.Excel.Range range1 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]);
            range1.Select();
            range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range1.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range1.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;

            range1.Cells.EntireColumn.AutoFit();
            row++;
            int rowstart = row;
            if (this.order != null)
            {
                oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + this.order.id;
                oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(((decimal)this.construction + (decimal)this.order.balanced_remaining).ToString());
            }
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[rowstart, 1], oSheet.Cells[row, 2]);
            range.Select();
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;
            return row;
        }


        /// <summary>
        /// Repeats printBody4's sum for the total, so body and footer show the same figure as long
        /// as construction and balanced_remaining do not change between the two calls.
        /// </summary>
        private void printFooter4(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 10]);
            range.Font.Bold = true;
            range.MergeCells = true;
            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(((decimal)this.construction + (decimal)this.order.balanced_remaining).ToString());
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }

        /// <summary>
        /// The funds slip's body: funds plus balanced_remaining, as the gross profit report counts
        /// an order's funds.
        /// </summary>
        private int printBody5(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            // Header in the given row, amount in the next, and returns the amount row for
            // printFooter5 to step past. Called with 7, the header is row 7, the amount row 8 and
            // the footer row 9. Unlike printBody4, it does not select ranges or auto-fit.
            oSheet.Cells[row, 1] = "ORDER#:" + this.order.id;
            oSheet.Cells[row, 2] = "FUNDS";
            Microsoft.Office.Interop.Excel.Range range1 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]);
            range1.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range1.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range1.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;
            row++;
            oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + this.order.id;
            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(((decimal)this.funds + (decimal)this.order.balanced_remaining).ToString());
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]);
            range.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            range.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            range.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlContinuous;
            return row;
        }

        /// <summary>
        /// Total row for funds plus balanced_remaining, in the same merged B:J cell as the other
        /// footers, with a double top edge on B.
        /// </summary>
        private void printFooter5(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 10]);
            range.Font.Bold = true;
            range.MergeCells = true;
            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(((decimal)this.funds + (decimal)this.order.balanced_remaining).ToString());
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }

        /// <summary>
        /// Prints the sales rep's commission slip for this order and notes it in the comments.
        /// </summary>
        private void btnInvoiceSalesRep_Click(object sender, EventArgs e)
        {
            // createReport2 runs to the end, including opening the PDF, before the note is added;
            // if it throws, no note is written.
            this.createReport2();
            // The note uses a fixed 24-hour, year-first timestamp and the name of the employee
            // held in the cache, so entries sort by time whatever the machine's culture.
            this.tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm")
                + " - ("
                + AllafenCache.getCache().employee.employee_name
                + " ) :  Sales rep invoiced report printed \n";
        }
    }
}
