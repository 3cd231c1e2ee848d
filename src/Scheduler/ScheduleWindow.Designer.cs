namespace Allafen.Scheduler
{
    partial class ScheduleWindow
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbBuilder;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private Allafen.Scheduler.ScheduleGrid scheduleGrid1;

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
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.scheduleGrid1 = new Allafen.Scheduler.ScheduleGrid();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbBuilder);
            this.panel1.Controls.Add(this.btnPrevious);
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
            // btnPrevious
            // 
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Location = new System.Drawing.Point(250, 7);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(100, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "<< Previous week";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(356, 7);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next week >>";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // scheduleGrid1
            // 
            this.scheduleGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scheduleGrid1.Name = "scheduleGrid1";
            this.scheduleGrid1.TabIndex = 3;
            // 
            // ScheduleWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 450);
            this.Controls.Add(this.scheduleGrid1);
            this.Controls.Add(this.panel1);
            this.Name = "ScheduleWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Schedule";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
