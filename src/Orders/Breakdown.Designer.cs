namespace Allafen.Orders
{
    partial class Breakdown
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvJobs;
        private System.Windows.Forms.ListView lvTotals;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;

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
            this.lvJobs = new System.Windows.Forms.ListView();
            this.lvTotals = new System.Windows.Forms.ListView();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvJobs
            // 
            this.lvJobs.Columns.Add("Stock code", 120);
            this.lvJobs.Columns.Add("Quantity", 60);
            this.lvJobs.Columns.Add("Labour", 70);
            this.lvJobs.Columns.Add("Cartage", 70);
            this.lvJobs.Columns.Add("Construction", 80);
            this.lvJobs.Columns.Add("Funds", 70);
            this.lvJobs.Columns.Add("Comm", 70);
            this.lvJobs.Columns.Add("Override", 70);
            this.lvJobs.Columns.Add("Profit", 70);
            this.lvJobs.FullRowSelect = true;
            this.lvJobs.GridLines = true;
            this.lvJobs.Location = new System.Drawing.Point(12, 12);
            this.lvJobs.Name = "lvJobs";
            this.lvJobs.Size = new System.Drawing.Size(690, 180);
            this.lvJobs.TabIndex = 0;
            this.lvJobs.View = System.Windows.Forms.View.Details;
            // 
            // lvTotals
            // 
            this.lvTotals.Columns.Add("", 180);
            this.lvTotals.Columns.Add("Amount", 100);
            this.lvTotals.FullRowSelect = true;
            this.lvTotals.GridLines = true;
            this.lvTotals.Location = new System.Drawing.Point(12, 200);
            this.lvTotals.Name = "lvTotals";
            this.lvTotals.Size = new System.Drawing.Size(300, 200);
            this.lvTotals.TabIndex = 1;
            this.lvTotals.View = System.Windows.Forms.View.Details;
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Location = new System.Drawing.Point(546, 377);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(627, 377);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Breakdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(714, 412);
            this.Controls.Add(this.lvJobs);
            this.Controls.Add(this.lvTotals);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Breakdown";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Breakdown";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
