/*
 * Builds a completed-jobs spreadsheet in a new Excel instance for the date range picked on this
 * small form. Clicking Report calls createReport, which loads job cards whose completion date
 * falls in the range through the shared cache connection, opens a workbook and passes its active
 * sheet to printHeadings and then printBody. Each helper takes the current row and returns the
 * last row it wrote, so each block starts where the previous one ended. The title block sits in
 * rows 1 to 5 and the column headings on row 6, followed by one row per job, a sums row and a
 * labelled totals block. Errors in page setup and logo placement are ignored, so the sheet is
 * still produced without them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using Allafen.Objects;
using Allafen.Cache;
using Excel = Microsoft.Office.Interop.Excel;

namespace Allafen.Reports
{
    /// <summary>
    /// Summary description for CompletedJobReport.
    /// </summary>
    public class CompletedJobReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container for non-control components; Dispose checks it for null before
        /// releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// End of the completion-date range. Only its date part reaches the query, as yyyy-MM-dd
        /// text, and the bound is inclusive.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpTo;
        /// <summary>
        /// Start of the range, used the same way; if it is later than dtpTo, no row can satisfy
        /// both bounds and the report has only headings, zero sums and zero totals.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpFrom;
        /// <summary>
        /// Being the form's CancelButton with a Cancel dialog result, Esc or a click closes the
        /// form when it is shown modally; it has no Click handler of its own.
        /// </summary>
        private System.Windows.Forms.Button btnExit;
        /// <summary>
        /// Its Click event is wired in InitializeComponent to btnReport_Click, which runs
        /// createReport.
        /// </summary>
        private System.Windows.Forms.Button btnReport;

        /// <summary>
        /// InitializeComponent must run first because createReport reads the date pickers it
        /// creates.
        /// </summary>
        public CompletedJobReport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs everything on the calling thread: the query, Excel start-up, layout and every cell
        /// write through COM, so the form is unresponsive until the sheet is filled.
        /// </summary>
        public void createReport()
        {
            // Both ends are inclusive, deleted cards are dropped, and rows come back ordered by
            // the builders text, so cards with the same builders value sit together.
            String where = "WHERE completion_date >= '" +
                dtpFrom.Value.ToString("yyyy-MM-dd") +
                "' AND completion_date <= '" +
                dtpTo.Value.ToString("yyyy-MM-dd") + "' AND deleted = 'no' ORDER by builders ASC";
            // The list holds Jobcard objects; printBody casts every element back to Jobcard.
            ArrayList tempList =
                AllafenCache.getCache().connect.retrieveAll(new Allafen.Objects.Jobcard(), where);

            // A new Excel application instance; it is not closed here, and once shown it is left
            // to the user.
            Excel.Application oXL = new Excel.ApplicationClass();
            Excel._Workbook oWB;
            Excel._Worksheet oSheet;

            // Missing.Value asks Excel for a default new workbook, and its active sheet is the one
            // the report writes to.
            oWB = (Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;

            // Any exception from the page setup is swallowed, so the report is still written with
            // Excel's default print settings.
            try
            {
                // Zoom must be false for the FitToPages settings to take effect: the print scales
                // to one page wide and at most ten pages tall, on landscape A4.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
                oSheet.PageSetup.Orientation = XlPageOrientation.xlLandscape;
                oSheet.PageSetup.PaperSize = XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {
            }

            // Row counter threaded through both helpers; each helper begins by stepping past the
            // row it is given.
            int row = 1;

            // With row 1 this returns 6: title on row 2, subtitle on row 3, date on row 4, a bold
            // box over A1:M5 and the column headings on row 6.
            row = printHeadings(oSheet, row);
            row = printBody(oSheet, row, tempList);

            // Making Excel visible and setting UserControl keeps the instance running under the
            // user's control after this method returns.
            oXL.Visible = true;
            oXL.UserControl = true;
            // Failures while loading or placing the logo are swallowed; all data is already
            // written by now.
            try
            {
                Bitmap picture = new Bitmap(Allafen.Properties.Resources.allafen_logo);

                // The logo is placed only when a file exists at this fixed local path. It is
                // embedded rather than linked, at 5,5 points and 180 by 60 points, over the
                // top-left header cells.
                if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg",
                        Microsoft.Office.Core.MsoTriState.msoFalse,
                        Microsoft.Office.Core.MsoTriState.msoTrue,
                        5, 5, 180, 60);
                }
            }
            catch
            {
            }

            // Final fit of the first 100 columns, done after all rows exist so each width follows
            // the longest value written.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
        }

        /// <summary>
        /// Writes the fixed header block starting one row below the given row and returns the
        /// column-heading row, not the next free row; printBody steps past it.
        /// </summary>
        private int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            int col = 1;

            Excel.Range oRngt;
            // Title merged across E to M and centred; the text goes into E, the top-left cell of
            // the merged range.
            oRngt = oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 13]);
            oRngt.MergeCells = true;
            oRngt.HorizontalAlignment = Excel.Constants.xlCenter;

            oSheet.Cells[row, 5] = "Completed Jobs Report";

            row++;

            oRngt = oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 13]);
            oRngt.MergeCells = true;
            oRngt.HorizontalAlignment = Excel.Constants.xlCenter;
            oRngt.Font.Italic = true;

            oSheet.Cells[row, 5] = "Q CLEAN";

            row++;

            // The date label and today's short date go in G and H, with the date formatted by the
            // machine's current culture.
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            row++;

            // Boxes everything from row 1 to the row just stepped onto (5 when called with 1), so
            // the box includes one empty row under the date line, and makes it bold.
            oRngt = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 13]);
            oRngt.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            oRngt.Font.Bold = true;

            row++;

            int startCol = col;
            oRngt = oSheet.get_Range(oSheet.Cells[row, startCol], oSheet.Cells[row, 13]);
            oRngt.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin,
                XlColorIndex.xlColorIndexAutomatic, 1);
            // The range runs from the heading row up to row 1 but still spans columns A to M;
            // EntireColumn fits those thirteen columns, and the fit is repeated once the headings
            // are written.
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 13]).EntireColumn.AutoFit();

            oRngt.Font.Bold = true;
            oRngt.Select();
            oRngt.HorizontalAlignment = Excel.Constants.xlLeft;

            oRngt.Borders.Weight = XlBorderWeight.xlThin;
            oRngt.Borders.LineStyle = Excel.Constants.xlContinuous;
            oRngt.Cells.EntireColumn.AutoFit();

            // Thirteen headings, one for each of columns A to M, in the order printBody writes job
            // fields; col ends at 14 and is stepped back to 13, the last heading column.
            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "CLIENT";
            oSheet.Cells[row, col++] = "AMTRS";
            oSheet.Cells[row, col++] = "SMTRS";
            oSheet.Cells[row, col++] = "COMPLETION DATE";
            oSheet.Cells[row, col++] = "SALE PRICE";
            oSheet.Cells[row, col++] = "VAT";
            oSheet.Cells[row, col++] = "TOTAL";
            oSheet.Cells[row, col++] = "RECEIVED";
            oSheet.Cells[row, col++] = "BALANCE";
            oSheet.Cells[row, col++] = "SALESMAN";
            oSheet.Cells[row, col++] = "AREA TO CLEAN";
            oSheet.Cells[row, col++] = "AREA";
            col--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 13]).EntireColumn.AutoFit();

            if (col == 0)
            {
                col = 1;
            }

            Excel.Range oRngb;
            // startCol++ is postfix, so the range still starts at column 1 and covers A to M on
            // the heading row.
            oRngb = oSheet.get_Range(oSheet.Cells[row, startCol++], oSheet.Cells[row, col]);

            oRngb.Font.Bold = true;
            oRngb.Font.Bold = true;

            // Fixed RGB fill; printheadings uses the same value for its heading row.
            oRngb.Interior.Color = System.Drawing.Color.FromArgb(49, 174, 222);

            // A medium bottom edge separates the headings from the first job row.
            oRngb.Borders[XlBordersIndex.xlEdgeBottom].LineStyle =
                XlLineStyle.xlContinuous;
            oRngb.Borders[XlBordersIndex.xlEdgeBottom].Weight =
                XlBorderWeight.xlMedium;

            return row;
        }

        /// <summary>
        /// From row+1 writes one row per card, then a sums row, a spacer row, a labels row and a
        /// totals row, and returns the totals row. After headings on row 6 with three cards, the
        /// jobs fill rows 7 to 9, sums 10, spacer 11, labels 12 and totals 13.
        /// </summary>
        private int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row, ArrayList list)
        {
            // Job rows start just below the column headings. firstRow keeps that first data row for
            // the SUM formulas.
            row++;
            double actual_m2 = 0, salvage_m2 = 0, tjobs = 0;
            // Running totals kept in C# next to the sheet formulas and written as plain numbers
            // into the totals row.
            double tsalvage_m2 = 0, tactual_m2 = 0, tsale_price = 0, tcontract_price = 0, tvat = 0, tpayment_made = 0, tpayment_due = 0;
            // Counts cards written; it goes into column A of the sums row and gates the formulas.
            int total = 0;

            int firstRow = row;

            foreach (Allafen.Objects.Jobcard jc in list)
            {
                {
                    int col;

                    col = 1;

                    Allafen.Objects.Employee emp = null;
                    // builders holds ids separated by ';', and null is treated as empty. Pieces
                    // that don't parse to a positive int are skipped, so "4;x;9" looks up 4 and
                    // then 9, and emp ends as the employee of the last id that resolves.
                    foreach (String s in (jc.builders ?? "").Split(';'))
                    {
                        int builderId = 0;
                        int.TryParse(s, out builderId);
                        if (builderId > 0)
                        {
                            Allafen.Cache.EmployeeWrapper ew =
                                (Allafen.Cache.EmployeeWrapper)AllafenCache.getCache().
                                    AllafenWrapper.Employees[builderId];

                            if (ew != null)
                            {
                                emp = ew.employee;
                            }
                        }
                    }

                    String order = "";
                    String name = "";
                    String suburb = "";
                    String am2 = "";
                    String sm2 = "";
                    String sc = "";
                    string builderstartdate;

                    if (jc != null)
                    {
                        //combine the order no. and specification
                        order = Allafen.Cache.AllafenCache.getCache().AllafenWrapper.glob.region + jc.id;
                        // The client reads title, surname and first names, with no space after the
                        // first comma.
                        name = jc.title + "," + jc.surname + ", " + jc.first_names;
                        string address = jc.street_number + jc.street_name;

                        // The AREA column shows town then suburb, separated by a space.
                        suburb = jc.town + " " + jc.suburb;

                        am2 = jc.actual_metres.ToString();
                        sm2 = jc.salvage_metres.ToString();

                        string approvalDate = jc.approval_date;
                        string bricksonDate = jc.bricks_on_site_date;

                        string dateDue = jc.due_date;
                        builderstartdate = jc.starting_date;
                        string pendingdate = jc.pending_until_date;

                        sc = "";

                        actual_m2 += jc.actual_metres;
                        salvage_m2 += jc.salvage_metres;

                        // One query per card fetches its non-deleted Jobs lines by order id, so
                        // run time grows with the number of cards.
                        ArrayList orders = AllafenCache.getCache().connect.
                            retrieveAll(new Allafen.Objects.Jobs(),
                            "WHERE deleted = 'no' AND `order` = " + jc.id);

                        //get the specifications
                        ArrayList identifiers = new ArrayList();
                        // Collects each distinct stock type name once, in first-seen order and
                        // each ending with a newline. A type whose wrapper isn't found is neither
                        // named nor recorded; lines with types 3, 3 and 5 give the name of 3 and
                        // then of 5.
                        foreach (Allafen.Objects.Jobs job in orders)
                        {
                            Allafen.Cache.StockWrapper sw =
                               (Allafen.Cache.StockWrapper)AllafenCache.getCache().
                                   AllafenWrapper.Stock[job.stock];

                            if (sw != null)
                            {
                                // The loop checks earlier types only when some are recorded; the
                                // else branch handles the first type found.
                                if (identifiers.Count > 0)
                                {
                                    bool add = true;
                                    foreach (int i in identifiers)
                                    {
                                        if (i == sw.stock.stock_type)
                                        {
                                            add = false;
                                            break;
                                        }
                                    }

                                    Allafen.Cache.StockTypeWrapper stw =
                                        (Allafen.Cache.StockTypeWrapper)
                                        AllafenCache.getCache().
                                        AllafenWrapper.StockTypes[sw.stock.stock_type];

                                    if (add && stw != null)
                                    {
                                        sc = sc + stw.stockType.name + "\n";
                                    }

                                    if (stw != null)
                                    {
                                        identifiers.Add(sw.stock.stock_type);
                                    }
                                }
                                else
                                {
                                    Allafen.Cache.StockTypeWrapper stw =
                                        (Allafen.Cache.StockTypeWrapper)
                                        AllafenCache.getCache().
                                        AllafenWrapper.StockTypes[sw.stock.stock_type];

                                    if (stw != null)
                                    {
                                        sc = sc + stw.stockType.name + "\n";
                                        identifiers.Add(sw.stock.stock_type);
                                    }
                                }
                            }
                        }
                    }

                    // Counted for every card in the list.
                    total++;

                    // Cell order must match the thirteen headings: A order, B client, C and D
                    // metres, E completion date, F to J money, K allocated_to, L area_to_pave and
                    // M town and suburb.
                    oSheet.Cells[row, col++] = order;
                    oSheet.Cells[row, col++] = name;

                    oSheet.Cells[row, col++] = am2;
                    oSheet.Cells[row, col++] = sm2;

                    oSheet.Cells[row, col++] = jc.completion_date;

                    oSheet.Cells[row, col++] = jc.sale_price;
                    oSheet.Cells[row, col++] = jc.vat;
                    oSheet.Cells[row, col++] = jc.contract_price;
                    oSheet.Cells[row, col++] = jc.payment_made;
                    oSheet.Cells[row, col++] = jc.payment_due;
                    oSheet.Cells[row, col++] = jc.allocated_to;
                    oSheet.Cells[row, col++] = jc.area_to_pave;

                    oSheet.Cells[row, col++] = suburb;

                    tjobs++;
                    tactual_m2 += jc.actual_metres;
                    tsalvage_m2 += jc.salvage_metres;
                    tpayment_made += jc.payment_made;

                    tsale_price += jc.sale_price;
                    tcontract_price += jc.contract_price;
                    tvat += jc.vat;
                    tpayment_due += jc.payment_due;

                    Excel.Range oRing;
                    // The border spans this row and the next. The next card re-borders its own
                    // rows, and after the last card the lower half falls on the sums row, which
                    // gets the same grid.
                    oRing = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row + 1, 13]);
                    oRing.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);

                    oRing.HorizontalAlignment = Excel.Constants.xlLeft;
                    oRing.VerticalAlignment = Excel.Constants.xlCenter;

                    // now print the grid
                    oRing.Borders.Weight = XlBorderWeight.xlThin;
                    oRing.Borders.LineStyle = Excel.Constants.xlContinuous;
                    oRing.Cells.EntireColumn.AutoFit();
                    row++;

                }
            }

            // Sums row: the job count goes in A, and formulas total columns C, D and F to J over
            // the data rows. For jobs on rows 7 to 9 this row is 10 and C gets "=SUM(C7:C9)". The
            // date column and columns K to M are not summed. With no jobs there is nothing to sum.
            oSheet.Cells[row, 1] = total;
            if (total > 0)
            {
                oSheet.Cells[row, 3] = "=SUM(C" + firstRow + ":C" + (row - 1) + ")";
                oSheet.Cells[row, 4] = "=SUM(D" + firstRow + ":D" + (row - 1) + ")";

                oSheet.Cells[row, 6] = "=SUM(F" + firstRow + ":F" + (row - 1) + ")";
                oSheet.Cells[row, 7] = "=SUM(G" + firstRow + ":G" + (row - 1) + ")";
                oSheet.Cells[row, 8] = "=SUM(H" + firstRow + ":H" + (row - 1) + ")";
                oSheet.Cells[row, 9] = "=SUM(I" + firstRow + ":I" + (row - 1) + ")";
                oSheet.Cells[row, 10] = "=SUM(J" + firstRow + ":J" + (row - 1) + ")";
            }
            // Sums row A to K is left-aligned and bold.
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]).
            HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 11]).Font.Bold = true;

            // Leaves one empty row between the sums row and the labelled totals block.
            row++;
            firstRow = row;

            row++;
            // Labels over the totals row: B and E are blank, and col2 stops at 11, so K is blank
            // too, matching the columns the totals row fills.
            int col2 = 1;
            Excel.Range oRng;
            oSheet.Cells[row, col2++] = "JOBS";
            oSheet.Cells[row, col2++] = "";
            oSheet.Cells[row, col2++] = "AMTRS";
            oSheet.Cells[row, col2++] = "SMTRS";
            oSheet.Cells[row, col2++] = "";
            oSheet.Cells[row, col2++] = "SALE PRICE";
            oSheet.Cells[row, col2++] = "VAT";
            oSheet.Cells[row, col2++] = "TOTAL";
            oSheet.Cells[row, col2++] = "RECEIVED";
            oSheet.Cells[row, col2++] = "BALANCE";
            oSheet.Cells[row, col2] = "";
            // The whole A to M row is grey, bordered, bold and left-aligned.
            oRng = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 13]);

            oRng.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            oRng.Font.Bold = true;
            oRng.Interior.Color = System.Drawing.Color.Gray;
            oRng.HorizontalAlignment = Excel.Constants.xlLeft;

            // now print the grid
            oRng.Borders.Weight = XlBorderWeight.xlThin;
            oRng.Borders.LineStyle = Excel.Constants.xlContinuous;
            oRng.Cells.EntireColumn.AutoFit();


            // A to K are styled again with white text so the labels read on grey; L and M keep the
            // default font colour.
            oRng = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col2]);
            oRng.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            oRng.Font.Bold = true;

            oRng.HorizontalAlignment = Excel.Constants.xlLeft;

            // now print the grid
            oRng.Borders.Weight = XlBorderWeight.xlThin;
            oRng.Borders.LineStyle = Excel.Constants.xlContinuous;
            oRng.Cells.EntireColumn.AutoFit();
            oRng.Interior.Color = System.Drawing.Color.Gray;
            oRng.Font.Color = System.Drawing.Color.White;

            row++;
            // The totals row A to M gets a bordered grid but no fill.
            oRng = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 13]);
            oRng.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            oRng.Font.Bold = true;

            oRng.HorizontalAlignment = Excel.Constants.xlLeft;

            // now print the grid
            oRng.Borders.Weight = XlBorderWeight.xlThin;
            oRng.Borders.LineStyle = Excel.Constants.xlContinuous;
            oRng.Cells.EntireColumn.AutoFit();


            // TOTAL
            oSheet.Cells[row, 1] = tjobs;
            oSheet.Cells[row, 3] = tactual_m2;
            oSheet.Cells[row, 4] = tsalvage_m2;
            oSheet.Cells[row, 6] = tsale_price;
            oSheet.Cells[row, 7] = tvat;
            oSheet.Cells[row, 8] = tcontract_price;
            oSheet.Cells[row, 9] = tpayment_made;
            oSheet.Cells[row, 10] = tpayment_due;

            // The totals row is the last row written.
            return row;
        }

        /// <summary>
        /// Writes a group header for one employee id, a merged title row over A to M and then an
        /// eleven-column heading row, and returns the row after the headings. The title is the
        /// cached employee name; with no wrapper, 0, -1 and -2 get fixed titles and any other id
        /// gets an empty one.
        /// </summary>
        private int printheadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row, int employee)
        {
            int col = 1;

            string title = "";
            Allafen.Cache.EmployeeWrapper ew =
                (Allafen.Cache.EmployeeWrapper)AllafenCache.getCache().
                    AllafenWrapper.Employees[employee];

            if (ew != null)
            {
                title = ew.employee.employee_name;
            }
            else
            {
                if (employee == 0)
                {
                    title = "STARTING DATE NOT ALLOCATED TO BUILDER";
                }
                else if (employee == -1)
                {
                    title = "NO STARTING DATE";
                }
                else if (employee == -2)
                {
                    title = "PENDING";
                }

            }

            oSheet.Cells[row, 1] = title;
            Excel.Range oRngt;
            oRngt = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 13]);
            oRngt.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            oRngt.Font.Bold = true;
            oRngt.MergeCells = true;
            oRngt.Interior.Color = System.Drawing.Color.Gray;
            oRngt.HorizontalAlignment = Excel.Constants.xlLeft;

            oRngt.Borders.Weight = XlBorderWeight.xlThin;
            oRngt.Borders.LineStyle = Excel.Constants.xlContinuous;
            oRngt.Cells.EntireColumn.AutoFit();

            // Fill by case: the unallocated title is orange, any positive id gets a fixed RGB
            // fill, -1 black and -2 tomato. Anything else stays grey, including 0 when it resolves
            // to an employee name.
            if (title == "STARTING DATE NOT ALLOCATED TO BUILDER")
            {
                oRngt.Interior.Color = System.Drawing.Color.Orange;
            }
            else if (employee > 0)
            {
                oRngt.Interior.Color = System.Drawing.Color.FromArgb(219, 37, 0);
            }
            else if (employee == -1)
            {
                oRngt.Interior.Color = System.Drawing.Color.Black;
            }
            else if (employee == -2)
            {
                oRngt.Interior.Color = System.Drawing.Color.Tomato;
            }


            // White text is set on every fill.
            oRngt.Font.Color = System.Drawing.Color.White;


            row++;

            oSheet.Cells[row, col++] = "ORDER#";
            oSheet.Cells[row, col++] = "CLIENT";

            oSheet.Cells[row, col++] = "AMTRS";
            oSheet.Cells[row, col++] = "SMTRS";

            oSheet.Cells[row, col++] = "COMPLETION DATE";
            oSheet.Cells[row, col++] = "SALE PRICE";
            oSheet.Cells[row, col++] = "VAT";
            oSheet.Cells[row, col++] = "TOTAL";
            oSheet.Cells[row, col++] = "RECEIVED";
            oSheet.Cells[row, col++] = "BALANCE";
            // col stays at 11 without a final increment, so the heading range spans A to K,
            // narrower than the A to M title.
            oSheet.Cells[row, col] = "SALESMAN";

            oRngt = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col]);
            oRngt.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            oRngt.Font.Bold = true;

            oRngt.HorizontalAlignment = Excel.Constants.xlLeft;

            // now print the grid
            oRngt.Borders.Weight = XlBorderWeight.xlThin;
            oRngt.Borders.LineStyle = Excel.Constants.xlContinuous;
            oRngt.Cells.EntireColumn.AutoFit();
            oRngt.Interior.Color = System.Drawing.Color.FromArgb(49, 174, 222);
            oRngt.Font.Color = System.Drawing.Color.White;

            // Unlike printHeadings, this returns the first free row below the headings.
            row++;

            return row;
        }


        private void btnReport_Click(object sender, System.EventArgs e)
        {
            // Exceptions from createReport are not caught here.
            createReport();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the Dispose path (disposing true); the base
            // call releases the form itself.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompletedJobReport));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "From:";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(52, 38);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(145, 20);
            this.dtpTo.TabIndex = 9;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(51, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(146, 20);
            this.dtpFrom.TabIndex = 8;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(140, 64);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(57, 23);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // btnReport
            // 
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReport.Location = new System.Drawing.Point(77, 64);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(57, 23);
            this.btnReport.TabIndex = 6;
            this.btnReport.Text = "Report";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // CompletedJobReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(214, 97);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnReport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CompletedJobReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Completed Jobs";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
