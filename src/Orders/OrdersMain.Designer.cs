namespace Allafen.Orders
{
    partial class OrdersMain
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabOrders;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSearchRepair;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbColumn;
        private System.Windows.Forms.TextBox tbAdvanced;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.CheckBox cbCompleted;
        private System.Windows.Forms.Button btnDates;
        private System.Windows.Forms.ListView listOrders;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView listRepairs;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabOrders = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSearchRepair = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbColumn = new System.Windows.Forms.ComboBox();
            this.tbAdvanced = new System.Windows.Forms.TextBox();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.cbCompleted = new System.Windows.Forms.CheckBox();
            this.btnDates = new System.Windows.Forms.Button();
            this.listOrders = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.label5 = new System.Windows.Forms.Label();
            this.listRepairs = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.tabControl1.SuspendLayout();
            this.tabOrders.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabOrders);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(900, 620);
            this.tabControl1.TabIndex = 0;
            // 
            // tabOrders
            // 
            this.tabOrders.Controls.Add(this.label1);
            this.tabOrders.Controls.Add(this.tbSearch);
            this.tabOrders.Controls.Add(this.btnSearch);
            this.tabOrders.Controls.Add(this.btnSearchRepair);
            this.tabOrders.Controls.Add(this.btnRefresh);
            this.tabOrders.Controls.Add(this.label2);
            this.tabOrders.Controls.Add(this.cbColumn);
            this.tabOrders.Controls.Add(this.tbAdvanced);
            this.tabOrders.Controls.Add(this.btnAdvanced);
            this.tabOrders.Controls.Add(this.label3);
            this.tabOrders.Controls.Add(this.dtpFrom);
            this.tabOrders.Controls.Add(this.label4);
            this.tabOrders.Controls.Add(this.dtpTo);
            this.tabOrders.Controls.Add(this.cbCompleted);
            this.tabOrders.Controls.Add(this.btnDates);
            this.tabOrders.Controls.Add(this.listOrders);
            this.tabOrders.Controls.Add(this.label5);
            this.tabOrders.Controls.Add(this.listRepairs);
            this.tabOrders.Name = "tabOrders";
            this.tabOrders.Location = new System.Drawing.Point(4, 22);
            this.tabOrders.Padding = new System.Windows.Forms.Padding(3);
            this.tabOrders.Size = new System.Drawing.Size(892, 594);
            this.tabOrders.UseVisualStyleBackColor = true;
            this.tabOrders.Text = "Orders";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Order # or surname:";
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new System.Drawing.Point(120, 8);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(160, 20);
            this.tbSearch.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(286, 7);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSearchRepair
            // 
            this.btnSearchRepair.Location = new System.Drawing.Point(372, 7);
            this.btnSearchRepair.Name = "btnSearchRepair";
            this.btnSearchRepair.Size = new System.Drawing.Size(100, 23);
            this.btnSearchRepair.TabIndex = 3;
            this.btnSearchRepair.UseVisualStyleBackColor = true;
            this.btnSearchRepair.Text = "Search repairs";
            this.btnSearchRepair.Click += new System.EventHandler(this.btnSearchRepair_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(796, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(88, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 39);
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            this.label2.Text = "Search in:";
            // 
            // cbColumn
            // 
            this.cbColumn.FormattingEnabled = true;
            this.cbColumn.Items.AddRange(new object[] {
            "surname",
            "first_names",
            "street_name",
            "complex_name",
            "suburb",
            "town",
            "email_address",
            "cell_tel",
            "company_name"});
            this.cbColumn.Location = new System.Drawing.Point(120, 36);
            this.cbColumn.Name = "cbColumn";
            this.cbColumn.Size = new System.Drawing.Size(160, 21);
            this.cbColumn.TabIndex = 6;
            // 
            // tbAdvanced
            // 
            this.tbAdvanced.Location = new System.Drawing.Point(286, 36);
            this.tbAdvanced.Name = "tbAdvanced";
            this.tbAdvanced.Size = new System.Drawing.Size(180, 20);
            this.tbAdvanced.TabIndex = 7;
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Location = new System.Drawing.Point(472, 35);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(80, 23);
            this.btnAdvanced.TabIndex = 8;
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Text = "Search";
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 67);
            this.label3.Name = "label3";
            this.label3.TabIndex = 9;
            this.label3.Text = "Created from:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(120, 64);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(120, 20);
            this.dtpFrom.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(246, 67);
            this.label4.Name = "label4";
            this.label4.TabIndex = 11;
            this.label4.Text = "to:";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(270, 64);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(120, 20);
            this.dtpTo.TabIndex = 12;
            // 
            // cbCompleted
            // 
            this.cbCompleted.Location = new System.Drawing.Point(400, 66);
            this.cbCompleted.Name = "cbCompleted";
            this.cbCompleted.Size = new System.Drawing.Size(130, 17);
            this.cbCompleted.TabIndex = 13;
            this.cbCompleted.UseVisualStyleBackColor = true;
            this.cbCompleted.Text = "By completion date";
            // 
            // btnDates
            // 
            this.btnDates.Location = new System.Drawing.Point(536, 63);
            this.btnDates.Name = "btnDates";
            this.btnDates.Size = new System.Drawing.Size(90, 23);
            this.btnDates.TabIndex = 14;
            this.btnDates.UseVisualStyleBackColor = true;
            this.btnDates.Text = "Search dates";
            this.btnDates.Click += new System.EventHandler(this.btnDates_Click);
            // 
            // listOrders
            // 
            this.listOrders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listOrders.FullRowSelect = true;
            this.listOrders.HideSelection = false;
            this.listOrders.Location = new System.Drawing.Point(8, 96);
            this.listOrders.MultiSelect = false;
            this.listOrders.Name = "listOrders";
            this.listOrders.Size = new System.Drawing.Size(876, 330);
            this.listOrders.TabIndex = 15;
            this.listOrders.UseCompatibleStateImageBehavior = false;
            this.listOrders.View = System.Windows.Forms.View.Details;
            this.listOrders.DoubleClick += new System.EventHandler(this.listOrders_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Width = 60;
            this.columnHeader1.Text = "Order";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Width = 120;
            this.columnHeader2.Text = "Surname";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Width = 110;
            this.columnHeader3.Text = "Name";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Width = 110;
            this.columnHeader4.Text = "Suburb";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Width = 80;
            this.columnHeader5.Text = "Street type";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Name = "columnHeader6";
            this.columnHeader6.Width = 90;
            this.columnHeader6.Text = "Contract R";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Name = "columnHeader7";
            this.columnHeader7.Width = 90;
            this.columnHeader7.Text = "Due R";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Name = "columnHeader8";
            this.columnHeader8.Width = 80;
            this.columnHeader8.Text = "Created";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Name = "columnHeader9";
            this.columnHeader9.Width = 80;
            this.columnHeader9.Text = "Status";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 434);
            this.label5.Name = "label5";
            this.label5.TabIndex = 16;
            this.label5.Text = "Repair job cards:";
            // 
            // listRepairs
            // 
            this.listRepairs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.listRepairs.FullRowSelect = true;
            this.listRepairs.HideSelection = false;
            this.listRepairs.Location = new System.Drawing.Point(8, 452);
            this.listRepairs.MultiSelect = false;
            this.listRepairs.Name = "listRepairs";
            this.listRepairs.Size = new System.Drawing.Size(876, 134);
            this.listRepairs.TabIndex = 17;
            this.listRepairs.UseCompatibleStateImageBehavior = false;
            this.listRepairs.View = System.Windows.Forms.View.Details;
            this.listRepairs.DoubleClick += new System.EventHandler(this.listRepairs_DoubleClick);
            // 
            // columnHeader10
            // 
            this.columnHeader10.Name = "columnHeader10";
            this.columnHeader10.Width = 60;
            this.columnHeader10.Text = "Repair";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Name = "columnHeader11";
            this.columnHeader11.Width = 160;
            this.columnHeader11.Text = "Builder";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Name = "columnHeader12";
            this.columnHeader12.Width = 100;
            this.columnHeader12.Text = "Start";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Name = "columnHeader13";
            this.columnHeader13.Width = 100;
            this.columnHeader13.Text = "Completed";
            // 
            // OrdersMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.Controls.Add(this.tabControl1);
            this.Name = "OrdersMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Orders and Leads";
            this.tabControl1.ResumeLayout(false);
            this.tabOrders.ResumeLayout(false);
            this.tabOrders.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
