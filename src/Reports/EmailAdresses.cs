/*
 * Builds a new Excel workbook that lists client contacts created between two bounds, one row per
 * distinct email address. createReport stores the bounds in fields and sets up page fitting. It
 * then passes a running row number through printHeadings, which writes a bordered title block and
 * the column headings, and on to printBody, which queries clients and writes the data rows. The
 * fields must be set before printBody runs, because it reads them to build its query filter.
 */
using System;
using System.Collections;
using Microsoft.Office.Interop.Excel;
using MySql.Data.MySqlClient;

namespace Allafen.Reports
{
    class EmailAdresses
    {
        private String from = "";
        private String to = "";

        /// <summary>
        /// Both bounds are compared to created with strict &gt; and &lt;, so clients created
        /// exactly on a bound are left out.
        /// </summary>
        public void createReport(String from, String to)
        {
            this.from = from;
            this.to = to;

            //Load report
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oXL.Workbooks.Add(System.Reflection.Missing.Value).ActiveSheet;

            //Setup landscape printing settings
            try
            {
                // Turning Zoom off lets the FitToPages settings take effect: one page wide and up
                // to ten tall. Any failure here is swallowed so the report is still built.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception e) { }

            int row = 1;

            // From a start row of 1, printHeadings returns 10, the column-heading row, and
            // printBody starts writing data at row 11.
            row = printHeadings(oSheet, row);
            row = printBody(oSheet, row);

            oXL.Visible = true;

            // With UserControl set, the visible Excel instance stays open for the user after this
            // method returns.
            oXL.UserControl = true;

            // This runs after the data is written, so the column widths fit the longest values.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
        }

        private int printHeadings(_Worksheet oSheet, int row)
        {
            // Trace from row 1: these steps put the title on row 5, the name on row 6 and the date
            // on row 7. The border below boxes rows 1 to 8 across columns 1 to 4.
            row++;
            int column = 1;

            row++;
            row++;
            row++;

            oSheet.get_Range(oSheet.Cells[row, 3], oSheet.Cells[row, 4]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 3], oSheet.Cells[row, 4]).HorizontalAlignment = Constants.xlCenter;
            oSheet.Cells[row, 3] = "Email Address's";
            row++;

            oSheet.get_Range(oSheet.Cells[row, 3], oSheet.Cells[row, 4]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 3], oSheet.Cells[row, 4]).HorizontalAlignment = Constants.xlCenter;
            oSheet.get_Range(oSheet.Cells[row, 3], oSheet.Cells[row, 4]).Font.Italic = true;

            oSheet.Cells[row, 3] = Cache.AllafenCache.getCache().AllafenWrapper.FranchiseName;
            row++;

            oSheet.Cells[row, 3] = "Date: ";
            oSheet.Cells[row, 4] = DateTime.Today.ToShortDateString();
            row++;
            

            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 4]);
            range.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin,
            XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            row++;
            row++;

            int col = column;
            Microsoft.Office.Interop.Excel.Range range1 = oSheet.get_Range(oSheet.Cells[row, col], oSheet.Cells[row, 4]);
            range1.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin,
            XlColorIndex.xlColorIndexAutomatic, 1);

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 4]).EntireColumn.AutoFit();

            range1.Font.Bold = true;
            range1.Select();
            range1.HorizontalAlignment = Constants.xlLeft;
            range1.Borders.Weight = XlBorderWeight.xlThin;
            range1.Borders.LineStyle = XlLineStyle.xlContinuous;
            range1.Cells.EntireColumn.AutoFit();


            // Each heading advances column, so it ends at 5.
            oSheet.Cells[row, column++] = "SALUTATION";
            oSheet.Cells[row, column++] = "NAME";
            oSheet.Cells[row, column++] = "LAST NAME";
            oSheet.Cells[row, column++] = "EMAIL";

            // The decrement brings column back to 4, the last heading column, so range2 covers
            // exactly A to D of the heading row.
            column--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 4]).EntireColumn.AutoFit();

            if (column == 0) column = 1;
            Microsoft.Office.Interop.Excel.Range range2 = oSheet.get_Range(oSheet.Cells[row, col++], oSheet.Cells[row, column]);
            range2.Font.Bold = true;
            range2.Font.Bold = true;
            range2.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            range2.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;

            return row;
        }

        private int printBody(_Worksheet oSheet, int row)
        {
            row++;

            // Rows come back ordered by surname, and only clients whose deleted column is empty
            // are included.
            ArrayList list = Allafen.Cache.AllafenCache.getCache().connect.retrieveAll(new Allafen.Objects.Client(), "WHERE deleted = '' AND created > '" + MySqlHelper.EscapeString(from ?? "") + "' AND created < '" + MySqlHelper.EscapeString(to ?? "") + "' order by surname");
            ArrayList emails = new ArrayList();

            foreach (Objects.Client client in list)
            {
                // ArrayList.Contains compares each email in turn. The first client in surname
                // order keeps a shared address, and later duplicates, including repeated null
                // emails, are skipped without using a row.
                if (!emails.Contains(client.email))
                {
                    emails.Add(client.email);
                    oSheet.Cells[row, 1] = client.title;
                    oSheet.Cells[row, 2] = client.name;
                    oSheet.Cells[row, 3] = client.surname;
                    oSheet.Cells[row, 4] = client.email;

                    row++;
                }
            }

            return row;
        }
    }
}
