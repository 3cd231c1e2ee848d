/*
 * Builds an Excel schedule workbook from a date range chosen on a form. Clicking Report calls
 * createReport, which starts Excel through COM interop and opens one new workbook. printBody then
 * walks the cached employees and, for each whose role is "Builder", inserts a sheet, adds a logo
 * when one is found, and writes headings through printHeadings. It then fills one row per day with
 * that builder's schedule entries, drawn as merged, shaded bars across half-hour columns from 6:00
 * to 18:00. Both date pickers are read when the report runs, and Excel is left open for the user
 * with nothing saved. printheadings writes a separate banner and column-header layout keyed by an
 * employee id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.IO;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Properties;

namespace Allafen.Reports
{
    public class BuilderSCheduleReport : Form
    {
        /// <summary>
        /// Holds disposable components and is released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label2;
        private Label label1;
        /// <summary>
        /// dtpFrom and dtpTo set the report range, and both the heading text and the number of day
        /// rows come from them. Their Value carries a time of day as well as a date, and that time
        /// of day affects the whole-day count in printBody.
        /// </summary>
        private DateTimePicker dtpTo;
        private DateTimePicker dtpFrom;
        private Button btnClose;
        private Button btnReport;
        private CheckBox cbIncludeComplete;

        public BuilderSCheduleReport()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Runs the whole report. It creates the Excel application, workbook and first sheet,
        /// applies page setup, lets printBody add the builder sheets, and then shows Excel.
        /// </summary>
        public void createReport()
        {
            Excel.Application oXL = new Excel.Application();

            // Passing Missing.Value as the template asks Excel for a default new workbook.
            Excel._Workbook oWB = oXL.Workbooks.Add(System.Reflection.Missing.Value);

            // This first sheet gets page setup but no data. printBody inserts every builder sheet
            // in front of it, so it ends up as the last tab.
            Excel._Worksheet wsh = (Excel._Worksheet)oWB.ActiveSheet;

            // Any exception from page setup is swallowed, so a failure here leaves default print
            // settings and does not stop the report.
            try
            {
                wsh.PageSetup.Zoom = false;
                wsh.PageSetup.FitToPagesWide = 1;
                wsh.PageSetup.FitToPagesTall = 10;
                wsh.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
                wsh.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA3;
            }
            catch (Exception)
            {
            }

            int currentSheetRow = 1;

            currentSheetRow = printBody(wsh, currentSheetRow, oXL, oWB);

            // Making Excel visible and setting UserControl hands the open workbook to the user, so
            // Excel stays open after this method returns.
            oXL.Visible = true;
            oXL.UserControl = true;
        }

        /// <summary>
        /// Writes the title block and the time-slot header row on one builder sheet and returns the
        /// first day row. Called with row 1, the titles go in rows 2 to 4, the time labels in row
        /// 6, and 7 is returned.
        /// </summary>
        private int printHeadings(Excel._Worksheet oSheet, int row)
        {

            try
            {
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA3;
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception)
            {
            }
            // The incoming row is skipped, so the first title lands one row below it. With row 1
            // passed in, that is row 2.
            row++;
            int col = 1;


            // Each title line is merged across columns F to Z and left aligned, and its text goes
            // in the first cell of the merge.
            oSheet.get_Range(oSheet.Cells[row, 6], oSheet.Cells[row, 26]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 6], oSheet.Cells[row, 26]).HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            oSheet.Cells[row, 6] = "Cleaner Schedule";
            row++;

            oSheet.get_Range(oSheet.Cells[row, 6], oSheet.Cells[row, 26]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 6], oSheet.Cells[row, 26]).HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            oSheet.get_Range(oSheet.Cells[row, 6], oSheet.Cells[row, 26]).Font.Italic = true;
            oSheet.Cells[row, 6] = "Q CLEAN";
            row++;

            string dateFrom = dtpFrom.Value.ToString("yyyy-MM-dd");
            string dateTo = dtpTo.Value.ToString("yyyy-MM-dd");
            oSheet.get_Range(oSheet.Cells[row, 6], oSheet.Cells[row, 26]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 6], oSheet.Cells[row, 26]).HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            oSheet.get_Range(oSheet.Cells[row, 6], oSheet.Cells[row, 26]).Font.Italic = true;
            oSheet.Cells[row, 6] = "Date: " + dateFrom + " - " + dateTo;
            row++;

            // The border and bold start at row 1 whatever row was passed in, so they cover the
            // logo area above the titles as well.
            Excel.Range headingRange = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 26]);
            headingRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headingRange.Font.Bold = true;

            // Two increments leave one row for the time labels, which are written at row - 1.
            // Starting from row 5, the labels go in row 6 and 7 is returned.
            row++;
            row++;

            col = 2;
            // A default DateTime is midnight, so adding six hours starts the labels at 6:00.
            // Twenty-five half-hour steps write columns B to Z with 6:0, 6:30, through 18:0. These
            // labels use the same unpadded format as the switch keys in printBody.
            DateTime currentTime = new DateTime();
            currentTime = currentTime.AddHours(6);
            for (int i = 0; i < 25; i++)
            {
                oSheet.Cells[row - 1, col++] = (currentTime.Hour + ":" + currentTime.Minute);
                currentTime = currentTime.AddMinutes(30);
            }

            return row;
        }




        /// <summary>
        /// Adds one sheet per builder and fills it. It returns the row after the last builder's
        /// final day row, or 0 if the last employee enumerated is not a builder.
        /// </summary>
        private int printBody(Excel._Worksheet oSheet, int row, Excel.Application oXL, Excel._Workbook oWB)
        {

            row++;

            Excel.Sheets excelSheets = oWB.Sheets;

            // The row counter is reset for every employee, so each sheet's layout starts fresh
            // regardless of the sheets written before it.
            foreach (EmployeeWrapper employeeWrapper in AllafenCache.getCache().AllafenWrapper.Employees.Values)
            {

                row = 0;
                // Only employees whose role string equals "Builder" exactly, including case, get a
                // sheet.
                if (employeeWrapper.employee.employee_role == "Builder")
                {
                    // Each new sheet is added before sheet 1. Sheets therefore appear in the
                    // reverse of the enumeration order, with the workbook's original sheet last.
                    oSheet = (Excel.Worksheet)excelSheets.Add(excelSheets[1], Type.Missing, Type.Missing, Type.Missing);
                    // Excel rejects a sheet name that duplicates another sheet's, exceeds 31
                    // characters or contains characters such as / or ?. Such an exception is not
                    // caught here.
                    oSheet.Name = employeeWrapper.employee.employee_name;

                    // The logo is placed at 5,5 with a size of 180 by 60 points, and only when the
                    // image file exists. Any error in this block is swallowed, so the sheet is
                    // still built without a logo.
                    try
                    {
                        Image allafen_logo = Resources.allafen_logo;
                        Bitmap bmp = new Bitmap(allafen_logo);
                        if (File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                        {
                            oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                        }
                    }
                    catch
                    {
                    }


                    // Headings are written starting from row 1, and the returned row, 7, is the
                    // first day row.
                    row = this.printHeadings(oSheet, 1);

                    // TimeSpan.Days counts whole days only, so the time of day on each picker
                    // matters. From Monday 10:00 to Wednesday 10:00 gives 2, while from Monday
                    // 15:00 to Wednesday 09:00 gives 1.
                    TimeSpan days = dtpTo.Value - dtpFrom.Value;

                    DateTime loopTime = dtpFrom.Value;

                    // The loop writes Days + 2 rows. A Days value of 2 writes Monday through
                    // Thursday. A Days value of -1 writes one row, and -2 or less writes none.
                    for (int i = 0; i < days.Days + 2; i++)
                    {
                        // Column A gets the day label, for example "03/04 Tuesday" in the current
                        // culture's day naming.
                        string dayText = loopTime.ToString("MM/dd") + " " + loopTime.DayOfWeek.ToString();
                        oSheet.Cells[row, 1] = dayText;

                        // The date prefix match on start_time selects entries by their start day
                        // only, so an entry that crosses midnight appears only on the row for the
                        // day it starts.
                        string where = "WHERE builder_id = " + employeeWrapper.employee.id + " AND deleted = 'no' AND start_time like '" + loopTime.ToString("yyyy-MM-dd") + "%' AND deleted = 'no'";

                        foreach (Builder_Schedule oScheduleToPrint in AllafenCache.getCache().connect.retrieveAll(new Builder_Schedule(), where))
                        {
                            // Writes each entry's start, end and filter to the console as a trace.
                            Console.WriteLine(oScheduleToPrint.start_time + ":" + oScheduleToPrint.end_time + ":" + where);
                            // These defaults span the whole day, 6:00 through 18:00. A time with
                            // no matching switch case keeps them.
                            int startCell = 1;
                            int endCell = 25;

                            // Convert.ToDateTime parses the stored text using the current culture.
                            DateTime startTime = Convert.ToDateTime(oScheduleToPrint.start_time);
                            DateTime endTime = Convert.ToDateTime(oScheduleToPrint.end_time);
                            string startText = startTime.Hour + ":" + startTime.Minute;
                            string endText = endTime.Hour + ":" + endTime.Minute;


                            // Both switches key on hour and minute without zero padding: 6:00
                            // gives "6:0" and 9:30 gives "9:30". Each half hour from 6:00 to 18:00
                            // maps to index (hour - 6) * 2 + minute / 30 + 1, so 8:30 gives 5 + 1
                            // = 6. A time off the half hour or outside that range keeps the
                            // defaults set above: a start at 6:00, an end at 18:00.
                            switch (startText)
                            {
                                case "6:0":
                                    startCell = 1;
                                    break;
                                case "6:30":
                                    startCell = 2;
                                    break;
                                case "7:0":
                                    startCell = 3;
                                    break;
                                case "7:30":
                                    startCell = 4;
                                    break;
                                case "8:0":
                                    startCell = 5;
                                    break;
                                case "8:30":
                                    startCell = 6;
                                    break;
                                case "9:0":
                                    startCell = 7;
                                    break;
                                case "9:30":
                                    startCell = 8;
                                    break;
                                case "10:0":
                                    startCell = 9;
                                    break;
                                case "10:30":
                                    startCell = 10;
                                    break;
                                case "11:0":
                                    startCell = 11;
                                    break;
                                case "11:30":
                                    startCell = 12;
                                    break;
                                case "12:0":
                                    startCell = 13;
                                    break;
                                case "12:30":
                                    startCell = 14;
                                    break;
                                case "13:0":
                                    startCell = 15;
                                    break;
                                case "13:30":
                                    startCell = 16;
                                    break;
                                case "14:0":
                                    startCell = 17;
                                    break;
                                case "14:30":
                                    startCell = 18;
                                    break;
                                case "15:0":
                                    startCell = 19;
                                    break;
                                case "15:30":
                                    startCell = 20;
                                    break;
                                case "16:0":
                                    startCell = 21;
                                    break;
                                case "16:30":
                                    startCell = 22;
                                    break;
                                case "17:0":
                                    startCell = 23;
                                    break;
                                case "17:30":
                                    startCell = 24;
                                    break;
                                case "18:0":
                                    startCell = 25;
                                    break;

                            }
                            switch (endText)
                            {
                                case "6:0":
                                    endCell = 1;
                                    break;
                                case "6:30":
                                    endCell = 2;
                                    break;
                                case "7:0":
                                    endCell = 3;
                                    break;
                                case "7:30":
                                    endCell = 4;
                                    break;
                                case "8:0":
                                    endCell = 5;
                                    break;
                                case "8:30":
                                    endCell = 6;
                                    break;
                                case "9:0":
                                    endCell = 7;
                                    break;
                                case "9:30":
                                    endCell = 8;
                                    break;
                                case "10:0":
                                    endCell = 9;
                                    break;
                                case "10:30":
                                    endCell = 10;
                                    break;
                                case "11:0":
                                    endCell = 11;
                                    break;
                                case "11:30":
                                    endCell = 12;
                                    break;
                                case "12:0":
                                    endCell = 13;
                                    break;
                                case "12:30":
                                    endCell = 14;
                                    break;
                                case "13:0":
                                    endCell = 15;
                                    break;
                                case "13:30":
                                    endCell = 16;
                                    break;
                                case "14:0":
                                    endCell = 17;
                                    break;
                                case "14:30":
                                    endCell = 18;
                                    break;
                                case "15:0":
                                    endCell = 19;
                                    break;
                                case "15:30":
                                    endCell = 20;
                                    break;
                                case "16:0":
                                    endCell = 21;
                                    break;
                                case "16:30":
                                    endCell = 22;
                                    break;
                                case "17:0":
                                    endCell = 23;
                                    break;
                                case "17:30":
                                    endCell = 24;
                                    break;
                                case "18:0":
                                    endCell = 25;
                                    break;


                            }
                            // Column index is the slot index plus one, because column A holds the
                            // day label. A 6:00 start therefore writes to column B, under the 6:0
                            // label.
                            oSheet.Cells[row, startCell + 1] = oScheduleToPrint.name;
                            // The end slot is included in the bar. Taking 8:30 to 10:00 as an
                            // example, startCell 6 and endCell 9 give columns 7 to 10, which sit
                            // under the labels 8:30 through 10:0.
                            Excel.Range r = oSheet.get_Range(oSheet.Cells[row, startCell + 1], oSheet.Cells[row, endCell + 1]);
                            r.Interior.Color = System.Drawing.Color.LightBlue;
                            r.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
                            r.MergeCells = true;
                        }
                        // Each pass of the loop moves to the next date and the next sheet row
                        // together, whether or not that date had any entries.
                        loopTime = loopTime.AddDays(1);
                        row++;

                    }
                    // Columns B to AD are left aligned and set to width 6, and column A is set to
                    // width 20. The AutoFit over columns A to CV runs afterwards, so it applies
                    // last and can change those widths.
                    Excel.Range dataRange = oSheet.get_Range(oSheet.Cells[1, 2], oSheet.Cells[row, 30]);
                    dataRange.HorizontalAlignment = Excel.Constants.xlLeft;
                    dataRange.EntireColumn.ColumnWidth = 6;

                    oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 1]).EntireColumn.ColumnWidth = 20;
                    oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
                    // Each builder sheet is fitted and protected. UserInterfaceOnly blocks edits
                    // from the user but not from code.
                    oSheet.Protect(Password: "Prot3ctTh3C@rry0VerR3p0rt!*!", Contents: true, DrawingObjects: oSheet.ProtectDrawingObjects, Scenarios: oSheet.ProtectScenarios, UserInterfaceOnly: true);

                }

            }
            // Returns the row reached on the last sheet processed.
            return row;
        }

        /// <summary>
        /// Writes a colored banner row and a 13-column header row for one employee id, and returns
        /// the row after the headers. Given row 5, the banner goes in row 5, the headers in row 6,
        /// and 7 is returned.
        /// </summary>
        private int printheadings(Excel._Worksheet oSheet, int row, int employee)
        {
            int col = 1;
            string employeeName = "";
            // The id is looked up in the employee cache first. The fixed labels for 0, -1 and -2
            // are used only when that lookup yields null, and any other unmatched id leaves the
            // name empty.
            EmployeeWrapper ew = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[employee];

            if (ew != null)
            {
                employeeName = ew.employee.employee_name;
            }
            else if (employee == 0)
            {
                employeeName = "STARTING DATE NOT ALLOCATED TO CLEANER";
            }
            else if (employee == -1)
            {
                employeeName = "NO STARTING DATE";
            }
            else if (employee == -2)
            {
                employeeName = "PENDING";
            }

            // The banner spans columns A to M, matching the 13 header columns written below.
            oSheet.Cells[row, 1] = employeeName;

            Excel.Range headingRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 13]);
            headingRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headingRange.Font.Bold = true;
            headingRange.MergeCells = true;
            headingRange.Interior.Color = System.Drawing.Color.Gray;
            headingRange.HorizontalAlignment = Excel.Constants.xlLeft;
            headingRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headingRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            headingRange.Cells.EntireColumn.AutoFit();
            // Banner colors are applied after the gray default. The text "STARTING DATE NOT
            // ALLOCATED TO CLEANER" gives orange, a positive id gives a dark red, -1 gives black
            // and -2 gives tomato. Any other case stays gray, and the text is always white.
            if (employeeName == "STARTING DATE NOT ALLOCATED TO CLEANER")
            {
                headingRange.Interior.Color = System.Drawing.Color.Orange;
            }
            else if (employee > 0)
            {
                headingRange.Interior.Color = System.Drawing.Color.FromArgb(219, 37, 0);
            }
            else if (employee == -1)
            {
                headingRange.Interior.Color = System.Drawing.Color.Black;
            }
            else if (employee == -2)
            {
                headingRange.Interior.Color = System.Drawing.Color.Tomato;
            }
            headingRange.Font.Color = System.Drawing.Color.White;


            // col runs from 1 to 13, and the last header is written without incrementing, so the
            // header range ends at column 13.
            row++;
            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "BUILDER ON SITE";
            oSheet.Cells[row, col++] = "CLIENT";
            oSheet.Cells[row, col++] = "ADRRESS";
            oSheet.Cells[row, col++] = "SUBURB";
            oSheet.Cells[row, col++] = "A MTRS";
            oSheet.Cells[row, col++] = "S MTRS";
            oSheet.Cells[row, col++] = "APPR DATE";
            oSheet.Cells[row, col++] = "BOS DATE";
            oSheet.Cells[row, col++] = "REQUEST DATE";
            oSheet.Cells[row, col++] = "STARTING DATE";
            oSheet.Cells[row, col++] = "PENDING";
            oSheet.Cells[row, col] = "STOCK TYPE";
            headingRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col]);
            headingRange.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin, Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headingRange.Font.Bold = true;
            headingRange.HorizontalAlignment = Excel.Constants.xlLeft;
            headingRange.Borders.Weight = Excel.XlBorderWeight.xlThin;
            headingRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            headingRange.Cells.EntireColumn.AutoFit();
            headingRange.Interior.Color = System.Drawing.Color.FromArgb(49, 174, 222);
            headingRange.Font.Color = System.Drawing.Color.White;


            // Moves past the header row, so the caller writes data directly below it.
            row++;

            return row;
        }

        /// <summary>
        /// Runs createReport on the UI thread, so the form stays unresponsive until Excel is shown.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            this.createReport();
        }

        private void createEx()
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the component container only when called with disposing set to true, then lets
        /// the base Form release its own resources.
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
        /// Lays out a fixed tool window with From and To date pickers and the Report and Close
        /// buttons. The Include completed checkbox is created but set hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.cbIncludeComplete = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "From:";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(54, 38);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(145, 20);
            this.dtpTo.TabIndex = 9;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(53, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(146, 20);
            this.dtpFrom.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(133, 94);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(66, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnReport
            // 
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReport.Location = new System.Drawing.Point(61, 94);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(66, 23);
            this.btnReport.TabIndex = 6;
            this.btnReport.Text = "Report";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // cbIncludeComplete
            // 
            this.cbIncludeComplete.AutoSize = true;
            this.cbIncludeComplete.Location = new System.Drawing.Point(86, 64);
            this.cbIncludeComplete.Name = "cbIncludeComplete";
            this.cbIncludeComplete.Size = new System.Drawing.Size(113, 17);
            this.cbIncludeComplete.TabIndex = 12;
            this.cbIncludeComplete.Text = "Include completed";
            this.cbIncludeComplete.UseVisualStyleBackColor = true;
            this.cbIncludeComplete.Visible = false;
            // 
            // BuilderSCheduleReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(218, 129);
            this.Controls.Add(this.cbIncludeComplete);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BuilderSCheduleReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cleaner Schedule Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
