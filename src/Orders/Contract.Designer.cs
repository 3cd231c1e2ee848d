namespace Allafen.Orders
{
    partial class Contract
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listJobs;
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
            this.listJobs = new System.Windows.Forms.ListView();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listJobs
            // 
            this.listJobs.Columns.Add("Order", 60);
            this.listJobs.Columns.Add("Created", 110);
            this.listJobs.Columns.Add("Address", 160);
            this.listJobs.Columns.Add("Contract R", 90);
            this.listJobs.Columns.Add("Due R", 90);
            this.listJobs.Columns.Add("Status", 80);
            this.listJobs.FullRowSelect = true;
            this.listJobs.Location = new System.Drawing.Point(8, 8);
            this.listJobs.Name = "listJobs";
            this.listJobs.Size = new System.Drawing.Size(614, 250);
            this.listJobs.TabIndex = 0;
            this.listJobs.UseCompatibleStateImageBehavior = false;
            this.listJobs.View = System.Windows.Forms.View.Details;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(522, 266);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Contract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 297);
            this.Controls.Add(this.listJobs);
            this.Controls.Add(this.btnClose);
            this.Name = "Contract";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contract";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
