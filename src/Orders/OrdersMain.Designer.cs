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
        private SELTEZA.Grid.SELTEZAGrid listOrders;
        private System.Windows.Forms.Label label5;
        private SELTEZA.Grid.SELTEZAGrid listRepairs;
        private System.Windows.Forms.TabPage tabLeads;
        private System.Windows.Forms.Label lblLeadMonth;
        private System.Windows.Forms.DateTimePicker dtpLeadMonth;
        private System.Windows.Forms.ComboBox cbLeadType;
        private System.Windows.Forms.Button btnLoadLeads;
        private System.Windows.Forms.Button btnRefreshLeads;
        private System.Windows.Forms.Button btnNewLead;
        private System.Windows.Forms.Label lblLeadSearch;
        private System.Windows.Forms.TextBox tbLeadSearch;
        private System.Windows.Forms.Button btnLeadNumber;
        private System.Windows.Forms.Button btnLeadSurname;
        private System.Windows.Forms.ListView listLeads;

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
            this.listOrders = new SELTEZA.Grid.SELTEZAGrid();
            this.label5 = new System.Windows.Forms.Label();
            this.listRepairs = new SELTEZA.Grid.SELTEZAGrid();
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
            this.listOrders.Location = new System.Drawing.Point(8, 96);
            this.listOrders.Name = "listOrders";
            this.listOrders.Size = new System.Drawing.Size(876, 330);
            this.listOrders.TabIndex = 15;
            this.listOrders.DoubleClick += new System.EventHandler(this.listOrders_DoubleClick);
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
            this.listRepairs.Location = new System.Drawing.Point(8, 452);
            this.listRepairs.Name = "listRepairs";
            this.listRepairs.Size = new System.Drawing.Size(876, 134);
            this.listRepairs.TabIndex = 17;
            this.listRepairs.DoubleClick += new System.EventHandler(this.listRepairs_DoubleClick);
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

        /// <summary>
        /// The leads tab: a month and a type to list, a search by lead number or surname, and the
        /// leads found.
        /// </summary>
        private void InitializeLeads()
        {
            this.tabLeads = new System.Windows.Forms.TabPage();
            this.lblLeadMonth = new System.Windows.Forms.Label();
            this.dtpLeadMonth = new System.Windows.Forms.DateTimePicker();
            this.cbLeadType = new System.Windows.Forms.ComboBox();
            this.btnLoadLeads = new System.Windows.Forms.Button();
            this.btnRefreshLeads = new System.Windows.Forms.Button();
            this.btnNewLead = new System.Windows.Forms.Button();
            this.lblLeadSearch = new System.Windows.Forms.Label();
            this.tbLeadSearch = new System.Windows.Forms.TextBox();
            this.btnLeadNumber = new System.Windows.Forms.Button();
            this.btnLeadSurname = new System.Windows.Forms.Button();
            this.listLeads = new System.Windows.Forms.ListView();
            this.tabLeads.SuspendLayout();
            // 
            // tabLeads
            // 
            this.tabLeads.Controls.Add(this.lblLeadMonth);
            this.tabLeads.Controls.Add(this.dtpLeadMonth);
            this.tabLeads.Controls.Add(this.cbLeadType);
            this.tabLeads.Controls.Add(this.btnLoadLeads);
            this.tabLeads.Controls.Add(this.btnRefreshLeads);
            this.tabLeads.Controls.Add(this.btnNewLead);
            this.tabLeads.Controls.Add(this.lblLeadSearch);
            this.tabLeads.Controls.Add(this.tbLeadSearch);
            this.tabLeads.Controls.Add(this.btnLeadNumber);
            this.tabLeads.Controls.Add(this.btnLeadSurname);
            this.tabLeads.Controls.Add(this.listLeads);
            this.tabLeads.Name = "tabLeads";
            this.tabLeads.Padding = new System.Windows.Forms.Padding(3);
            this.tabLeads.UseVisualStyleBackColor = true;
            this.tabLeads.Text = "Leads";
            // 
            // lblLeadMonth
            // 
            this.lblLeadMonth.AutoSize = true;
            this.lblLeadMonth.Location = new System.Drawing.Point(8, 11);
            this.lblLeadMonth.Name = "lblLeadMonth";
            this.lblLeadMonth.Text = "Month:";
            // 
            // dtpLeadMonth
            // 
            this.dtpLeadMonth.CustomFormat = "MMMM yyyy";
            this.dtpLeadMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLeadMonth.Location = new System.Drawing.Point(120, 8);
            this.dtpLeadMonth.Name = "dtpLeadMonth";
            this.dtpLeadMonth.Size = new System.Drawing.Size(140, 20);
            this.dtpLeadMonth.TabIndex = 0;
            // 
            // cbLeadType
            // 
            this.cbLeadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeadType.Items.AddRange(new object[] {
            "Open",
            "Ordered",
            "Deleted",
            "All",
            "Could not sell",
            "Non-leads"});
            this.cbLeadType.Location = new System.Drawing.Point(266, 8);
            this.cbLeadType.Name = "cbLeadType";
            this.cbLeadType.Size = new System.Drawing.Size(120, 21);
            this.cbLeadType.TabIndex = 1;
            // 
            // btnLoadLeads
            // 
            this.btnLoadLeads.Location = new System.Drawing.Point(392, 7);
            this.btnLoadLeads.Name = "btnLoadLeads";
            this.btnLoadLeads.Size = new System.Drawing.Size(80, 23);
            this.btnLoadLeads.TabIndex = 2;
            this.btnLoadLeads.UseVisualStyleBackColor = true;
            this.btnLoadLeads.Text = "List";
            this.btnLoadLeads.Click += new System.EventHandler(this.btnLoadLeads_Click);
            // 
            // btnRefreshLeads
            // 
            this.btnRefreshLeads.Location = new System.Drawing.Point(702, 7);
            this.btnRefreshLeads.Name = "btnRefreshLeads";
            this.btnRefreshLeads.Size = new System.Drawing.Size(88, 23);
            this.btnRefreshLeads.TabIndex = 3;
            this.btnRefreshLeads.UseVisualStyleBackColor = true;
            this.btnRefreshLeads.Text = "Refresh";
            this.btnRefreshLeads.Click += new System.EventHandler(this.btnRefreshLeads_Click);
            // 
            // btnNewLead
            // 
            this.btnNewLead.Location = new System.Drawing.Point(796, 7);
            this.btnNewLead.Name = "btnNewLead";
            this.btnNewLead.Size = new System.Drawing.Size(88, 23);
            this.btnNewLead.TabIndex = 4;
            this.btnNewLead.UseVisualStyleBackColor = true;
            this.btnNewLead.Text = "New lead";
            this.btnNewLead.Click += new System.EventHandler(this.btnNewLead_Click);
            // 
            // lblLeadSearch
            // 
            this.lblLeadSearch.AutoSize = true;
            this.lblLeadSearch.Location = new System.Drawing.Point(8, 39);
            this.lblLeadSearch.Name = "lblLeadSearch";
            this.lblLeadSearch.Text = "Lead # or surname:";
            // 
            // tbLeadSearch
            // 
            this.tbLeadSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbLeadSearch.Location = new System.Drawing.Point(120, 36);
            this.tbLeadSearch.Name = "tbLeadSearch";
            this.tbLeadSearch.Size = new System.Drawing.Size(140, 20);
            this.tbLeadSearch.TabIndex = 5;
            // 
            // btnLeadNumber
            // 
            this.btnLeadNumber.Location = new System.Drawing.Point(266, 35);
            this.btnLeadNumber.Name = "btnLeadNumber";
            this.btnLeadNumber.Size = new System.Drawing.Size(80, 23);
            this.btnLeadNumber.TabIndex = 6;
            this.btnLeadNumber.UseVisualStyleBackColor = true;
            this.btnLeadNumber.Text = "By number";
            this.btnLeadNumber.Click += new System.EventHandler(this.btnLeadNumber_Click);
            // 
            // btnLeadSurname
            // 
            this.btnLeadSurname.Location = new System.Drawing.Point(352, 35);
            this.btnLeadSurname.Name = "btnLeadSurname";
            this.btnLeadSurname.Size = new System.Drawing.Size(80, 23);
            this.btnLeadSurname.TabIndex = 7;
            this.btnLeadSurname.UseVisualStyleBackColor = true;
            this.btnLeadSurname.Text = "By surname";
            this.btnLeadSurname.Click += new System.EventHandler(this.btnLeadSurname_Click);
            // 
            // listLeads
            // 
            this.listLeads.Columns.Add("Lead", 60);
            this.listLeads.Columns.Add("Loaded", 110);
            this.listLeads.Columns.Add("Surname", 120);
            this.listLeads.Columns.Add("Name", 110);
            this.listLeads.Columns.Add("Area", 110);
            this.listLeads.Columns.Add("Suburb", 110);
            this.listLeads.Columns.Add("Sales rep", 120);
            this.listLeads.Columns.Add("Loaded by", 100);
            this.listLeads.FullRowSelect = true;
            this.listLeads.HideSelection = false;
            this.listLeads.Location = new System.Drawing.Point(8, 68);
            this.listLeads.MultiSelect = false;
            this.listLeads.Name = "listLeads";
            this.listLeads.Size = new System.Drawing.Size(876, 518);
            this.listLeads.TabIndex = 8;
            this.listLeads.UseCompatibleStateImageBehavior = false;
            this.listLeads.View = System.Windows.Forms.View.Details;
            this.listLeads.DoubleClick += new System.EventHandler(this.listLeads_DoubleClick);
            this.tabControl1.Controls.Add(this.tabLeads);
            this.tabLeads.ResumeLayout(false);
            this.tabLeads.PerformLayout();
        }
    }
}
