/*
 * Shows a small dialog that reports leads from a date range, filtered by lead type, a "to clean"
 * value or a free word, and writes them into a new Excel workbook that is left open for the user.
 * The constructor fills both combo boxes from the cache wrapper. btnReport_Click builds the SQL
 * filter text, fetches Leads through the cache connection and hands the list to createReport.
 * createReport calls printHeadings and then printBody, and each returns the row where the next
 * block starts. Every user value is passed through escape before it is concatenated into SQL text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Allafen.Cache;
using Allafen.Objects;

using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using _Application = Microsoft.Office.Interop.Excel._Application;
using _Worksheet = Microsoft.Office.Interop.Excel._Worksheet;

namespace Allafen.Reports
{
    public class LeadByType : Form
    {
        private IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DateTimePicker dtpTo;
        private DateTimePicker dtpFrom;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cb_area_to_pave;
        private System.Windows.Forms.ComboBox cb_street_type;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox1;

        
        public LeadByType()
        {
            InitializeComponent();

            // Fills the lead type and "to clean" lists; the user can still type free text into
            // either combo box.
            cb_street_type.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getLeadTypeCB());
            cb_area_to_pave.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getToCleanCB());
        }

        #region Properties
        #endregion

        #region Methods

        /// <summary>
        /// Doubles backslashes and single quotes so that a value placed inside single-quoted SQL
        /// text keeps its quotes; for example O'Brien becomes O''Brien. Null is returned unchanged.
        /// </summary>
        private static string escape(string value)
        {
            if (value == null)
                return value;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #endregion

        #region Event Handlers

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        private void btnReport_Click(object sender, EventArgs e)
        {
            // The date pickers always hold a value, so only the three text inputs decide whether
            // there is anything to search for.
            if( cb_street_type.Text.Length==0 && cb_area_to_pave.Text.Length==0 && textBox1.Text.Length==0)
            {
                MessageBox.Show("At least one field needs a value");
                return;
            }
            ArrayList list = new ArrayList();
            // Runs from midnight of the From day to 23:59:59 of the To day, so both days are
            // included in full; picking the same day in both covers that whole day.
            string where = " loaded_date >= '" + dtpFrom.Value.ToString("yyyy-MM-dd 00:00:00") +
                "' AND loaded_date <= '" + dtpTo.Value.ToString("yyyy-MM-dd 23:59:59") + "' ";

            string streetType = escape(cb_street_type.Text);
            string areaToPave = escape(cb_area_to_pave.Text);
            string word = escape(textBox1.Text);

            // Lead type alone gives a prefix match: typing "Dr" matches any street_type that
            // starts with "Dr".
            if( cb_street_type.Text.Length>0 && cb_area_to_pave.Text.Length==0 && textBox1.Text.Length==0)
            {
                list = AllafenCache.getCache().connect.retrieveAll(new Leads(),
                    "WHERE " + where + "AND street_type like '" + streetType + "%' AND deleted = 'no' order by surname");
            }
            else if (cb_area_to_pave.Text.Length > 0 && cb_street_type.Text.Length == 0 && textBox1.Text.Length==0)
            {
                // A "to clean" value alone is matched anywhere inside either area_to_pave or
                // to_clean.
                list = AllafenCache.getCache().connect.retrieveAll(new Leads(),
                    "WHERE " + where + "AND (area_to_pave like '%" + areaToPave + "%' or to_clean like '%" + areaToPave + "%') AND deleted = 'no' order by surname");
            }
            else if (textBox1.Text.Length>0)
            {
                // The word is searched in area_to_pave, to_clean and street_type, and the date
                // range and deleted check are written out again on each side of the OR.
                string inner = "WHERE " + where + "AND (area_to_pave like '%" + word + "%' or to_clean like '%" + word + "%') AND deleted = 'no' OR " + where + "AND street_type like '%" + word + "%' AND deleted = 'no' order by surname";

                list = AllafenCache.getCache().connect.retrieveAll(new Leads(),
                    inner);
            }
            else if (cb_area_to_pave.Text.Length > 0 && cb_street_type.Text.Length > 0)
            {
                list = AllafenCache.getCache().connect.retrieveAll(new Leads(),
                    "WHERE" + where + "AND (area_to_pave like '%" + areaToPave + "%' or to_clean like '%" + areaToPave + "%') AND deleted = 'no' or " + where + " AND street_type like '%" + streetType + "%' AND deleted = 'no' order by surname");
            }
            ArrayList exclude = new ArrayList();
            foreach( Leads l in list)
            {
                ArrayList laterLeads = AllafenCache.getCache().connect.retrieveAll(new Leads(), "WHERE surname = '" + escape(l.surname) + "' AND first_names = '" + escape(l.first_names) + "' AND email_address = '" + escape(l.email_address) + "' AND loaded_date > '" + dtpTo.Value.ToString("yyyy-MM-dd 23:59:59")+"'");

                if (laterLeads.Count == 0)
                    exclude.Add(l);
            }

            // An empty result shows a message and starts no Excel instance.
            if (list.Count > 0)
                createReport(null, list);
            else
                MessageBox.Show("Nothing found");
        }


        /// <summary>
        /// Starts a new Excel instance with one workbook and fills its active sheet with the
        /// heading block and one row per lead. Excel is then shown and left under the user's
        /// control.
        /// </summary>
        public void createReport(object card, ArrayList jobs)
        {
            //create a new workbook
            Microsoft.Office.Interop.Excel.Application excelStartup = new ApplicationClass();
            _Worksheet oSheet = (_Worksheet)(excelStartup.Workbooks.Add(Missing.Value).ActiveSheet);

            try
            {
                // Zoom must be off for the fit-to-pages settings to apply: the output fits one
                // page wide and up to ten pages tall. Any failure here is ignored so that the
                // report is still built.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception)
            {
            }

            // printHeadings increases the row before it writes, so the title lands on row 2.
            int row = 1;
            row = printHeadings(oSheet, row);
            row = printBody(oSheet, row, jobs, null);

            excelStartup.Visible = true;
            // UserControl keeps Excel open after this method returns, so the user owns the
            // workbook from then on.
            excelStartup.UserControl = true;

            try
            {
                Bitmap b = new Bitmap(global::Allafen.Properties.Resources.allafen_logo);
                // The logo is drawn only when the image exists at this fixed path, placed 5 points
                // from the top-left corner at 180 by 60 points. Any failure is ignored.
                if (System.IO.File.Exists("C:\\Solteren\\Allafen\\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture("C:\\Solteren\\Allafen\\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch 
            {
            }
            
            // Sizes every column from A through CV to its contents once all rows are written.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
        }

        /// <summary>
        /// Writes the title block and the column header row. With row = 1 the title goes on row 2,
        /// the subtitle on 3 and the date on 4, A1:H5 is boxed and bolded, rows 6 and 7 follow, and
        /// the header sits on row 7, which is the value returned.
        /// </summary>
        private int printHeadings(_Worksheet oSheet, int row)
        {
            row++;

            int col = 1;

            // The title is merged and centred across columns E to H.
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oSheet.Cells[row, 5] = "Lead Type";

            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 5] = "Q CLEAN";

            row++;

            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();

            row++;

            // At this point row is 5, so the boxed and bold area is A1:H5.
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);

            range.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);

            range.Font.Bold = true;

            row++;

            row++;

            int startcol = col;
            // Covers A to E, the five data columns that printBody fills.
            Microsoft.Office.Interop.Excel.Range range2 = oSheet.get_Range(oSheet.Cells[row, startcol], oSheet.Cells[row, 5]);
            range2.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();
            
            range2.Font.Bold = true;
            range2.Select();
            range2.HorizontalAlignment = Constants.xlLeft;
            range2.Borders.Weight = XlBorderWeight.xlThin;
            range2.Borders.LineStyle = Constants.xlContinuous;
            range2.Cells.EntireColumn.AutoFit();


            //print text to the correct column
            oSheet.Cells[row, col++] = "NAME";
            oSheet.Cells[row, col++] = "DATE";
            oSheet.Cells[row, col++] = "LEAD TYPE";
            oSheet.Cells[row, col++] = "TO CLEAN";
            oSheet.Cells[row, col++] = "EMAIL ADDRESS";

            // Five headers leave col at 6, so this brings it back to 5, the last header column.
            col--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 5]).EntireColumn.AutoFit();

            if (col == 0)
                col = 1;

            // Fills the header cells A to E and gives them a medium bottom border.
            Microsoft.Office.Interop.Excel.Range range3 = oSheet.get_Range(oSheet.Cells[row, startcol++], oSheet.Cells[row, col]); 
            
            



            range3.Font.Bold = true;
            range3.Font.Bold = true;
            range3.Interior.Color = Color.FromArgb(49, 174, 222);
            
            range3.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            range3.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlMedium;
            return row;
        }

        /// <summary>
        /// Writes one row per lead from the row after the header and returns the first row below
        /// the data. With the header on row 7, three leads fill rows 8 to 10 and 11 is returned.
        /// </summary>
        private int printBody(_Worksheet oSheet, int row, ArrayList list, object card)
        {
            row++;
            foreach (Leads lead in list)
            {
                int col = 1;

                string to_clean = "";
                // A null or empty to_clean becomes "", which makes the fourth column fall back to
                // area_to_pave.
                if (lead.to_clean != null && lead.to_clean.Length > 0)
                    to_clean = lead.to_clean;

                // Name is title, first names and surname joined by spaces; a null part leaves only
                // its space.
                oSheet.Cells[row, col++] = lead.title + " " + lead.first_names + " " + lead.surname;
                oSheet.Cells[row, col++] = lead.loaded_date;
                oSheet.Cells[row, col++] = lead.street_type;
                oSheet.Cells[row, col++] = (to_clean.Length > 0 ? to_clean : lead.area_to_pave);
                
                oSheet.Cells[row, col++] = lead.email_address;

                row++;
            }

            return row;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeadByType));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cb_area_to_pave = new System.Windows.Forms.ComboBox();
            this.cb_street_type = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "From:";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(57, 38);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(145, 20);
            this.dtpTo.TabIndex = 15;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(56, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(146, 20);
            this.dtpFrom.TabIndex = 14;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(146, 174);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(57, 23);
            this.btnExit.TabIndex = 13;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnReport
            // 
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReport.Location = new System.Drawing.Point(82, 174);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(57, 23);
            this.btnReport.TabIndex = 12;
            this.btnReport.Text = "Report";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 81);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(57, 13);
            this.label21.TabIndex = 50;
            this.label21.Text = "Lead type:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 107);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 13);
            this.label11.TabIndex = 49;
            this.label11.Text = "To Clean:";
            // 
            // cb_area_to_pave
            // 
            this.cb_area_to_pave.FormattingEnabled = true;
            this.cb_area_to_pave.Location = new System.Drawing.Point(82, 105);
            this.cb_area_to_pave.Name = "cb_area_to_pave";
            this.cb_area_to_pave.Size = new System.Drawing.Size(121, 21);
            this.cb_area_to_pave.TabIndex = 47;
            // 
            // cb_street_type
            // 
            this.cb_street_type.FormattingEnabled = true;
            this.cb_street_type.Location = new System.Drawing.Point(82, 78);
            this.cb_street_type.Name = "cb_street_type";
            this.cb_street_type.Size = new System.Drawing.Size(121, 21);
            this.cb_street_type.TabIndex = 48;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 139);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 52;
            this.label3.Text = "Word:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(59, 136);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(176, 20);
            this.textBox1.TabIndex = 53;
            // 
            // LeadByType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(263, 209);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cb_area_to_pave);
            this.Controls.Add(this.cb_street_type);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LeadByType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lead By Type";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
