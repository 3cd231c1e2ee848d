/*
 * Handles the repair side of an order window and prints the order to a new Excel workbook. The
 * repair handlers write each edit to the current repair job card straight through the cache's
 * connection: comments, start and completion dates, builder and cancellation. A list view shows
 * the card's repair lines, and its right-click menu toggles a line's sold flag or opens a cartage
 * dialog. Printing runs createReportPRINT, then printHeadingsPRINT, then printBodyPRINT, and each
 * step returns the sheet row it stopped on so the next can carry on below. The remaining handlers
 * store and open files attached to the order and switch the FU amount between automatic and manual
 * entry.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;

using Allafen;
using Allafen.Orders;
using Allafen.Cache;
using Allafen.Objects;


namespace Allafen.Orders
{
    public partial class OrderWindow : Form
    {
        #region Repairs

        /// <summary>
        /// Level-1 nodes are individual stock items whose node Name holds the stock code. The
        /// cached stock is searched one by one, and the first item with that exact code fills the
        /// code box, the selected-stock field and the description label. Any exception, such as an
        /// empty cache, is swallowed, so the selection then does nothing.
        /// </summary>
        private void tvExtraRepairs_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvExtraRepairs.SelectedNode.Level == 1)
            {
                try
                {
                    foreach (Allafen.Cache.StockWrapper w in AllafenCache.getCache().AllafenWrapper.Stock.Values)
                    {
                        if (w.stock.stock_code == tvExtraRepairs.SelectedNode.Name)
                        {
                            this.tbRepairStockCode.Text = w.stock.stock_code;
                            this.RepairStockSelected = w.stock;
                            this.lblRepairStockFound.Text = "Stock selected: " + w.stock.name + " " + w.stock.type + " " + w.stock.colour + " " + w.stock.size;
                            break;
                        }
                    }
                }
                catch { }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            
            // An empty note box adds nothing, but the box is still cleared and the card is still
            // saved below. A note is appended as "text : yyyy-MM-dd HH:mm - (employee name )"
            // followed by a newline, so earlier notes are kept in order above it.
            if (this.textBox1.Text != "")
            {
                this.tbRepairComments.Text = this.tbRepairComments.Text + this.textBox1.Text + " : " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") +
                    " - (" + AllafenCache.getCache().employee.employee_name + " )" + Environment.NewLine;

            }
            this.textBox1.Text = "";
            // The comments reach the database only when the repair job card already has an id;
            // otherwise they stay on screen.
            if (this.repairJobcard.id > 0)
            {
                this.repairJobcard.repair_comments = this.tbRepairComments.Text;
                AllafenCache.getCache().connect.save(this.repairJobcard);
            }
        }

       

       

        /// <summary>
        /// Picking a date hides the picker again and keeps the date as a yyyy-MM-dd string. The
        /// text box, the card field and the saved record all get that same string.
        /// </summary>
        private void dtpStartRepair_ValueChanged(object sender, EventArgs e)
        {
            this.tbStartRepair.Text = this.dtpStartRepair.Value.ToString("yyyy-MM-dd");
            this.dtpStartRepair.Visible = false;
            this.repairJobcard.repair_start = this.tbStartRepair.Text;
            AllafenCache.getCache().connect.save(this.repairJobcard);
        }

        /// <summary>
        /// Works the same way as the start picker, but for the completion date field.
        /// </summary>
        private void dtpCompleteRepair_ValueChanged(object sender, EventArgs e)
        {
            this.tbCompleteRepairDate.Text = this.dtpCompleteRepair.Value.ToString("yyyy-MM-dd");
            this.dtpCompleteRepair.Visible = false;
            this.repairJobcard.repair_complete = this.tbCompleteRepairDate.Text;
            AllafenCache.getCache().connect.save(this.repairJobcard);
        }

        /// <summary>
        /// Only employees whose can_change_dates flag is exactly 1 get the picker; for anyone else
        /// a double-click does nothing.
        /// </summary>
        private void tbStartRepair_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (AllafenCache.getCache().employee.can_change_dates == 1) this.dtpStartRepair.Visible = true;
        }

        private void tbCompleteRepairDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (AllafenCache.getCache().employee.can_change_dates == 1) this.dtpCompleteRepair.Visible = true;
        }

        /// <summary>
        /// Pressing Delete clears the start date only for employees whose remove_dates flag is 1.
        /// The empty string is saved as the new value.
        /// </summary>
        private void tbStartRepair_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1 && e.KeyCode == Keys.Delete)
            {
                tbStartRepair.Text = "";
                repairJobcard.repair_start = tbStartRepair.Text;
                AllafenCache.getCache().connect.save(repairJobcard);
            }
        }

        /// <summary>
        /// Works like the start date handler: with remove_dates set to 1, Delete saves an empty
        /// completion date.
        /// </summary>
        private void tbCompleteRepairDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (AllafenCache.getCache().employee.remove_dates == 1 && e.KeyCode == Keys.Delete)
            {
                tbCompleteRepairDate.Text = "";
                repairJobcard.repair_complete = tbCompleteRepairDate.Text;
                AllafenCache.getCache().connect.save(repairJobcard);
            }
        }

        /// <summary>
        /// The menu item's position picks the action: item 0 toggles the sold flag and item 1 opens
        /// the cartage dialog. The dialog is modal, so the list is rebuilt only after it closes,
        /// and that rebuild shows any cartage saved through setRepairCartage.
        /// </summary>
        private void repairClick(object sender, EventArgs e)
        {
            if (this.listView2.SelectedItems.Count > 0)
            {
                Repair_Jobs r = (Repair_Jobs)this.listView2.SelectedItems[0].Tag;
                switch (((MenuItem)sender).Index)
                {
                    case 0:
                        // Only 0 becomes 1; any other value, 1 or not, becomes 0.
                        r.actual_sold_at = r.actual_sold_at == 0 ? 1 : 0;
                        AllafenCache.getCache().connect.save(r);
                        break;
                    case 1:
                        SetCartageRepairs scr = new SetCartageRepairs(this);
                        scr.ShowDialog();
                        break;
                }
                refreshListViewRepairs();
            }
        }

        /// <summary>
        /// Rebuilds the repair list from the database each time, not from the cache. It loads the
        /// rows whose `order` column equals the job card id and whose deleted column is 'no'. The
        /// order name is in backticks because ORDER is an SQL keyword.
        /// </summary>
        public void refreshListViewRepairs()
        {
            this.listView2.Items.Clear();
            ArrayList repairs = AllafenCache.getCache().connect.retrieveAll(new Repair_Jobs(), "WHERE deleted = 'no' AND `order` = " + this.repairJobcard.id);
            foreach (Repair_Jobs rj in repairs)
            {
                // Codes starting with "EXT" are left out of this list. Each row keeps its
                // Repair_Jobs object in Tag, which is how repairClick and setRepairCartage find
                // the record to change.
                if (!rj.stock_code.StartsWith("EXT"))
                {
                    ListViewItem l = new ListViewItem(rj.stock_code);
                    l.SubItems.Add(rj.rands_cartage.ToString());
                    l.SubItems.Add(rj.actual_sold_at == 0 ? "NO" : "YES");
                    l.Tag = rj;
                    this.listView2.Items.Add(l);
                }
            }
        }

        /// <summary>
        /// The context menu opens only for a right-click while a row is selected. Its position is
        /// the screen cursor moved 200 left and 100 up, passed to Show as a point relative to this
        /// form.
        /// </summary>
        private void listView2_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.listView2.SelectedItems.Count > 0)
            {
                if (e.Button.Equals(MouseButtons.Right))
                {
                    this.menu.Show(this, new Point(Cursor.Position.X - 200, Cursor.Position.Y - 100));
                }
            }
        }

        /// <summary>
        /// Public so another window can call it; it acts on whichever repair row is selected when
        /// called, and does nothing if none is. After saving, the cached wrapper data is refreshed
        /// before setRepaiGridObjects runs.
        /// </summary>
        public void setRepairCartage(double amount)
        {
            if (this.listView2.SelectedItems.Count > 0)
            {
                Repair_Jobs r = (Repair_Jobs)this.listView2.SelectedItems[0].Tag;
                r.rands_cartage = amount;
                AllafenCache.getCache().connect.save(r);
                AllafenCache.getCache().AllafenWrapper.refresh();
                setRepaiGridObjects();
            }
        }

        private void btnCancelRepair_Click(object sender, EventArgs e)
        {
            // Cancelling is a soft delete: the card is kept but its deleted field is set to "YES"
            // and saved before the window closes. Answering No leaves everything unchanged.
            if (MessageBox.Show("Are you sure you want to cancel this repair?", "CANCEL", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.repairJobcard.deleted = "YES";
                AllafenCache.getCache().connect.save(this.repairJobcard);
                this.Close();
            }
        }

        private void cbRepairBuilder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the combo has no selection, and that case is skipped.
            // Otherwise the chosen item's id is stored as text in builders and saved.
            ComboBoxItem c = (ComboBoxItem)this.cbRepairBuilder.SelectedItem;
            if (c != null)
            {
                this.repairJobcard.builders = c.id.ToString();
                AllafenCache.getCache().connect.save(this.repairJobcard);
            }
        }
        #endregion Repairs
        #region Printing



        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Nothing is printed until an order is loaded into the window.
            if (!(this.order == null))
            {
                createReportPRINT(order);
            }
        }

        private void btnPrintInvoice_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a new Excel instance with one blank workbook and lays the report out on its active
        /// sheet. The page is set to A4 landscape, fitted to one page wide and at most two tall;
        /// Zoom must be false for the fit settings to apply. Any error while setting up the page is
        /// ignored, so the report is still built with default settings.
        /// </summary>
        public void createReportPRINT(object card)
        {
            Excel.Application oXL;
            Excel.Workbook oWB;
            Excel._Worksheet oSheet;
            //start excel and turn off alerts, 
            oXL = new Excel.Application();
            oWB = oXL.Workbooks.Add(Type.Missing);
            oSheet = (Excel._Worksheet)oWB.ActiveSheet;
            try
            {
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 2;
                oSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                oSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
            }
            catch (Exception)
            {
            }
            // The row counter starts at 1, and each print step returns the last row it used, so
            // the sections stack down the sheet.
            int row = 1;
            row = printHeadingsPRINT(oSheet, row);
            row = printBodyPRINT(oSheet, row);

            // Column A gets width 20 with wrapping over every used row, so the long order line in
            // column A can break onto several lines.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 1]).EntireColumn.ColumnWidth = 20;
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 1]).WrapText = true;
            //now make excel visible to user
            oXL.Visible = true;
            // Excel is shown and handed to the user before the logo is added, so the workbook
            // stays open for the user after this method returns.
            oXL.UserControl = true;
            try
            {
                new Bitmap(Allafen.Properties.Resources.allafen_logo).Dispose();
                string tfile = @"C:\Solteren\Allafen\Logo.jpg";
                // The logo picture is added only if the image file exists on disk. It is placed 5
                // points from the top-left corner at 180 by 60 points, and any failure here is
                // ignored.
                if (File.Exists(tfile))
                    oSheet.Shapes.AddPicture(tfile, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
            }
            catch { }
            // Autofit runs last, over the first 100 columns, so the widths fit the final content
            // of every section.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();

        }

        /// <summary>
        /// Called with row 1, it writes the title on row 2, the fixed subtitle on row 3 and today's
        /// date on row 4. It then puts a bold box around rows 1 to 5 across columns A to K. Two
        /// more steps bring it to row 7, the blue order-info row, and 7 is the row it returns.
        /// </summary>
        private int printHeadingsPRINT(Excel._Worksheet oSheet, int row)
        {
            row++;
            int col = 1;
            #region heading
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            // The region text and the order id are joined with no separator between them.
            oSheet.Cells[row, 5] = "ORDER: " + AllafenCache.getCache().AllafenWrapper.glob.region + order.id.ToString();
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 11]).Font.Italic = true;
            oSheet.Cells[row, 5] = "Q CLEAN";
            row++;
            oSheet.Cells[row, 7] = "Date: ";
            // ToShortDateString follows the current culture, so the date format depends on the
            // machine's settings.
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            row++;
            Excel.Range head = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 11]);
            head.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin,
                              Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            head.Font.Bold = true;

            #endregion
            row++;
            row++;
            #region bods

            int start = col;
            Excel.Range h1 = oSheet.get_Range(oSheet.Cells[row, start], oSheet.Cells[row, 11]);
            h1.BorderAround(Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlThin,
                              Excel.XlColorIndex.xlColorIndexAutomatic, 1);


            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 11]).EntireColumn.AutoFit();
            h1.Font.Bold = true;
            h1.Select();
            h1.HorizontalAlignment = Excel.Constants.xlLeft;
            h1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            h1.Borders.LineStyle = Excel.Constants.xlContinuous;
            h1.Cells.EntireColumn.AutoFit();

            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 11]).EntireColumn.AutoFit();
            // The line combines the order number, the customer's title and names, and the
            // guarantee as the two guarantee boxes joined by "-". It is written into column A,
            // which the merge below stretches across to column K.
            oSheet.Cells[row, 1] = "ORDER INFO FOR: " + AllafenCache.getCache().AllafenWrapper.glob.region + order.id.ToString() + " -- " + order.title + ", " + order.first_names + " " + order.surname + " Gaurantee: " + textBox9.Text + "-" + textBox10.Text; 
            // start++ is a post-increment, so the range still begins at column 1.
            Excel.Range h2 = oSheet.get_Range(oSheet.Cells[row, start++], oSheet.Cells[row, 11]);
            h2.Font.Bold = true;

            h2.Font.Bold = true;

            h2.MergeCells = true;

            // Excel expects an OLE colour, in which red and blue are stored the other way round
            // from .NET, so the RGB value is converted with ToOle first.
            h2.Interior.Color = ColorTranslator.ToOle(Color.FromArgb(49, 174, 222));
            h2.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            h2.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
            #endregion
            return row;
        }

        private int printBodyPRINT(Excel._Worksheet oSheet, int row)
        {
            row++;
            Excel.Range vals = null;

            vals = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 2]);
            vals.Font.Bold = true;
            vals.Font.Bold = true;
            vals.MergeCells = true;
            vals.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 1] = "DATES";


            vals = oSheet.get_Range(oSheet.Cells[row, 4], oSheet.Cells[row, 5]);
            vals.Font.Bold = true;
            vals.Font.Bold = true;
            vals.MergeCells = true;
            vals.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 4] = "SALVAGE METRES";

            vals = oSheet.get_Range(oSheet.Cells[row, 7], oSheet.Cells[row, 8]);
            vals.Font.Bold = true;
            vals.Font.Bold = true;
            vals.MergeCells = true;
            vals.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 7] = "CONTRACT/PROFITS";

            vals = oSheet.get_Range(oSheet.Cells[row, 10], oSheet.Cells[row, 11]);
            vals.Font.Bold = true;
            vals.Font.Bold = true;
            vals.MergeCells = true;
            vals.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 10] = "COMMISSION";

            // The fixed row numbers 9 to 17 and, further down, 8 to 16 rely on the headings ending
            // at row 7. If the heading section grows, all these fixed ranges no longer line up
            // with the blocks.
            oSheet.get_Range(oSheet.Cells[9, 11], oSheet.Cells[17, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;


            row++;
            oSheet.Cells[row, 1] = "Contract date: ";
            oSheet.Cells[row, 2] = this.tbContractDate.Text;
            oSheet.Cells[row, 4] = "Actual Metres: ";
            oSheet.Cells[row, 5] = this.lblActualMetres.Text;
            oSheet.Cells[row, 7] = "Paving Total: ";
            oSheet.Cells[row, 8] = this.lblPavingTotal.Text;
            oSheet.Cells[row, 10] = "Paving: ";
            oSheet.Cells[row, 11] = this.lblPavingComm.Text;

            row++;
            oSheet.Cells[row, 1] = "Approval date: ";
            oSheet.Cells[row, 2] = this.tbApprovalDate.Text;
            oSheet.Cells[row, 4] = "Rep S Metres: ";
            oSheet.Cells[row, 5] = this.lblRepSMetres.Text;
            oSheet.Cells[row, 7] = "Extra Total: ";
            oSheet.Cells[row, 8] = this.lblExtraTotal.Text;
            oSheet.Cells[row, 10] = "Extra: ";
            oSheet.Cells[row, 11] = this.lblExtraComm.Text;

            row++;
            oSheet.Cells[row, 1] = "Bricks on site: ";
            oSheet.Cells[row, 2] = this.tbBricksOnSite.Text;
            oSheet.Cells[row, 4] = "Discount Given: ";
            oSheet.Cells[row, 5] = this.lblDiscountGiven.Text;
            oSheet.Cells[row, 7] = "Sale Price: ";
            oSheet.Cells[row, 8] = this.lblDSalePrice.Text;
            oSheet.Cells[row, 10] = "Over Quote: ";
            oSheet.Cells[row, 11] = this.lblOverQuote.Text;

            row++;
            oSheet.Cells[row, 1] = "Starting date: ";
            oSheet.Cells[row, 2] = this.tbStartingDate.Text;
            oSheet.Cells[row, 7] = "VAT: ";
            oSheet.Cells[row, 8] = this.lblVAT.Text;
            oSheet.Cells[row, 10] = "Extra %: ";
            // The extra percentage is printed only while its approval box is ticked; otherwise the
            // cell shows "0".
            oSheet.Cells[row, 11] = (this.cbApproveExtraPercent.Checked == true ? this.lblExtraPercent.Text : "0");

            row++;
            oSheet.Cells[row, 1] = "Complete date: ";
            oSheet.Cells[row, 2] = this.tbCompletionDate.Text;
            oSheet.Cells[row, 7] = "Contract Price: ";
            oSheet.Cells[row, 8] = this.lblContractPrice.Text;
            oSheet.Cells[row, 10] = "Total: ";
            oSheet.Cells[row, 11] = this.lblTotalComm.Text;


            row++;
            oSheet.Cells[row, 1] = "Pending until: ";
            oSheet.Cells[row, 2] = this.tbPendingUntil.Text;
            oSheet.Cells[row, 7] = "Total Paid: ";
            oSheet.Cells[row, 8] = this.lblTotalPaid.Text;
            oSheet.Cells[row, 10] = "FU: ";
            oSheet.Cells[row, 11] = this.lblFu.Text;


            row++;
            oSheet.Cells[row, 1] = "Request date: ";
            oSheet.Cells[row, 2] = this.tbDueDate.Text;
            oSheet.Cells[row, 7] = "Total Outstanding: ";
            oSheet.Cells[row, 8] = this.lblTotalOPutstanding.Text;
            oSheet.Cells[row, 10] = "Total Override: ";
            oSheet.Cells[row, 11] = this.lblTotalOverride.Text;


            row++;
            oSheet.Cells[row, 10] = "Total Construction: ";
            oSheet.Cells[row, 11] = this.LblTotalConstruction.Text;
            oSheet.Cells[row, 7] = "Deposit Paid: ";
            oSheet.Cells[row, 8] = this.lblDepositPaid.Text;

            // After the eight rows of totals, two blank rows come before the paving table
            // headings. With the layout traced above, those headings land on row 19.
            row++;
            row++;
            row++;

            int col = 1;

            oSheet.Cells[row, col++] = "CODE";
            oSheet.Cells[row, col++] = "M2";
            oSheet.Cells[row, col++] = "WAST";
            oSheet.Cells[row, col++] = "DISC%";
            oSheet.Cells[row, col++] = "BAl DC %";
            oSheet.Cells[row, col++] = "BAL R";
            oSheet.Cells[row, col++] = "PER M2 R";
            oSheet.Cells[row, col++] = "SALE PRICE";

            // col is 9 after the eight headings, so col - 1 picks exactly the eight heading cells.
            Excel.Range r = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col - 1]);
            r.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            r.Font.Bold = true;
            r.Borders.Weight = Excel.XlBorderWeight.xlThin;
            r.Borders.LineStyle = Excel.Constants.xlContinuous;
            row++;
            ArrayList a = stockInOrderGrid.getObjectsForPrintAllDetails();
            int start = row;
            int i = 1;
            // One row per job from the main stock grid. The column counter goes back to 1 after
            // each job so the next job starts in column A. Quantities get an "m2" suffix,
            // percentages a "%" sign and rand amounts an "R" prefix, except the unit price, which
            // is formatted by the wrapper.
            foreach (Jobs j in a)
            {
                oSheet.Cells[row, i++] = j.stock_code;
                oSheet.Cells[row, i++] = j.quantity + "m2";
                oSheet.Cells[row, i++] = j.wastage_quantity + "m2";
                oSheet.Cells[row, i++] = j.discount + "%";
                oSheet.Cells[row, i++] = j.balanced_to_percent + "%";
                oSheet.Cells[row, i++] = "R" + j.balanced_to_new_job_price;
                oSheet.Cells[row, i++] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(j.stock_to_order_price.ToString());
                oSheet.Cells[row, i++] = "R" + j.total_price;
                i = 1;
                row++;
            }
            // row - 1 is the last job row; if there are no jobs it equals start - 1, the heading
            // row, so the range then covers the heading row instead.
            Excel.Range data = oSheet.get_Range(oSheet.Cells[start, 1], oSheet.Cells[row - 1, col - 1]);
            data.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            data.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            data.Borders.Weight = 1;
            data.Borders.LineStyle = Excel.Constants.xlContinuous;
            row++;
            row++;
            col = 1;

            // The second table lists the extra-stock grid in four columns, one blank row below the
            // first table.
            oSheet.Cells[row, col++] = "CODE";
            oSheet.Cells[row, col++] = "QUANT";
            oSheet.Cells[row, col++] = "PER M2 R";
            oSheet.Cells[row, col++] = "SALE PRICE";

            Excel.Range r1 = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, col - 1]);
            r1.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            r1.Font.Bold = true;
            r1.Borders.Weight = Excel.XlBorderWeight.xlThin;
            r1.Borders.LineStyle = Excel.Constants.xlContinuous;
            row++;
            ArrayList ab = ExtraStockInOrder_grid.getObjectsForPrintAllDetails();
            start = row;
            i = 1;
            // The extra-stock table prints the quantity without a unit. Its unit price and its
            // sale price from rands_brick both go through returnPriceInRands.
            foreach (Jobs j in ab)
            {
                oSheet.Cells[row, i++] = j.stock_code;
                oSheet.Cells[row, i++] = j.quantity.ToString();
                oSheet.Cells[row, i++] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(j.stock_to_order_price.ToString());
                oSheet.Cells[row, i++] = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(j.rands_brick.ToString());
                i = 1;
                row++;
            }
            Excel.Range dataq = oSheet.get_Range(oSheet.Cells[start, 1], oSheet.Cells[row - 1, col - 1]);
            dataq.VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
            dataq.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            dataq.Borders.Weight = 1;
            dataq.Borders.LineStyle = Excel.Constants.xlContinuous;

            // Left alignment is applied from row 9 down to the last row across columns A to K.
            // This also covers both table heading rows, so they end up left-aligned as well.
            oSheet.get_Range(oSheet.Cells[9, 1], oSheet.Cells[row, 11]).HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

            // Rows 8 to 16 are the section headings plus the eight value rows, so these ranges
            // draw grid borders around each two-column block of the totals area. r2 and r3 both
            // cover columns A to B, and r3 reaches one row further, to 16.
            Excel.Range r2 = oSheet.get_Range(oSheet.Cells[8, 1], oSheet.Cells[15, 2]);
            r2.Borders.Weight = 1;
            r2.Borders.LineStyle = Excel.Constants.xlContinuous;

            Excel.Range r3 = oSheet.get_Range(oSheet.Cells[8, 1], oSheet.Cells[16, 2]);
            r3.Borders.Weight = 1;
            r3.Borders.LineStyle = Excel.Constants.xlContinuous;

            Excel.Range r4 = oSheet.get_Range(oSheet.Cells[8, 4], oSheet.Cells[16, 5]);
            r4.Borders.Weight = 1;
            r4.Borders.LineStyle = Excel.Constants.xlContinuous;

            Excel.Range r5 = oSheet.get_Range(oSheet.Cells[8, 7], oSheet.Cells[16, 8]);
            r5.Borders.Weight = 1;
            r5.Borders.LineStyle = Excel.Constants.xlContinuous;

            Excel.Range r6 = oSheet.get_Range(oSheet.Cells[8, 10], oSheet.Cells[16, 11]);
            r6.Borders.Weight = 1;
            r6.Borders.LineStyle = Excel.Constants.xlContinuous;

            // Returns one past the last extra-stock row, which is the row the caller reads for the
            // column sizing.
            return row;
        }

        #endregion Printing

        private void cbAllocatedToSalesRep_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listView3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the selected attachment by writing its bytes to a file in a local temp folder
        /// named "file_name.extension", then launching it with the shell's default program.
        /// FileMode.Create replaces an earlier copy with the same name. Any failure while fetching,
        /// writing or launching is shown in a message box.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (this.listView3.SelectedItems.Count > 0)
            {
                Efile f = (Efile)this.listView3.SelectedItems[0].Tag;
                try
                {
                    // The file is read again by id before writing. If no row matches, indexing
                    // throws and the user is told below.
                    f = (Efile)AllafenCache.getCache().connect.retrieveAll(new Efile(), "WHERE id = " + f.id)[0];
                    // CreateDirectory also creates any missing parent folders, so the whole temp
                    // path is ready before the file is written.
                    if (!Directory.Exists(@"C:\Solteren\Allafen\temp\")) Directory.CreateDirectory(@"C:\Solteren\Allafen\temp\");
                    using (FileStream fs = new FileStream(@"C:\Solteren\Allafen\temp\" + f.file_name + "." + f.extension, FileMode.Create, FileAccess.Write))
                    {
                        fs.Write(f.file, 0, f.file.Length);
                    }
                    System.Diagnostics.Process.Start(@"C:\Solteren\Allafen\temp\" + f.file_name + "." + f.extension);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The file could not be opened\n\n" + ex.Message);
                }
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Attaches a file to the current order. The whole file is read into memory and saved
            // as one record with type 3, dated today as yyyy-MM-dd and marked as not deleted.
            // Cancelling the dialog saves nothing.
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = "All files |*.*";
            od.Title = "Select a file";
            if (od.ShowDialog() == DialogResult.OK)
            {
                Efile f = new Efile();
                // The attachment is linked through the order's id in the jobcard field.
                f.jobcard = this.order.id;
                // The name is kept without its extension and the extension without its dot, as
                // button5 joins them with a dot.
                f.file_name = Path.GetFileNameWithoutExtension(od.FileName);
                f.type = 3;
                f.extension = Path.GetExtension(od.FileName).TrimStart('.');
                f.deleted = "no";
                f.date = DateTime.Now.ToString("yyyy-MM-dd");
                f.file = File.ReadAllBytes(od.FileName);
                AllafenCache.getCache().connect.save(f);
            }
        }

        /// <summary>
        /// The edit button is shown only in manual mode; turning manual off also hides the number
        /// box if it was open. The label goes back to the stored FU amount, and the balance is
        /// recalculated unless the window is still loading the order.
        /// </summary>
        private void cbManualFU_CheckedChanged(object sender, EventArgs e)
        {
            this.btnFu.Visible = this.cbManualFU.Checked ? true : false;
            if (this.nudFu.Visible && !this.cbManualFU.Checked)
            {
                this.nudFu.Visible = false;
            }
            this.lblFu.Text = this.order.fu_amount.ToString();
            if (!this.loadingfromorder) this.dothebalance(false);
        }

        /// <summary>
        /// Swaps the edit button for the number box and fills it with the current amount.
        /// NumericUpDown throws if Value is set outside its Minimum to Maximum range.
        /// </summary>
        private void btnFu_Click(object sender, EventArgs e)
        {
            this.btnFu.Visible = false;
            this.nudFu.Visible = true;
            this.nudFu.Value = (decimal)this.order.fu_amount;
        }

        /// <summary>
        /// Only Enter commits the entry. It stores the number as a double on the order, puts the
        /// button back in place of the box, updates the label and recalculates the balance. Other
        /// keys leave the box open and the amount unchanged.
        /// </summary>
        private void nudFu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.order.fu_amount = Convert.ToDouble(this.nudFu.Value);
                this.nudFu.Visible = false;
                this.btnFu.Visible = true;
                this.lblFu.Text = this.order.fu_amount.ToString();
                this.dothebalance(false);
            }
        }
    }
}
