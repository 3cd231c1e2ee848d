namespace Allafen.BuilderSchedule
{
    partial class BuilderSchedule
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBuilder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbOrder;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Label lblWeek;
        private System.Windows.Forms.Button btnNext;
        private Allafen.BuilderScheduleGrid builderScheduleGrid1;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBuilder = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbOrder = new System.Windows.Forms.ComboBox();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.lblWeek = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.builderScheduleGrid1 = new Allafen.BuilderScheduleGrid();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbBuilder);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbOrder);
            this.panel1.Controls.Add(this.btnPrevious);
            this.panel1.Controls.Add(this.lblWeek);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 36);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Text = "Builder:";
            // 
            // cbBuilder
            // 
            this.cbBuilder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuilder.Location = new System.Drawing.Point(58, 8);
            this.cbBuilder.Name = "cbBuilder";
            this.cbBuilder.Size = new System.Drawing.Size(180, 21);
            this.cbBuilder.TabIndex = 0;
            this.cbBuilder.SelectedIndexChanged += new System.EventHandler(this.cbBuilder_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 11);
            this.label2.Name = "label2";
            this.label2.Text = "Order:";
            // 
            // cbOrder
            // 
            this.cbOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrder.Location = new System.Drawing.Point(294, 8);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new System.Drawing.Size(260, 21);
            this.cbOrder.TabIndex = 1;
            this.cbOrder.SelectedIndexChanged += new System.EventHandler(this.cbOrder_SelectedIndexChanged);
            // 
            // btnPrevious
            // 
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Location = new System.Drawing.Point(570, 7);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(100, 23);
            this.btnPrevious.TabIndex = 2;
            this.btnPrevious.Text = "<< Previous week";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // lblWeek
            // 
            this.lblWeek.AutoSize = true;
            this.lblWeek.Location = new System.Drawing.Point(680, 11);
            this.lblWeek.Name = "lblWeek";
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(840, 7);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next week >>";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // builderScheduleGrid1
            // 
            this.builderScheduleGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.builderScheduleGrid1.Name = "builderScheduleGrid1";
            this.builderScheduleGrid1.TabIndex = 4;
            // 
            // BuilderSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 420);
            this.Controls.Add(this.builderScheduleGrid1);
            this.Controls.Add(this.panel1);
            this.Name = "BuilderSchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Builder Schedule";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
