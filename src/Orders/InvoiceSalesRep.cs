/*
 * Builds a monthly commission report for one sales rep in Excel through Office interop and then
 * either saves it as a PDF or shows it on screen. The combo box lists employees. The View button
 * resets the shared totals and runs createReport2, which calls printHeadings2, printBody2 and
 * printFooter2 in that order; each takes the next free row and returns the row after what it
 * wrote. printBody2 adds into the Total field and sets saveReport, and printFooter2 and
 * createReport2 read both afterwards, so the body must run before the footer and before the save
 * decision. createReport, with printHeadings, printBody and printFooter, follows the same
 * row-passing pattern with a different layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using MySql.Data.MySqlClient;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Properties;
using System.Data.OleDb;
using System.Data;
using System.Diagnostics;
using System.IO;

namespace Allafen.Orders
{
    public class InvoiceSalesRep : Form
    {
        /// <summary>
        /// Running commission sum in rands, added to by printBody and printBody2 and read by the
        /// footers. printFooter2 does not clear it, so button1_Click must zero it before each run,
        /// or a second click would add onto the first report's figure.
        /// </summary>
        private double Total = 0;
        /// <summary>
        /// Subtracted from Total in printFooter2's figure; button1_Click sets it to zero before
        /// each run.
        /// </summary>
        private double TotalDeductions = 0;
        private double salesRepTotal = 0;
        private double petrolAmount = 0;
        /// <summary>
        /// Set true by printBody2 only when the rep has uninvoiced job cards. createReport2 then
        /// exports a PDF instead of asking about a preview, and printFooter2 leaves out the
        /// viewing-only note.
        /// </summary>
        private bool saveReport = false;
        private IContainer components;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;

        public InvoiceSalesRep()
        {
            this.InitializeComponent();
            // Items come from the shared cache. printBody and printBody2 cast SelectedItem to
            // ComboBoxItem, so the list must hold that type or those casts throw.
            this.comboBox1.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getAllEmployeesCB());
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // These fields carry over between clicks on the same form, so they are cleared here
            // before the report adds into them.
            saveReport = false;
            Total = 0;
            TotalDeductions = 0;
            this.createReport2();
        }

        /// <summary>
        /// Writes heading, body and footer to a new hidden workbook, protects the sheet, exports it
        /// as a PDF named MonthlyInvoice plus today's yyyyMMdd under a folder named from the combo
        /// text, and opens that PDF. A failure placing the logo or exporting is caught and nothing
        /// is shown to the user.
        /// </summary>
        private void createReport()
        {
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Workbook wb = app.Workbooks.Add(System.Reflection.Missing.Value);
            _Worksheet oSheet = (_Worksheet)wb.ActiveSheet;
            int row = 1;
            // Each print method returns the row where the next one continues; starting from row 1
            // the headings return 7, so the body writes from row 8.
            row = this.printHeadings(oSheet, row);
            row = this.printBody(oSheet, row);
            this.printFooter(oSheet, row);
            app.Visible = false;
            app.UserControl = true;
            try
            {
                Bitmap bitmap = new Bitmap(Resources.allafen_logo);
                // The logo is placed only when the file exists at that fixed path, at 5,5 points
                // with a size of 180 by 60 points, embedded in the workbook rather than linked.
                if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5f, 5f, 180f, 60f);
                }
            }
            catch
            {
            }
            // Autofit runs after every cell is written, over the first 100 columns, so widths
            // match the final contents.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Locks cell contents with a password and leaves the drawing-object and scenario
            // settings as they are; the final true makes the protection apply to the user
            // interface only, not to automation.
            oSheet.Protect("<sheet-protection-password>", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            try
            {
                // The parent folder is created first, then a per-rep subfolder named from the
                // combo box text.
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices\\"))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices");
                }
                if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices\\" + this.comboBox1.Text))
                {
                    Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices\\" + this.comboBox1.Text);
                }
                // The export gives the file a .pdf extension, which is why Process.Start below
                // opens the same base name with .pdf added.
                wb.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices\\" + this.comboBox1.Text + "//" + "MonthlyInvoice" + System.DateTime.Now.ToString("yyyyMMdd"), Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // The workbook is closed without saving, since the PDF is the output kept, and
                // Excel is quit before the PDF is opened.
                wb.Close(false, Type.Missing, Type.Missing);
                app.Quit();
                Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices\\" + this.comboBox1.Text + "//" + "MonthlyInvoice" + System.DateTime.Now.ToString("yyyyMMdd") + ".pdf");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes a three-line boxed title block and then a bold bordered header band, returning
        /// the header row's number. Traced from row 1: title on row 2 merged across E:J, italic
        /// subtitle on row 3, date in G and H on row 4, box around A1:J5, header band A7:J7, and 7
        /// returned.
        /// </summary>
        private int printHeadings(_Worksheet oSheet, int row)
        {
            row++;
            int col = 1;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Monthly Invoice " + comboBox1.Text;
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 10]).Font.Italic = true;
            oSheet.Cells[row, 5] = "BRIGHTWAY SERVICES";
            row++;
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            row++;
            Range range1 = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 10]);
            range1.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            range1.Font.Bold = true;
            row++;
            row++;
            int col1 = col;
            Range range2 = oSheet.get_Range(oSheet.Cells[row, col1], oSheet.Cells[row, 10]);
            range2.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 10]).EntireColumn.AutoFit();
            range2.Font.Bold = true;
            range2.Select();
            range2.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range2.Borders.Weight = XlBorderWeight.xlThin;
            range2.Borders.LineStyle = XlLineStyle.xlContinuous;
            range2.Cells.EntireColumn.AutoFit();
            // col drops from 1 to 0 and is set back to 1, and col1++ yields 1 before incrementing,
            // so range3 is the single cell in column A of the header row, which gets a medium
            // bottom border.
            col--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 10]).EntireColumn.AutoFit();
            if (col == 0)
            {
                col = 1;
            }
            Range range3 = oSheet.get_Range(oSheet.Cells[row, col1++], oSheet.Cells[row, col]);
            range3.Font.Bold = true;
            range3.Font.Bold = true;
            range3.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            range3.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;
            return row;
        }
        /// <summary>
        /// Lists commission lines for each uninvoiced, undeleted job card allocated to the selected
        /// rep, one row per line, and adds most of them into Total. When nothing is selected or no
        /// card matches, no rows are written and the returned row is one past the header.
        /// </summary>
        private int printBody(_Worksheet oSheet, int row)
        {
            row++;
            ComboBoxItem selected = (ComboBoxItem)this.comboBox1.SelectedItem;
            if (selected != null)
            {
                // The rep name is escaped with MySqlHelper before it goes into the WHERE text.
                ArrayList jobcards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND sales_rep_invoiced = 0 AND allocated_to = '" + MySqlHelper.EscapeString(selected.text ?? string.Empty) + "'");
                if (jobcards.Count > 0)
                {
                    foreach (Jobcard jobcard in jobcards)
                    {
                        ArrayList jobMaterials = AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '" + jobcard.id + "' AND deleted = 'no'");
                        foreach (Jobs job in jobMaterials)
                        {
                            // A job with petrol is listed only while its card's petrol_paid is 0.
                            // The flag is then set to 1 and saved at once, so later petrol jobs on
                            // the same card, and later runs of this report, write no petrol line
                            // for it. Jobs with neither petrol nor commission write nothing.
                            if (job.petrol_amount > 0 && jobcard.petrol_paid == 0)
                            {
                                oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jobcard.id;
                                oSheet.Cells[row, 2] = "R" + job.rands_commission;
                                Total = Total + job.rands_commission;
                                row++;
                                jobcard.petrol_paid = 1;
                                // This writes to the database while the sheet is being built, so
                                // producing this report changes stored data.
                                AllafenCache.getCache().connect.save(jobcard);
                            }
                            else if (job.petrol_amount == 0 && job.rands_commission > 0)
                            {
                                oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jobcard.id;
                                oSheet.Cells[row, 2] = "R" + job.rands_commission;
                                Total = Total + job.rands_commission;
                                row++;
                            }
                            // The extra line shows a third of rands_over rounded down, for example
                            // 100 gives R33; it is written but not added to Total.
                            if (job.rands_over > 0 && job.discount > 0 && jobcard.extra_approved == 1)
                            {
                                oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jobcard.id;
                                oSheet.Cells[row, 2] = "R" + Math.Floor(job.rands_over / 3);
                                row++;
                            }
                        }
                        // Every card ends with an over-quote commission line, even when that
                        // amount is zero, and the amount is added to Total.
                        oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jobcard.id;
                        oSheet.Cells[row, 2] = "R" + jobcard.over_quote_com;
                        Total = Total + jobcard.over_quote_com;
                        row++;
                    }
                }
            }
            return row;
        }

        /// <summary>
        /// Writes the TOTAL row one blank row below the body with a double underline, then zeroes
        /// Total so a later report starts from nothing.
        /// </summary>
        private void printFooter(_Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            oSheet.Cells[row, 2] = "R" + Total;
            Total = 0;
            ((Range)oSheet.Cells[row, 2]).Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlDouble;
            ((Range)oSheet.Cells[row, 2]).Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
            ((Range)oSheet.Cells[row, 1]).Font.Bold = true;
        }

        /// <summary>
        /// Lays out the sheet, then branches on saveReport. With no uninvoiced cards the user is
        /// asked about a preview, and the workbook is either shown protected in Excel or closed
        /// unsaved. Otherwise the sheet is protected, exported as a PDF under the rep's folder with
        /// a yyyyMMddHHmm stamp, and opened.
        /// </summary>
        private void createReport2()
        {
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Workbook wb = app.Workbooks.Add(System.Reflection.Missing.Value);
            _Worksheet oSheet = (_Worksheet)wb.ActiveSheet;
            // Page setup fits the printout to one page wide and up to ten pages tall; any failure
            // here is ignored so the report is still built.
            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception) { }
            int row = 1;
            row = this.printHeadings2(oSheet, row);
            row = this.printBody2(oSheet, row);
            this.printFooter2(oSheet, row);
            app.Visible = false;
            app.UserControl = true;
            // saveReport is set during printBody2, so this check must stay after the print calls.
            if (saveReport == false)
            {
                // Answering No closes the workbook unsaved and quits Excel; Yes makes Excel
                // visible with the finished, protected sheet.
                if (!MessageBox.Show("There are no outstanding payments for sales rep. Would you like to view Excel report?", "No payments outstanding", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
                {
                    try
                    {
                        new Bitmap(Resources.allafen_logo).Dispose();
                        if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                        {
                            oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5f, 5f, 180f, 60f);
                        }
                    }
                    catch
                    {
                    }
                    app.Visible = true;
                    oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
                    oSheet.Protect("<sheet-protection-password>", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
                else
                {
                    wb.Close(false, Type.Missing, Type.Missing);
                    app.Quit();
                }
            }
            else
            {
                try
                {
                    new Bitmap(Resources.allafen_logo).Dispose();
                    if (File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                    {
                        oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5f, 5f, 180f, 60f);
                    }
                }
                catch
                {
                }
                // The sheet is autofitted and protected before export, as in the preview path.
                oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
                oSheet.Protect("<sheet-protection-password>", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                try
                {
                    if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices\\"))
                    {
                        Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices");
                    }
                    if (!Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices\\" + System.DateTime.Now.ToString("yyyyMMddHHmm")))
                    {
                        Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices\\" + this.comboBox1.Text);
                    }
                    // The name is taken once, so the file opened below is the one exported.
                    string filename = AllafenCache.getCache().AllafenWrapper.FileLocations + "salesRepInvoices\\" + this.comboBox1.Text + "//" + "Monthly invoice " + System.DateTime.Now.ToString("yyyyMMddHHmm");
                    wb.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, filename, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    wb.Close(false, Type.Missing, Type.Missing);
                    app.Quit();
                    Process.Start(filename + ".pdf");
                }
                catch (Exception)
                {
                    // If any step in the try fails, Excel is made visible instead; when the
                    // failure comes before the close, the built workbook is still open in it.
                    app.Visible = true;
                }
            }
        }

        private int printHeadings2(_Worksheet oSheet, int row)
        {
            row++;
            int col = 1;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.Cells[row, 5] = "Monthly Sales Rep: " + comboBox1.Text;
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            oSheet.Cells[row, 5] = "STONEWAY " + AllafenCache.getCache().AllafenWrapper.location;
            row++;
            oSheet.Cells[row, 5] = "Date: ";
            oSheet.Cells[row, 6] = DateTime.Today.ToShortDateString();
            row++;
            Range range1 = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 9]);
            range1.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            range1.Font.Bold = true;
            row++;
            row++;
            return row;
        }

        /// <summary>
        /// Writes the ORDER#, CLIENT and COMM header on the given row, then one row per job card
        /// from startRow, and returns the row after the last card.
        /// </summary>
        private int printBody2(_Worksheet oSheet, int row)
        {
            oSheet.Cells[row, 1] = "ORDER#";
            oSheet.Cells[row, 2] = "CLIENT";
            oSheet.Cells[row, 3] = "COMM";
            Range header = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 3]);
            header.Select();
            header.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            header.Borders.Weight = XlBorderWeight.xlThin;
            header.Borders.LineStyle = XlLineStyle.xlContinuous;
            header.Cells.EntireColumn.AutoFit();
            row++;
            int startRow = row;
            ComboBoxItem selected = (ComboBoxItem)this.comboBox1.SelectedItem;
            if (selected != null)
            {
                ArrayList jobcards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND sales_rep_invoiced = 0 AND allocated_to = '" + MySqlHelper.EscapeString(selected.text ?? string.Empty) + "'");
                // When uninvoiced cards exist, saveReport is set and each card's total_com is
                // reduced by the petrol of its undeleted jobs. For example, total_com 500 with
                // jobs using 80 and 40 petrol gives 380, which is added to Total and shown through
                // returnPriceInRands.
                if (jobcards.Count > 0)
                {
                    this.saveReport = true;
                    foreach (Jobcard jobcard in jobcards)
                    {
                        ArrayList jobMaterials = AllafenCache.getCache().connect.retrieveAll(new Jobs(), "WHERE `order` = '" + jobcard.id + "' AND deleted = 'no'");
                        double petrolusage = 0;
                        foreach (Jobs job in jobMaterials)
                        {
                            petrolusage += job.petrol_amount;
                        }
                        Total = Total + (jobcard.total_com - petrolusage);
                        oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jobcard.id;
                        oSheet.Cells[row, 2] = jobcard.title + ", " + jobcard.first_names + ", " + jobcard.surname;
                        oSheet.Cells[row, 3] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((jobcard.total_com - petrolusage).ToString());
                        row++;
                    }
                }
                else
                {
                    // With nothing to invoice, the rep's incomplete cards are listed instead,
                    // whatever their invoiced flag, at full total_com with petrol left in.
                    // saveReport stays false, which marks the sheet as viewing only.
                    jobcards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE deleted = 'no' AND allocated_to = '" + MySqlHelper.EscapeString(selected.text ?? string.Empty) + "' AND complete = 0");
                    if (jobcards.Count > 0)
                    {
                        foreach (Jobcard jobcard in jobcards)
                        {
                            oSheet.Cells[row, 1] = AllafenCache.getCache().AllafenWrapper.glob.region + jobcard.id;
                            oSheet.Cells[row, 2] = jobcard.title + ", " + jobcard.first_names + ", " + jobcard.surname;
                            oSheet.Cells[row, 3] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(jobcard.total_com.ToString());
                            Total = Total + jobcard.total_com;
                            row++;
                        }
                    }
                }
            }
            // The bordered range runs from startRow to row, which is one past the last card, so it
            // includes one empty bordered row; with no cards it is only that row.
            Range content = oSheet.get_Range(oSheet.Cells[startRow, 1], oSheet.Cells[row, 3]);
            content.Select();
            content.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            content.Borders.Weight = XlBorderWeight.xlThin;
            content.Borders.LineStyle = XlLineStyle.xlContinuous;
            return row;
        }

        /// <summary>
        /// Places the total one blank row below the body, merged across B:J, as Total less
        /// TotalDeductions formatted by returnPriceInRands. Two rows further down, a viewing-only
        /// note is added when saveReport is false.
        /// </summary>
        private void printFooter2(_Worksheet oSheet, int row)
        {
            row++;
            oSheet.Cells[row, 1] = "TOTAL:";
            Range formatRange = oSheet.get_Range(oSheet.Cells[row, 2], oSheet.Cells[row, 10]);
            formatRange.Font.Bold = true;
            formatRange.MergeCells = true;
            oSheet.Cells[row, 2] = "R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((this.Total - this.TotalDeductions).ToString());
            salesRepTotal = 0;
            ((Range)oSheet.Cells[row, 2]).Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlDouble;
            ((Range)oSheet.Cells[row, 2]).Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
            ((Range)oSheet.Cells[row, 1]).Font.Bold = true;
            row++;
            row++;
            if (this.saveReport == false)
            {
                oSheet.Cells[row, 1] = "***Please note this amount includes petrol and is for viewing only***";
                Range range = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 9]);
                range.Select();
                range.MergeCells = true;
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// View runs button1_Click. Close has DialogResult Cancel and is the form's CancelButton,
        /// so clicking it or pressing Escape closes the dialog with no handler here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Allafen.Orders.InvoiceSalesRep));
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(334, 36);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(253, 36);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "View";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(154, 9);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(255, 21);
            this.comboBox1.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Select sales rep:";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Allafen.Properties.Resources.invoice;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(34, 30);
            this.panel1.TabIndex = 5;
            // 
            // InvoiceSalesRep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(422, 77);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InvoiceSalesRep";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Sales Rep";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
