/*
 * A Windows Forms dialog that creates or edits an extra stock item. The constructor fills the
 * supplier and labour-rate lists from the shared cache. When it is given an existing Stock,
 * loadStock turns that item's stored amounts back into the profit and commission percentages shown
 * on screen. On Save, btn_save_Click runs checkFields and applies the cartage, petrol and
 * commission rules, asking the user whether to zero fields where needed. It then computes price,
 * commission and profit, saves through the cache's connection, updates the cache's Stock table and
 * closes. The stock field carries state from load to save, and null there means a new item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Allafen.Objects;
using Allafen.Cache;
using Allafen.Orders;

namespace Allafen.Construction
{
    public class AddEditExtraStock : Form
    {
        /// <summary>
        /// Null for a new item. When editing, btn_save_Click writes straight into this same object,
        /// so the caller's instance changes as well.
        /// </summary>
        Stock stock;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cb_supplier;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_price;
        private System.Windows.Forms.CheckBox cb_discontinued;
        private System.Windows.Forms.CheckBox cb_can_plcae_order;
        private System.Windows.Forms.CheckBox cb_print_on_list;
        private System.Windows.Forms.CheckBox cb_unavailable;
        private System.Windows.Forms.CheckBox cb_special;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.RichTextBox tb_comments;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cb_labour_rate_type;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_Rlabour;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_colour;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_name;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbAutoMatic;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Minimum and Maximum are left at their defaults of 0 and 100, so setting a derived
        /// percentage outside that range throws, and loadStock catches it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudCom;
        private System.Windows.Forms.NumericUpDown nudProfitPercent;
        private System.Windows.Forms.CheckBox cbIsPetrol;
        private System.Windows.Forms.CheckBox cbCartage;
        private System.Windows.Forms.CheckBox cbRubble;
        private System.Windows.Forms.CheckBox cbProfit;

        /// <summary>
        /// Takes null for a new item; a non-null object that is not a Stock makes the cast throw.
        /// The lists are filled before loadStock runs so that its supplier text and SelectedIndex
        /// have entries to match.
        /// </summary>
        public AddEditExtraStock(Object stock)
        {
            this.InitializeComponent();

            this.stock = (Stock)stock;

            this.cb_supplier.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getExtraSuppliersCB());
            this.cb_labour_rate_type.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getLabourRatesCB());


            this.loadStock();
        }

        /// <summary>
        /// Reverses the save formula: price_at_0 minus commission and profit gives back labour plus
        /// stock price, and the percentages are taken against that base. Later checks then override
        /// those percentages for the special cases.
        /// </summary>
        private void loadStock()
        {
            if (stock != null)
            {
                // The suppliers table is looked up by the supplier id stored on the stock.
                Allafen.Cache.SupplierWrapper supplierWrapper = (Allafen.Cache.SupplierWrapper)Allafen.Cache.AllafenCache.getCache().AllafenWrapper.suppliers[this.stock.supplier];

                if (supplierWrapper != null)
                {
                    this.cb_supplier.Text = supplierWrapper.supplier.supplier_name;
                }

                
                this.tb_colour.Text = this.stock.colour;
                this.tb_comments.Text = this.stock.comments;
                this.label3.Text = "Stock code: " + this.stock.stock_code;
                this.tb_price.Text = this.stock.rands_brick.ToString();

                try
                {
                    // The stored value is a position in the sorted list, the same one save writes.
                    // An out-of-range index throws and is ignored. Setting it raises
                    // SelectedIndexChanged, which fills the labour box.
                    this.cb_labour_rate_type.SelectedIndex = this.stock.labour_rate_type;
                }
                catch
                {
                }


                if (this.stock.labour_rate_type == -1)
                {
                    this.tb_Rlabour.Text = "0.00";
                }

                this.tb_name.Text = this.stock.name;

                // Example: price 130, commission 5 and profit 25 give totComm 30 and basePrice
                // 100, so the profit percentage is 30.
                var totComm = this.stock.extra_commission + this.stock.profit;
                var basePrice = stock.price_at_0 - totComm;

                if (basePrice != 0)
                {
                    try
                    {
                        var perc = (totComm / basePrice) * 100;
                        this.nudProfitPercent.Value = (decimal)perc;

                    }
                    catch
                    {
                    }
                }
                else
                    this.nudProfitPercent.Value = 0;

                try
                {
                    // For the same example, 5 / 100 rounds to 0.05, giving 5. A zero base yields
                    // Infinity or NaN, the decimal cast throws, and the catch shows 100; this is
                    // what a petrol item gets, because its base is 0.
                    this.nudCom.Value = Math.Round((decimal)Math.Round(this.stock.extra_commission / 

                        (this.stock.price_at_0 - totComm), 3) * 100, 0);
                }
                catch
                {
                    this.nudCom.Value = 100;
                }

                if (stock.automatic == 1)
                {
                    this.cbAutoMatic.Checked = true;
                    this.tb_Rlabour.Text = "0";
                }

                this.cbIsPetrol.Checked = this.stock.petrol == 0 ? false : true;
                // The stored labour replaces whatever the rate handler or the lines above put in
                // this box.
                this.tb_Rlabour.Text = this.stock.rands_labour.ToString();
                this.cb_can_plcae_order.Checked = this.stock.can_place_order == 1 ? true : false;
                this.cb_discontinued.Checked = this.stock.discontinued == 1 ? true : false;
                this.cb_print_on_list.Checked = this.stock.print_on_list == 1 ? true : false;
                this.cb_special.Checked = this.stock.special == 1 ? true : false;
                this.cb_unavailable.Checked = this.stock.unavailable == 1 ? true : false;
                this.cbCartage.Checked = this.stock.cartage_stock == 1 ? true : false;

                // All of the price is profit and none is commission. One case is the 1 and 1 that
                // save stores for a zero-priced item at 100% profit.
                if (stock.profit == stock.price_at_0 && stock.extra_commission == 0 && stock.profit != 0)
                {
                    this.nudCom.Value = 0;
                    this.nudProfitPercent.Value = 100;
                }

                if (stock.profit == 0 && stock.rands_labour > 0 && stock.extra_commission == 0)
                {
                    this.nudCom.Value = 0;
                }

                // A profit that save clamped to 0 cannot recover its percentage. For example,
                // commission 50% over profit 30% reloads as 0%.
                if (stock.profit == 0)
                {
                    this.nudProfitPercent.Value = 0;
                }

                if (stock.extra_commission == 0)
                {
                    this.nudCom.Value = 0;
                }

                // Petrol items are saved with rands_brick 0 and their whole amount as commission,
                // so that amount is shown here as the price.
                if(stock.petrol == 1)
                {
                    this.tb_price.Text = this.stock.extra_commission.ToString();
                }

                // This runs after the 100% set above, so a profit-only item always shows 0%
                // profit.
                if (stock.profit_only == 1)
                {
                    this.cbProfit.Checked = true;
                    this.nudProfitPercent.Value = 0;
                }

                this.cbRubble.Checked = this.stock.rubble == 1 ? true : false;

            }
        }

        /// <summary>
        /// Every early return before the stock is assigned leaves the form open. The Stock fields
        /// stay untouched, apart from boxes the user agreed to zero.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            string fields = this.checkFields();

            if (fields != "")
            {
                MessageBox.Show("Please enter the following data:\n" + fields);
                return;
            }

            Stock stock;

            if (this.stock != null)
            {
                stock = this.stock;
            }
            else
            {
                stock = new Stock();
            }

            // The && binds tighter than the ||, so this reads as cartage with either box not
            // exactly "0". This is a string comparison, so "0.00" counts as non-zero.
            if (this.cbCartage.Checked && this.tb_price.Text != "0" || 
                this.cbCartage.Checked && this.tb_Rlabour.Text != "0")
            {
                DialogResult res = MessageBox.Show("Cartage all values must be 0\nWould you like to set all values to 0 and save?", "Save"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res.Equals(DialogResult.Yes))
                {
                    this.tb_Rlabour.Text = "0";
                    this.tb_price.Text = "0";
                }
                else
                {
                    return;
                }
            }

            // A petrol item must have labour "0" and commission 100 before saving.
            if ((this.cbIsPetrol.Checked && this.tb_Rlabour.Text != "0") || (this.cbIsPetrol.Checked && this.nudCom.Value != 100))
            {
                DialogResult res = 
                    MessageBox.Show("Petrol is only for sales reps with no labour added\nWould you like to set labour to 0 comm to 100% and save?", "Save"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res.Equals(DialogResult.Yes))
                {
                    this.tb_Rlabour.Text = "0";
                    this.nudCom.Value = 100;
                }
                else
                {
                    return;
                }
            }

            // A non-petrol item at 100% commission is refused only when both price and labour are
            // non-zero.
            if (!this.cbIsPetrol.Checked && this.nudCom.Value == 100 && 
                this.tb_price.Text != "0" &&  tb_Rlabour.Text != "0")
            {
                MessageBox.Show("Please revise figures");
                return;
            }

            // For a new item, the field now points at the new object.
            this.stock = stock;
            this.stock.colour = this.tb_colour.Text;
            this.stock.rands_brick = Convert.ToDouble(this.tb_price.Text);
            this.stock.can_place_order = this.cb_can_plcae_order.Checked ? 1 : 0;
            this.stock.comments = this.tb_comments.Text;
            this.stock.deleted = "no";
            this.stock.discontinued = this.cb_discontinued.Checked ? 1 : 0;
            ComboBoxItem laItem = (ComboBoxItem)this.cb_labour_rate_type.SelectedItem;
            // Stores the position in the sorted list, or -1 when nothing is selected; loadStock
            // reads it back the same way.
            this.stock.labour_rate_type = this.cb_labour_rate_type.SelectedIndex;
            this.stock.name = this.tb_name.Text;
            this.stock.print_on_list = this.cb_print_on_list.Checked ? 1 : 0;
            this.stock.rands_labour = Convert.ToDouble(this.tb_Rlabour.Text);
            this.stock.special = this.cb_special.Checked ? 1 : 0;
            this.stock.unavailable = this.cb_unavailable.Checked ? 1 : 0;
            // Only to the hour.
            this.stock.last_updated = DateTime.Now.ToString("yyyy-MM-dd HH");
            this.stock.petrol = this.cbIsPetrol.Checked ? 1 : 0;
            this.stock.rubble = this.cbRubble.Checked ? 1 : 0;

            // Price is labour plus stock price, marked up by the profit %; the commission % is
            // carved out of that markup. Example: labour 20 + price 80 = 100, profit 30%,
            // commission 5% gives commission 5, profit 25 and price 130. A commission above the
            // markup leaves no profit (commission 50% gives price 150), and a petrol amount is all
            // commission, as its stock price is saved as 0.
            var profitPercent = (double)this.nudProfitPercent.Value;
            var commissionPercent = (double)this.nudCom.Value;

            var price_orig = Convert.ToDouble(this.tb_Rlabour.Text) + Convert.ToDouble(this.tb_price.Text);
            var profit = (price_orig / 100) * (profitPercent - commissionPercent);
            var commission = (price_orig / 100) * commissionPercent;
            var price = (this.cbIsPetrol.Checked ? 0 : price_orig) + commission + Math.Max(profit, 0);

            // The price above already used Math.Max, so this clamp affects only the stored profit.
            if (profit < 0)
            {
                profit = 0;
            }

            // This is reached only when labour and stock price are both 0 and profit is 100%.
            // Storing 1 and 1 lets loadStock show 100% profit.
            if (price == 0 && profitPercent == 100 && price_orig == 0)
            {
                price = 1;
                profit = 1;
            }

            stock.price_at_0 = price;
            stock.extra_commission = commission;
            stock.profit = profit;

            // Example: labour 20, price 80, 30% and 5% give price 130. Only the raw labour is
            // taken off, giving price 110, profit 110 and commission 0.
            if (this.cbProfit.Checked)
            {
                if (stock.rands_labour > 0)
                {
                    MessageBox.Show("There cannot be labour added to a profit only stock item\nSetting to R0");

                    price = price - stock.rands_labour;
                    stock.rands_labour = 0;
                    stock.price_at_0 = price;
                }

                stock.extra_commission = 0;

                stock.profit = price;
                stock.profit_only = 1;
            }
            else
            {
                stock.profit_only = 0;
            }

            if (this.cbCartage.Checked)
            {
                stock.cartage_stock = 1;
            }
            else
            {
                stock.cartage_stock = 0;
            }                

            if (!this.cbAutoMatic.Checked)
            {
                this.stock.automatic = 0;
            }
            else
            {
                this.stock.automatic = 1; 
            }
            
            // Done after the price calculation, which used the typed price. loadStock shows the
            // commission in the price box for these items.
            if (this.cbIsPetrol.Checked)
            {
                stock.rands_brick = 0;                
            }

            ComboBoxItem item = (ComboBoxItem)this.cb_supplier.SelectedItem;
            // checkFields has already required a selected supplier, so item is not null here.
            this.stock.supplier = item.id;

            Stock st = (Stock)AllafenCache.getCache().connect.save(this.stock);

            // Codes take the form "EXT" plus the id returned by the first save, so a second save
            // is needed to store the code.
            if (st.stock_code == "" || !st.stock_code.StartsWith("EXT"))
            {
                st.stock_code = "EXT" + st.id;

                AllafenCache.getCache().connect.save(st);
            }

            // An entry already in the cache is replaced; a new item is added.
            var stw = (StockWrapper)AllafenCache.getCache().AllafenWrapper.Stock[st.id];

            if (stw != null)
            {
                stw.stock = st;
                // Removing first keeps Add from meeting a key that is already present.
                AllafenCache.getCache().AllafenWrapper.Stock.Remove(stw.stock.id);
                AllafenCache.getCache().AllafenWrapper.Stock.Add(stw.stock.id, stw);
            }
            else
            {
                AllafenCache.getCache().AllafenWrapper.Stock.Add(st.id, new StockWrapper(st));
            }

            this.Close();
        }

        /// <summary>
        /// Returns the missing or invalid fields one per line; an empty string means saving may go
        /// on.
        /// </summary>
        private string checkFields()
        {
            string fields = "";

            // A typed name that matches no supplier in the list leaves no supplier to save.
            if (this.cb_supplier.Text == "" || this.cb_supplier.SelectedItem == null)
            {
                fields += "Supplier" + Environment.NewLine;
            }

            if (this.tb_price.Text == "")
            {
                fields += "Price" + Environment.NewLine;
            }
            else if (!Allafen.Cache.AllafenCache.getCache().AllafenWrapper.isNumeric(this.tb_price.Text, System.Globalization.NumberStyles.Integer))
            {
                fields += "Price: Needs to be a numeric value" + Environment.NewLine;
            }

            if (this.tb_name.Text == "")
            {
                fields += "Name" + Environment.NewLine;
            }

            if (this.tb_colour.Text == "")
            {
                fields += "Colour" + Environment.NewLine;
            }

            if (this.tb_Rlabour.Text == "")
            {
                fields += "Labour: R (Must be 0 or higher)" + Environment.NewLine;
            }
            else if (!Allafen.Cache.AllafenCache.getCache().AllafenWrapper.isNumeric(this.tb_Rlabour.Text, System.Globalization.NumberStyles.Integer))
            {
                fields += "Labour: R: Needs to be a numeric value" + Environment.NewLine;
            }

            return fields;
        }

        /// <summary>
        /// Copies the selected rate's rate_res, taken from the item's tag and formatted by
        /// returnPriceInRands, into the labour box. It also fires while loadStock sets
        /// SelectedIndex.
        /// </summary>
        private void cb_labour_rate_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem selItem = (ComboBoxItem)this.cb_labour_rate_type.SelectedItem;

            if (selItem != null)
            {
                Allafen.Cache.LabourRateWrapper labWrapper = (Allafen.Cache.LabourRateWrapper)selItem.tag;
                this.tb_Rlabour.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(labWrapper.labourRate.rate_res.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Close is the CancelButton with DialogResult.Cancel, so Escape shuts the
        /// dialog without saving. A new item starts at 30% profit and 5% commission.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_supplier = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_price = new System.Windows.Forms.TextBox();
            this.cb_discontinued = new System.Windows.Forms.CheckBox();
            this.cb_can_plcae_order = new System.Windows.Forms.CheckBox();
            this.cb_print_on_list = new System.Windows.Forms.CheckBox();
            this.cb_unavailable = new System.Windows.Forms.CheckBox();
            this.cb_special = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.tb_comments = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cb_labour_rate_type = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_Rlabour = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_colour = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbAutoMatic = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.nudCom = new System.Windows.Forms.NumericUpDown();
            this.nudProfitPercent = new System.Windows.Forms.NumericUpDown();
            this.cbIsPetrol = new System.Windows.Forms.CheckBox();
            this.cbCartage = new System.Windows.Forms.CheckBox();
            this.cbRubble = new System.Windows.Forms.CheckBox();
            this.cbProfit = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProfitPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_supplier
            // 
            this.cb_supplier.FormattingEnabled = true;
            this.cb_supplier.Location = new System.Drawing.Point(67, 31);
            this.cb_supplier.Name = "cb_supplier";
            this.cb_supplier.Size = new System.Drawing.Size(172, 21);
            this.cb_supplier.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Supplier:";
            // 
            // tb_price
            // 
            this.tb_price.Location = new System.Drawing.Point(405, 89);
            this.tb_price.Name = "tb_price";
            this.tb_price.Size = new System.Drawing.Size(67, 21);
            this.tb_price.TabIndex = 6;
            // 
            // cb_discontinued
            // 
            this.cb_discontinued.AutoSize = true;
            this.cb_discontinued.Location = new System.Drawing.Point(518, 104);
            this.cb_discontinued.Name = "cb_discontinued";
            this.cb_discontinued.Size = new System.Drawing.Size(87, 17);
            this.cb_discontinued.TabIndex = 15;
            this.cb_discontinued.Text = "Discontinued";
            this.cb_discontinued.UseVisualStyleBackColor = true;
            // 
            // cb_can_plcae_order
            // 
            this.cb_can_plcae_order.AutoSize = true;
            this.cb_can_plcae_order.Location = new System.Drawing.Point(518, 81);
            this.cb_can_plcae_order.Name = "cb_can_plcae_order";
            this.cb_can_plcae_order.Size = new System.Drawing.Size(102, 17);
            this.cb_can_plcae_order.TabIndex = 14;
            this.cb_can_plcae_order.Text = "Can place order";
            this.cb_can_plcae_order.UseVisualStyleBackColor = true;
            // 
            // cb_print_on_list
            // 
            this.cb_print_on_list.AutoSize = true;
            this.cb_print_on_list.Location = new System.Drawing.Point(518, 58);
            this.cb_print_on_list.Name = "cb_print_on_list";
            this.cb_print_on_list.Size = new System.Drawing.Size(79, 17);
            this.cb_print_on_list.TabIndex = 13;
            this.cb_print_on_list.Text = "Print on list";
            this.cb_print_on_list.UseVisualStyleBackColor = true;
            // 
            // cb_unavailable
            // 
            this.cb_unavailable.AutoSize = true;
            this.cb_unavailable.Location = new System.Drawing.Point(518, 35);
            this.cb_unavailable.Name = "cb_unavailable";
            this.cb_unavailable.Size = new System.Drawing.Size(81, 17);
            this.cb_unavailable.TabIndex = 12;
            this.cb_unavailable.Text = "Unavailable";
            this.cb_unavailable.UseVisualStyleBackColor = true;
            // 
            // cb_special
            // 
            this.cb_special.AutoSize = true;
            this.cb_special.Location = new System.Drawing.Point(518, 12);
            this.cb_special.Name = "cb_special";
            this.cb_special.Size = new System.Drawing.Size(59, 17);
            this.cb_special.TabIndex = 11;
            this.cb_special.Text = "Special";
            this.cb_special.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 88;
            this.label3.Text = "Stock Code:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(286, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 13);
            this.label4.TabIndex = 89;
            this.label4.Text = "Per m2/Stock price: R";
            // 
            // btn_save
            // 
            this.btn_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_save.Location = new System.Drawing.Point(464, 194);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.TabIndex = 16;
            this.btn_save.Text = "Save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Location = new System.Drawing.Point(545, 194);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 17;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = true;
            // 
            // tb_comments
            // 
            this.tb_comments.Location = new System.Drawing.Point(67, 119);
            this.tb_comments.Name = "tb_comments";
            this.tb_comments.Size = new System.Drawing.Size(172, 124);
            this.tb_comments.TabIndex = 3;
            this.tb_comments.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 93;
            this.label5.Text = "Comments:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(253, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 13);
            this.label14.TabIndex = 95;
            this.label14.Text = "Labour rate type:";
            // 
            // cb_labour_rate_type
            // 
            this.cb_labour_rate_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_labour_rate_type.FormattingEnabled = true;
            this.cb_labour_rate_type.Location = new System.Drawing.Point(351, 35);
            this.cb_labour_rate_type.Name = "cb_labour_rate_type";
            this.cb_labour_rate_type.Size = new System.Drawing.Size(121, 21);
            this.cb_labour_rate_type.Sorted = true;
            this.cb_labour_rate_type.TabIndex = 4;
            this.cb_labour_rate_type.SelectedIndexChanged += new System.EventHandler(this.cb_labour_rate_type_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(346, 65);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 13);
            this.label16.TabIndex = 97;
            this.label16.Text = "Labour R";
            // 
            // tb_Rlabour
            // 
            this.tb_Rlabour.Location = new System.Drawing.Point(405, 62);
            this.tb_Rlabour.Name = "tb_Rlabour";
            this.tb_Rlabour.Size = new System.Drawing.Size(67, 21);
            this.tb_Rlabour.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 99;
            this.label6.Text = "Colour:";
            // 
            // tb_colour
            // 
            this.tb_colour.Location = new System.Drawing.Point(67, 58);
            this.tb_colour.Name = "tb_colour";
            this.tb_colour.Size = new System.Drawing.Size(172, 21);
            this.tb_colour.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 101;
            this.label2.Text = "Name:";
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(67, 85);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(172, 21);
            this.tb_name.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(345, 118);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 103;
            this.label7.Text = "Profit %:";
            // 
            // cbAutoMatic
            // 
            this.cbAutoMatic.AutoSize = true;
            this.cbAutoMatic.Location = new System.Drawing.Point(325, 185);
            this.cbAutoMatic.Name = "cbAutoMatic";
            this.cbAutoMatic.Size = new System.Drawing.Size(74, 17);
            this.cbAutoMatic.TabIndex = 10;
            this.cbAutoMatic.Text = "Automatic";
            this.cbAutoMatic.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(279, 145);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(117, 13);
            this.label8.TabIndex = 105;
            this.label8.Text = "Commision % of profit:";
            // 
            // nudCom
            // 
            this.nudCom.Location = new System.Drawing.Point(405, 143);
            this.nudCom.Name = "nudCom";
            this.nudCom.Size = new System.Drawing.Size(67, 21);
            this.nudCom.TabIndex = 8;
            this.nudCom.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // nudProfitPercent
            // 
            this.nudProfitPercent.Location = new System.Drawing.Point(405, 116);
            this.nudProfitPercent.Name = "nudProfitPercent";
            this.nudProfitPercent.Size = new System.Drawing.Size(67, 21);
            this.nudProfitPercent.TabIndex = 7;
            this.nudProfitPercent.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // cbIsPetrol
            // 
            this.cbIsPetrol.AutoSize = true;
            this.cbIsPetrol.Location = new System.Drawing.Point(256, 185);
            this.cbIsPetrol.Name = "cbIsPetrol";
            this.cbIsPetrol.Size = new System.Drawing.Size(54, 17);
            this.cbIsPetrol.TabIndex = 9;
            this.cbIsPetrol.Text = "Petrol";
            this.cbIsPetrol.UseVisualStyleBackColor = true;
            // 
            // cbCartage
            // 
            this.cbCartage.AutoSize = true;
            this.cbCartage.Location = new System.Drawing.Point(256, 206);
            this.cbCartage.Name = "cbCartage";
            this.cbCartage.Size = new System.Drawing.Size(65, 17);
            this.cbCartage.TabIndex = 106;
            this.cbCartage.Text = "Cartage";
            this.cbCartage.UseVisualStyleBackColor = true;
            // 
            // cbRubble
            // 
            this.cbRubble.AutoSize = true;
            this.cbRubble.Location = new System.Drawing.Point(325, 206);
            this.cbRubble.Name = "cbRubble";
            this.cbRubble.Size = new System.Drawing.Size(111, 17);
            this.cbRubble.TabIndex = 107;
            this.cbRubble.Text = "Order one by one";
            this.cbRubble.UseVisualStyleBackColor = true;
            // 
            // cbProfit
            // 
            this.cbProfit.AutoSize = true;
            this.cbProfit.Location = new System.Drawing.Point(256, 229);
            this.cbProfit.Name = "cbProfit";
            this.cbProfit.Size = new System.Drawing.Size(75, 17);
            this.cbProfit.TabIndex = 108;
            this.cbProfit.Text = "Profit only";
            this.cbProfit.UseVisualStyleBackColor = true;
            // 
            // AddEditExtraStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(632, 255);
            this.Controls.Add(this.cbProfit);
            this.Controls.Add(this.cbRubble);
            this.Controls.Add(this.cbCartage);
            this.Controls.Add(this.cbIsPetrol);
            this.Controls.Add(this.nudProfitPercent);
            this.Controls.Add(this.nudCom);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbAutoMatic);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_name);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb_colour);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tb_Rlabour);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cb_labour_rate_type);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tb_comments);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cb_discontinued);
            this.Controls.Add(this.cb_can_plcae_order);
            this.Controls.Add(this.cb_print_on_list);
            this.Controls.Add(this.cb_unavailable);
            this.Controls.Add(this.cb_special);
            this.Controls.Add(this.tb_price);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_supplier);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AddEditExtraStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Extra Stock";
            ((System.ComponentModel.ISupportInitialize)(this.nudCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProfitPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
