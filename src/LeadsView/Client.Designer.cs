namespace Allafen.LeadsFolder
{
    partial class Client
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listClients;
        private System.Windows.Forms.Button btnSelect;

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
            this.listClients = new System.Windows.Forms.ListView();
            this.btnSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listClients
            // 
            this.listClients.Columns.Add("Surname", 110);
            this.listClients.Columns.Add("Name", 100);
            this.listClients.Columns.Add("Address", 140);
            this.listClients.Columns.Add("Area", 90);
            this.listClients.Columns.Add("Suburb", 90);
            this.listClients.Columns.Add("Tel (C)", 90);
            this.listClients.FullRowSelect = true;
            this.listClients.HideSelection = false;
            this.listClients.Location = new System.Drawing.Point(8, 8);
            this.listClients.MultiSelect = false;
            this.listClients.Name = "listClients";
            this.listClients.Size = new System.Drawing.Size(634, 250);
            this.listClients.TabIndex = 0;
            this.listClients.UseCompatibleStateImageBehavior = false;
            this.listClients.View = System.Windows.Forms.View.Details;
            this.listClients.DoubleClick += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(542, 266);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Use client";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // Client
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 297);
            this.Controls.Add(this.listClients);
            this.Controls.Add(this.btnSelect);
            this.Name = "Client";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select client";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
