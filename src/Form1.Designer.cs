namespace Allafen
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordersAndLeadsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schedulesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem financialsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grossProfitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem completedJobsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leadsByTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem payBuilderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem payOverrideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invoiceSalesRepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailAddressesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outstandingPetrolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem builderScheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scheduleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem builderScheduleReportToolStripMenuItem;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.ToolStripMenuItem newExtraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editExtraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashFlowToolStripMenuItem;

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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordersAndLeadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schedulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grossProfitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.completedJobsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leadsByTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payBuilderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payOverrideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invoiceSalesRepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailAddressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outstandingPetrolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.builderScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.builderScheduleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblUser = new System.Windows.Forms.Label();
            this.newExtraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editExtraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashFlowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.ordersToolStripMenuItem,
            this.stockToolStripMenuItem,
            this.schedulesToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.financialsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // ordersToolStripMenuItem
            // 
            this.ordersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ordersAndLeadsToolStripMenuItem});
            this.ordersToolStripMenuItem.Name = "ordersToolStripMenuItem";
            this.ordersToolStripMenuItem.Text = "Leads and Orders";
            // 
            // ordersAndLeadsToolStripMenuItem
            // 
            this.ordersAndLeadsToolStripMenuItem.Name = "ordersAndLeadsToolStripMenuItem";
            this.ordersAndLeadsToolStripMenuItem.Text = "Orders and Leads";
            this.ordersAndLeadsToolStripMenuItem.Click += new System.EventHandler(this.ordersAndLeadsToolStripMenuItem_Click);
            // 
            // stockToolStripMenuItem
            // 
            this.stockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newExtraToolStripMenuItem,
            this.editExtraToolStripMenuItem});
            this.stockToolStripMenuItem.Name = "stockToolStripMenuItem";
            this.stockToolStripMenuItem.Text = "Stock";
            // 
            // newExtraToolStripMenuItem
            // 
            this.newExtraToolStripMenuItem.Name = "newExtraToolStripMenuItem";
            this.newExtraToolStripMenuItem.Text = "New Extra";
            this.newExtraToolStripMenuItem.Click += new System.EventHandler(this.newExtraToolStripMenuItem_Click);
            // 
            // editExtraToolStripMenuItem
            // 
            this.editExtraToolStripMenuItem.Name = "editExtraToolStripMenuItem";
            this.editExtraToolStripMenuItem.Text = "Edit Extra";
            this.editExtraToolStripMenuItem.Click += new System.EventHandler(this.editExtraToolStripMenuItem_Click);
            // 
            // schedulesToolStripMenuItem
            // 
            this.schedulesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.builderScheduleToolStripMenuItem,
            this.scheduleToolStripMenuItem,
            this.builderScheduleReportToolStripMenuItem});
            this.schedulesToolStripMenuItem.Name = "schedulesToolStripMenuItem";
            this.schedulesToolStripMenuItem.Text = "Schedules";
            // 
            // builderScheduleToolStripMenuItem
            // 
            this.builderScheduleToolStripMenuItem.Name = "builderScheduleToolStripMenuItem";
            this.builderScheduleToolStripMenuItem.Text = "Builder Schedule";
            this.builderScheduleToolStripMenuItem.Click += new System.EventHandler(this.builderScheduleToolStripMenuItem_Click);
            // 
            // scheduleToolStripMenuItem
            // 
            this.scheduleToolStripMenuItem.Name = "scheduleToolStripMenuItem";
            this.scheduleToolStripMenuItem.Text = "Schedule";
            this.scheduleToolStripMenuItem.Click += new System.EventHandler(this.scheduleToolStripMenuItem_Click);
            // 
            // builderScheduleReportToolStripMenuItem
            // 
            this.builderScheduleReportToolStripMenuItem.Name = "builderScheduleReportToolStripMenuItem";
            this.builderScheduleReportToolStripMenuItem.Text = "Builder Schedule Report";
            this.builderScheduleReportToolStripMenuItem.Click += new System.EventHandler(this.builderScheduleReportToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grossProfitToolStripMenuItem,
            this.completedJobsToolStripMenuItem,
            this.leadsByTypeToolStripMenuItem,
            this.payBuilderToolStripMenuItem,
            this.payOverrideToolStripMenuItem,
            this.invoiceSalesRepToolStripMenuItem,
            this.emailAddressesToolStripMenuItem,
            this.outstandingPetrolToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // grossProfitToolStripMenuItem
            // 
            this.grossProfitToolStripMenuItem.Name = "grossProfitToolStripMenuItem";
            this.grossProfitToolStripMenuItem.Text = "Gross Profit";
            this.grossProfitToolStripMenuItem.Click += new System.EventHandler(this.grossProfitToolStripMenuItem_Click);
            // 
            // completedJobsToolStripMenuItem
            // 
            this.completedJobsToolStripMenuItem.Name = "completedJobsToolStripMenuItem";
            this.completedJobsToolStripMenuItem.Text = "Completed Jobs";
            this.completedJobsToolStripMenuItem.Click += new System.EventHandler(this.completedJobsToolStripMenuItem_Click);
            // 
            // leadsByTypeToolStripMenuItem
            // 
            this.leadsByTypeToolStripMenuItem.Name = "leadsByTypeToolStripMenuItem";
            this.leadsByTypeToolStripMenuItem.Text = "Leads by Type";
            this.leadsByTypeToolStripMenuItem.Click += new System.EventHandler(this.leadsByTypeToolStripMenuItem_Click);
            // 
            // payBuilderToolStripMenuItem
            // 
            this.payBuilderToolStripMenuItem.Name = "payBuilderToolStripMenuItem";
            this.payBuilderToolStripMenuItem.Text = "Pay Builder";
            this.payBuilderToolStripMenuItem.Click += new System.EventHandler(this.payBuilderToolStripMenuItem_Click);
            // 
            // payOverrideToolStripMenuItem
            // 
            this.payOverrideToolStripMenuItem.Name = "payOverrideToolStripMenuItem";
            this.payOverrideToolStripMenuItem.Text = "Pay Override";
            this.payOverrideToolStripMenuItem.Click += new System.EventHandler(this.payOverrideToolStripMenuItem_Click);
            // 
            // invoiceSalesRepToolStripMenuItem
            // 
            this.invoiceSalesRepToolStripMenuItem.Name = "invoiceSalesRepToolStripMenuItem";
            this.invoiceSalesRepToolStripMenuItem.Text = "Invoice Sales Rep";
            this.invoiceSalesRepToolStripMenuItem.Click += new System.EventHandler(this.invoiceSalesRepToolStripMenuItem_Click);
            // 
            // emailAddressesToolStripMenuItem
            // 
            this.emailAddressesToolStripMenuItem.Name = "emailAddressesToolStripMenuItem";
            this.emailAddressesToolStripMenuItem.Text = "Client E-mail Addresses";
            this.emailAddressesToolStripMenuItem.Click += new System.EventHandler(this.emailAddressesToolStripMenuItem_Click);
            // 
            // outstandingPetrolToolStripMenuItem
            // 
            this.outstandingPetrolToolStripMenuItem.Name = "outstandingPetrolToolStripMenuItem";
            this.outstandingPetrolToolStripMenuItem.Text = "Outstanding Petrol";
            this.outstandingPetrolToolStripMenuItem.Click += new System.EventHandler(this.outstandingPetrolToolStripMenuItem_Click);
            // 
            // financialsToolStripMenuItem
            // 
            this.financialsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cashFlowToolStripMenuItem});
            this.financialsToolStripMenuItem.Name = "financialsToolStripMenuItem";
            this.financialsToolStripMenuItem.Text = "Financials";
            // 
            // cashFlowToolStripMenuItem
            // 
            this.cashFlowToolStripMenuItem.Name = "cashFlowToolStripMenuItem";
            this.cashFlowToolStripMenuItem.Text = "Cash Flow";
            this.cashFlowToolStripMenuItem.Click += new System.EventHandler(this.cashFlowToolStripMenuItem_Click);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 36);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(0, 13);
            this.lblUser.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Allafen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
