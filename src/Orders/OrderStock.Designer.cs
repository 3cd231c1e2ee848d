using System.Windows.Forms;
namespace Allafen.Orders
{
    partial class OrderStock
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnOverride = new System.Windows.Forms.Button();
            this.btnSetCartage = new System.Windows.Forms.Button();
            this.btnAdjustQuantity = new System.Windows.Forms.Button();
            this.btnComments = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnSandOrder = new System.Windows.Forms.Button();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.btnInvoiceSand = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(13, 38);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(649, 175);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Remove";
            this.columnHeader6.Width = 55;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Supplier";
            this.columnHeader1.Width = 146;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Quantity/M2";
            this.columnHeader2.Width = 103;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Price";
            this.columnHeader3.Width = 81;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Cartage";
            this.columnHeader4.Width = 78;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Ordered";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Stock left to order";
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(508, 362);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Place order";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnOverride
            // 
            this.btnOverride.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOverride.Location = new System.Drawing.Point(17, 362);
            this.btnOverride.Name = "btnOverride";
            this.btnOverride.Size = new System.Drawing.Size(75, 23);
            this.btnOverride.TabIndex = 3;
            this.btnOverride.Text = "Override";
            this.btnOverride.UseVisualStyleBackColor = true;
            this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
            // 
            // btnSetCartage
            // 
            this.btnSetCartage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetCartage.Location = new System.Drawing.Point(407, 362);
            this.btnSetCartage.Name = "btnSetCartage";
            this.btnSetCartage.Size = new System.Drawing.Size(95, 23);
            this.btnSetCartage.TabIndex = 4;
            this.btnSetCartage.Text = "Set cartage";
            this.btnSetCartage.UseVisualStyleBackColor = true;
            this.btnSetCartage.Click += new System.EventHandler(this.btnSetCartage_Click);
            // 
            // btnAdjustQuantity
            // 
            this.btnAdjustQuantity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdjustQuantity.Location = new System.Drawing.Point(306, 362);
            this.btnAdjustQuantity.Name = "btnAdjustQuantity";
            this.btnAdjustQuantity.Size = new System.Drawing.Size(95, 23);
            this.btnAdjustQuantity.TabIndex = 5;
            this.btnAdjustQuantity.Text = "Adjust Quantity";
            this.btnAdjustQuantity.UseVisualStyleBackColor = true;
            this.btnAdjustQuantity.Click += new System.EventHandler(this.btnAdjustQuantity_Click);
            // 
            // btnComments
            // 
            this.btnComments.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComments.Location = new System.Drawing.Point(205, 362);
            this.btnComments.Name = "btnComments";
            this.btnComments.Size = new System.Drawing.Size(95, 23);
            this.btnComments.TabIndex = 6;
            this.btnComments.Text = "Comments";
            this.btnComments.UseVisualStyleBackColor = true;
            this.btnComments.Click += new System.EventHandler(this.btnComments_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = global::Allafen.Properties.Resources.Refresh_32;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.Location = new System.Drawing.Point(98, 362);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(86, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Refresh";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnSandOrder
            // 
            this.btnSandOrder.Location = new System.Drawing.Point(17, 219);
            this.btnSandOrder.Name = "btnSandOrder";
            this.btnSandOrder.Size = new System.Drawing.Size(95, 122);
            this.btnSandOrder.TabIndex = 8;
            this.btnSandOrder.Text = "Add Sand";
            this.btnSandOrder.UseVisualStyleBackColor = true;
            this.btnSandOrder.Click += new System.EventHandler(this.btnSandOrder_Click);
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Location = new System.Drawing.Point(118, 219);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(443, 122);
            this.listView2.TabIndex = 9;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Price per load";
            this.columnHeader7.Width = 88;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Supplier";
            this.columnHeader8.Width = 84;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Loads";
            this.columnHeader9.Width = 76;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Total";
            this.columnHeader10.Width = 98;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Printed";
            // 
            // btnInvoiceSand
            // 
            this.btnInvoiceSand.Location = new System.Drawing.Point(567, 219);
            this.btnInvoiceSand.Name = "btnInvoiceSand";
            this.btnInvoiceSand.Size = new System.Drawing.Size(95, 122);
            this.btnInvoiceSand.TabIndex = 10;
            this.btnInvoiceSand.Text = "Print Sand";
            this.btnInvoiceSand.UseVisualStyleBackColor = true;
            this.btnInvoiceSand.Click += new System.EventHandler(this.btnInvoiceSand_Click);
            // 
            // OrderStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 396);
            this.Controls.Add(this.btnInvoiceSand);
            this.Controls.Add(this.listView2);
            this.Controls.Add(this.btnSandOrder);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnComments);
            this.Controls.Add(this.btnAdjustQuantity);
            this.Controls.Add(this.btnSetCartage);
            this.Controls.Add(this.btnOverride);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OrderStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Order Stock";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Label label1;
        private Button button1;
        private Button btnOverride;
        private Button btnSetCartage;
        private ColumnHeader columnHeader5;
        private Button btnAdjustQuantity;
        private Button btnComments;
        private ColumnHeader columnHeader6;
        private Button button2;
        private Button btnSandOrder;
        private ListView listView2;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private Button btnInvoiceSand;
        private ColumnHeader columnHeader11;




    }
}
