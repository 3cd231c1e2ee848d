namespace Allafen.LeadsView
{
    partial class LeadsView
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeadsView));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tb_lead_info = new System.Windows.Forms.TabPage();
            this.btnRemoveClean = new System.Windows.Forms.Button();
            this.listViewClean = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel29 = new System.Windows.Forms.Panel();
            this.cbIsCompany = new System.Windows.Forms.CheckBox();
            this.tbCompanyname = new System.Windows.Forms.TextBox();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.tb_vat_number = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cb_residential_or_commercial = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnsearchsurname = new System.Windows.Forms.Button();
            this.btnPrintToPDF = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.cb_lead_source = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_number = new System.Windows.Forms.TextBox();
            this.tb_street = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_complex_name = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_town = new System.Windows.Forms.ComboBox();
            this.tb_email = new System.Windows.Forms.TextBox();
            this.tb_tel_cell = new System.Windows.Forms.TextBox();
            this.tb_tel_work = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_address = new System.Windows.Forms.RichTextBox();
            this.cb_area_to_pave = new System.Windows.Forms.ComboBox();
            this.cb_street_type = new System.Windows.Forms.ComboBox();
            this.tb_tel_home = new System.Windows.Forms.TextBox();
            this.cb_home_type = new System.Windows.Forms.ComboBox();
            this.cb_suburb = new System.Windows.Forms.ComboBox();
            this.tb_surname = new System.Windows.Forms.TextBox();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.cb_title = new System.Windows.Forms.ComboBox();
            this.tb_lead_counselling = new System.Windows.Forms.TabPage();
            this.cbNonlead = new System.Windows.Forms.CheckBox();
            this.cbContractClient = new System.Windows.Forms.CheckBox();
            this.cbCouldNotSell = new System.Windows.Forms.CheckBox();
            this.btnEmailLead = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_comment = new System.Windows.Forms.TextBox();
            this.tb_comments = new System.Windows.Forms.RichTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtp_appointment_date = new System.Windows.Forms.DateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.cb_allocated_to = new System.Windows.Forms.ComboBox();
            this.btn_createOrder = new System.Windows.Forms.Button();
            this.btn_add_comment = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_lead_number = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.lbl_loaded_by = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tb_lead_info.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tb_lead_counselling.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tb_lead_info);
            this.tabControl1.Controls.Add(this.tb_lead_counselling);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.ItemSize = new System.Drawing.Size(80, 27);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(788, 418);
            this.tabControl1.TabIndex = 0;
            // 
            // tb_lead_info
            // 
            this.tb_lead_info.Controls.Add(this.label21);
            this.tb_lead_info.Controls.Add(this.btnRemoveClean);
            this.tb_lead_info.Controls.Add(this.listViewClean);
            this.tb_lead_info.Controls.Add(this.panel29);
            this.tb_lead_info.Controls.Add(this.panel2);
            this.tb_lead_info.Controls.Add(this.btnsearchsurname);
            this.tb_lead_info.Controls.Add(this.btnPrintToPDF);
            this.tb_lead_info.Controls.Add(this.label22);
            this.tb_lead_info.Controls.Add(this.cb_lead_source);
            this.tb_lead_info.Controls.Add(this.label20);
            this.tb_lead_info.Controls.Add(this.tb_number);
            this.tb_lead_info.Controls.Add(this.tb_street);
            this.tb_lead_info.Controls.Add(this.label19);
            this.tb_lead_info.Controls.Add(this.tb_complex_name);
            this.tb_lead_info.Controls.Add(this.label18);
            this.tb_lead_info.Controls.Add(this.cb_town);
            this.tb_lead_info.Controls.Add(this.tb_email);
            this.tb_lead_info.Controls.Add(this.tb_tel_cell);
            this.tb_lead_info.Controls.Add(this.tb_tel_work);
            this.tb_lead_info.Controls.Add(this.label14);
            this.tb_lead_info.Controls.Add(this.label13);
            this.tb_lead_info.Controls.Add(this.label11);
            this.tb_lead_info.Controls.Add(this.label10);
            this.tb_lead_info.Controls.Add(this.label9);
            this.tb_lead_info.Controls.Add(this.label8);
            this.tb_lead_info.Controls.Add(this.label7);
            this.tb_lead_info.Controls.Add(this.label6);
            this.tb_lead_info.Controls.Add(this.label5);
            this.tb_lead_info.Controls.Add(this.label4);
            this.tb_lead_info.Controls.Add(this.label3);
            this.tb_lead_info.Controls.Add(this.label2);
            this.tb_lead_info.Controls.Add(this.label1);
            this.tb_lead_info.Controls.Add(this.tb_address);
            this.tb_lead_info.Controls.Add(this.cb_area_to_pave);
            this.tb_lead_info.Controls.Add(this.cb_street_type);
            this.tb_lead_info.Controls.Add(this.tb_tel_home);
            this.tb_lead_info.Controls.Add(this.cb_home_type);
            this.tb_lead_info.Controls.Add(this.cb_suburb);
            this.tb_lead_info.Controls.Add(this.tb_surname);
            this.tb_lead_info.Controls.Add(this.tb_name);
            this.tb_lead_info.Controls.Add(this.cb_title);
            this.tb_lead_info.Location = new System.Drawing.Point(4, 31);
            this.tb_lead_info.Name = "tb_lead_info";
            this.tb_lead_info.Padding = new System.Windows.Forms.Padding(3);
            this.tb_lead_info.Size = new System.Drawing.Size(780, 383);
            this.tb_lead_info.TabIndex = 0;
            this.tb_lead_info.Text = "Lead info";
            this.tb_lead_info.UseVisualStyleBackColor = true;
            // 
            // btnRemoveClean
            // 
            this.btnRemoveClean.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveClean.Location = new System.Drawing.Point(558, 203);
            this.btnRemoveClean.Name = "btnRemoveClean";
            this.btnRemoveClean.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveClean.TabIndex = 60;
            this.btnRemoveClean.Text = "< Remove";
            this.btnRemoveClean.UseVisualStyleBackColor = true;
            this.btnRemoveClean.Click += new System.EventHandler(this.btnRemoveClean_Click);
            // 
            // listViewClean
            // 
            this.listViewClean.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewClean.HideSelection = false;
            this.listViewClean.Location = new System.Drawing.Point(558, 32);
            this.listViewClean.Name = "listViewClean";
            this.listViewClean.Size = new System.Drawing.Size(208, 164);
            this.listViewClean.TabIndex = 59;
            this.listViewClean.UseCompatibleStateImageBehavior = false;
            this.listViewClean.View = System.Windows.Forms.View.List;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Selection";
            this.columnHeader1.Width = 179;
            // 
            // panel29
            // 
            this.panel29.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel29.Controls.Add(this.cbIsCompany);
            this.panel29.Controls.Add(this.tbCompanyname);
            this.panel29.Controls.Add(this.label95);
            this.panel29.Controls.Add(this.label96);
            this.panel29.Controls.Add(this.tb_vat_number);
            this.panel29.Location = new System.Drawing.Point(375, 282);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(287, 95);
            this.panel29.TabIndex = 58;
            // 
            // cbIsCompany
            // 
            this.cbIsCompany.AutoSize = true;
            this.cbIsCompany.Location = new System.Drawing.Point(107, 14);
            this.cbIsCompany.Name = "cbIsCompany";
            this.cbIsCompany.Size = new System.Drawing.Size(80, 17);
            this.cbIsCompany.TabIndex = 54;
            this.cbIsCompany.Text = "Is company";
            this.cbIsCompany.UseVisualStyleBackColor = true;
            // 
            // tbCompanyname
            // 
            this.tbCompanyname.Location = new System.Drawing.Point(107, 37);
            this.tbCompanyname.Name = "tbCompanyname";
            this.tbCompanyname.Size = new System.Drawing.Size(164, 20);
            this.tbCompanyname.TabIndex = 52;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(4, 40);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(97, 13);
            this.label95.TabIndex = 53;
            this.label95.Text = "COMPANY NAME:";
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(55, 64);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(41, 13);
            this.label96.TabIndex = 29;
            this.label96.Text = "VAT #:";
            // 
            // tb_vat_number
            // 
            this.tb_vat_number.Location = new System.Drawing.Point(107, 61);
            this.tb_vat_number.Name = "tb_vat_number";
            this.tb_vat_number.Size = new System.Drawing.Size(164, 20);
            this.tb_vat_number.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cb_residential_or_commercial);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Location = new System.Drawing.Point(13, 346);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(346, 40);
            this.panel2.TabIndex = 51;
            // 
            // cb_residential_or_commercial
            // 
            this.cb_residential_or_commercial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_residential_or_commercial.FormattingEnabled = true;
            this.cb_residential_or_commercial.Items.AddRange(new object[] {
            "Commercial",
            "Residential"});
            this.cb_residential_or_commercial.Location = new System.Drawing.Point(164, 11);
            this.cb_residential_or_commercial.Name = "cb_residential_or_commercial";
            this.cb_residential_or_commercial.Size = new System.Drawing.Size(174, 21);
            this.cb_residential_or_commercial.TabIndex = 12;
            this.cb_residential_or_commercial.SelectedIndexChanged += new System.EventHandler(this.cb_street_type_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(2, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(156, 13);
            this.label12.TabIndex = 28;
            this.label12.Text = "Residential or commercial:";
            // 
            // btnsearchsurname
            // 
            this.btnsearchsurname.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnsearchsurname.Location = new System.Drawing.Point(138, 32);
            this.btnsearchsurname.Name = "btnsearchsurname";
            this.btnsearchsurname.Size = new System.Drawing.Size(100, 23);
            this.btnsearchsurname.TabIndex = 50;
            this.btnsearchsurname.Text = "Search surname";
            this.btnsearchsurname.UseVisualStyleBackColor = true;
            this.btnsearchsurname.Click += new System.EventHandler(this.btnsearchsurname_Click);
            // 
            // btnPrintToPDF
            // 
            this.btnPrintToPDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintToPDF.Location = new System.Drawing.Point(697, 346);
            this.btnPrintToPDF.Name = "btnPrintToPDF";
            this.btnPrintToPDF.Size = new System.Drawing.Size(75, 23);
            this.btnPrintToPDF.TabIndex = 49;
            this.btnPrintToPDF.Text = "Print to PDF";
            this.btnPrintToPDF.UseVisualStyleBackColor = true;
            this.btnPrintToPDF.Click += new System.EventHandler(this.btnPrintToPDF_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(378, 116);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 13);
            this.label22.TabIndex = 48;
            this.label22.Text = "Where did you hear about us?";
            // 
            // cb_lead_source
            // 
            this.cb_lead_source.FormattingEnabled = true;
            this.cb_lead_source.Location = new System.Drawing.Point(375, 132);
            this.cb_lead_source.Name = "cb_lead_source";
            this.cb_lead_source.Size = new System.Drawing.Size(168, 21);
            this.cb_lead_source.Sorted = true;
            this.cb_lead_source.TabIndex = 17;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 210);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 13);
            this.label20.TabIndex = 44;
            this.label20.Text = "Number:";
            // 
            // tb_number
            // 
            this.tb_number.Location = new System.Drawing.Point(63, 207);
            this.tb_number.Name = "tb_number";
            this.tb_number.Size = new System.Drawing.Size(70, 20);
            this.tb_number.TabIndex = 7;
            // 
            // tb_street
            // 
            this.tb_street.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_street.Location = new System.Drawing.Point(62, 233);
            this.tb_street.Name = "tb_street";
            this.tb_street.Size = new System.Drawing.Size(175, 20);
            this.tb_street.TabIndex = 8;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(21, 236);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(38, 13);
            this.label19.TabIndex = 41;
            this.label19.Text = "Street:";
            // 
            // tb_complex_name
            // 
            this.tb_complex_name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_complex_name.Location = new System.Drawing.Point(62, 259);
            this.tb_complex_name.Name = "tb_complex_name";
            this.tb_complex_name.Size = new System.Drawing.Size(175, 20);
            this.tb_complex_name.TabIndex = 9;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 262);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 13);
            this.label18.TabIndex = 39;
            this.label18.Text = "Complex:";
            // 
            // cb_town
            // 
            this.cb_town.FormattingEnabled = true;
            this.cb_town.Location = new System.Drawing.Point(63, 319);
            this.cb_town.Name = "cb_town";
            this.cb_town.Size = new System.Drawing.Size(175, 21);
            this.cb_town.TabIndex = 11;
            this.cb_town.TextChanged += new System.EventHandler(this.cb_town_TextChanged);
            // 
            // tb_email
            // 
            this.tb_email.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_email.Location = new System.Drawing.Point(64, 163);
            this.tb_email.Name = "tb_email";
            this.tb_email.Size = new System.Drawing.Size(175, 20);
            this.tb_email.TabIndex = 6;
            // 
            // tb_tel_cell
            // 
            this.tb_tel_cell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_tel_cell.Location = new System.Drawing.Point(63, 137);
            this.tb_tel_cell.Name = "tb_tel_cell";
            this.tb_tel_cell.Size = new System.Drawing.Size(175, 20);
            this.tb_tel_cell.TabIndex = 5;
            // 
            // tb_tel_work
            // 
            this.tb_tel_work.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_tel_work.Location = new System.Drawing.Point(64, 111);
            this.tb_tel_work.Name = "tb_tel_work";
            this.tb_tel_work.Size = new System.Drawing.Size(175, 20);
            this.tb_tel_work.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(323, 160);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 13);
            this.label14.TabIndex = 30;
            this.label14.Text = "Address:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(555, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 13);
            this.label13.TabIndex = 27;
            this.label13.Text = "To Clean:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(318, 89);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "To Clean:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 166);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = "Email:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 140);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 25;
            this.label9.Text = "Tel (C);";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 114);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "Tel (W);";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Tel (H);";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(314, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Lead type:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 322);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Suburb:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 300);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Area:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Surname:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Title:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Name:";
            // 
            // tb_address
            // 
            this.tb_address.Enabled = false;
            this.tb_address.Location = new System.Drawing.Point(375, 159);
            this.tb_address.Name = "tb_address";
            this.tb_address.ReadOnly = true;
            this.tb_address.Size = new System.Drawing.Size(176, 116);
            this.tb_address.TabIndex = 16;
            this.tb_address.Text = "";
            // 
            // cb_area_to_pave
            // 
            this.cb_area_to_pave.FormattingEnabled = true;
            this.cb_area_to_pave.Location = new System.Drawing.Point(381, 86);
            this.cb_area_to_pave.Name = "cb_area_to_pave";
            this.cb_area_to_pave.Size = new System.Drawing.Size(121, 21);
            this.cb_area_to_pave.TabIndex = 14;
            this.cb_area_to_pave.SelectedIndexChanged += new System.EventHandler(this.cb_area_to_pave_SelectedIndexChanged);
            // 
            // cb_street_type
            // 
            this.cb_street_type.FormattingEnabled = true;
            this.cb_street_type.Location = new System.Drawing.Point(381, 59);
            this.cb_street_type.Name = "cb_street_type";
            this.cb_street_type.Size = new System.Drawing.Size(121, 21);
            this.cb_street_type.TabIndex = 14;
            // 
            // tb_tel_home
            // 
            this.tb_tel_home.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_tel_home.Location = new System.Drawing.Point(64, 85);
            this.tb_tel_home.Name = "tb_tel_home";
            this.tb_tel_home.Size = new System.Drawing.Size(175, 20);
            this.tb_tel_home.TabIndex = 3;
            // 
            // cb_home_type
            // 
            this.cb_home_type.FormattingEnabled = true;
            this.cb_home_type.Items.AddRange(new object[] {
            "Admin",
            "Client"});
            this.cb_home_type.Location = new System.Drawing.Point(381, 32);
            this.cb_home_type.Name = "cb_home_type";
            this.cb_home_type.Size = new System.Drawing.Size(121, 21);
            this.cb_home_type.TabIndex = 13;
            // 
            // cb_suburb
            // 
            this.cb_suburb.FormattingEnabled = true;
            this.cb_suburb.Location = new System.Drawing.Point(64, 292);
            this.cb_suburb.Name = "cb_suburb";
            this.cb_suburb.Size = new System.Drawing.Size(175, 21);
            this.cb_suburb.TabIndex = 10;
            this.cb_suburb.SelectedIndexChanged += new System.EventHandler(this.cb_suburb_SelectedIndexChanged);
            this.cb_suburb.TextChanged += new System.EventHandler(this.cb_suburb_TextChanged);
            // 
            // tb_surname
            // 
            this.tb_surname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_surname.Location = new System.Drawing.Point(62, 6);
            this.tb_surname.Name = "tb_surname";
            this.tb_surname.Size = new System.Drawing.Size(176, 20);
            this.tb_surname.TabIndex = 2;
            // 
            // tb_name
            // 
            this.tb_name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tb_name.Location = new System.Drawing.Point(62, 60);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(175, 20);
            this.tb_name.TabIndex = 1;
            // 
            // cb_title
            // 
            this.cb_title.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_title.FormattingEnabled = true;
            this.cb_title.Items.AddRange(new object[] {
            "Dr",
            "Mr",
            "Mrs",
            "Miss",
            "Prof"});
            this.cb_title.Location = new System.Drawing.Point(62, 32);
            this.cb_title.Name = "cb_title";
            this.cb_title.Size = new System.Drawing.Size(70, 21);
            this.cb_title.TabIndex = 0;
            // 
            // tb_lead_counselling
            // 
            this.tb_lead_counselling.Controls.Add(this.cbNonlead);
            this.tb_lead_counselling.Controls.Add(this.cbContractClient);
            this.tb_lead_counselling.Controls.Add(this.cbCouldNotSell);
            this.tb_lead_counselling.Controls.Add(this.btnEmailLead);
            this.tb_lead_counselling.Controls.Add(this.label17);
            this.tb_lead_counselling.Controls.Add(this.tb_comment);
            this.tb_lead_counselling.Controls.Add(this.tb_comments);
            this.tb_lead_counselling.Controls.Add(this.label16);
            this.tb_lead_counselling.Controls.Add(this.dtp_appointment_date);
            this.tb_lead_counselling.Controls.Add(this.label15);
            this.tb_lead_counselling.Controls.Add(this.cb_allocated_to);
            this.tb_lead_counselling.Controls.Add(this.btn_createOrder);
            this.tb_lead_counselling.Controls.Add(this.btn_add_comment);
            this.tb_lead_counselling.Location = new System.Drawing.Point(4, 31);
            this.tb_lead_counselling.Name = "tb_lead_counselling";
            this.tb_lead_counselling.Padding = new System.Windows.Forms.Padding(3);
            this.tb_lead_counselling.Size = new System.Drawing.Size(780, 383);
            this.tb_lead_counselling.TabIndex = 1;
            this.tb_lead_counselling.Text = "Lead Counselling";
            this.tb_lead_counselling.UseVisualStyleBackColor = true;
            // 
            // cbNonlead
            // 
            this.cbNonlead.AutoSize = true;
            this.cbNonlead.Location = new System.Drawing.Point(114, 121);
            this.cbNonlead.Name = "cbNonlead";
            this.cbNonlead.Size = new System.Drawing.Size(73, 17);
            this.cbNonlead.TabIndex = 58;
            this.cbNonlead.Text = "Non Lead";
            this.cbNonlead.UseVisualStyleBackColor = true;
            // 
            // cbContractClient
            // 
            this.cbContractClient.AutoSize = true;
            this.cbContractClient.Location = new System.Drawing.Point(340, 11);
            this.cbContractClient.Name = "cbContractClient";
            this.cbContractClient.Size = new System.Drawing.Size(66, 17);
            this.cbContractClient.TabIndex = 55;
            this.cbContractClient.Text = "Contract";
            this.cbContractClient.UseVisualStyleBackColor = true;
            // 
            // cbCouldNotSell
            // 
            this.cbCouldNotSell.AutoSize = true;
            this.cbCouldNotSell.Location = new System.Drawing.Point(114, 98);
            this.cbCouldNotSell.Name = "cbCouldNotSell";
            this.cbCouldNotSell.Size = new System.Drawing.Size(89, 17);
            this.cbCouldNotSell.TabIndex = 54;
            this.cbCouldNotSell.Text = "Could not sell";
            this.cbCouldNotSell.UseVisualStyleBackColor = true;
            // 
            // btnEmailLead
            // 
            this.btnEmailLead.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEmailLead.Location = new System.Drawing.Point(114, 69);
            this.btnEmailLead.Name = "btnEmailLead";
            this.btnEmailLead.Size = new System.Drawing.Size(104, 23);
            this.btnEmailLead.TabIndex = 53;
            this.btnEmailLead.Text = "Email to sales rep";
            this.btnEmailLead.UseVisualStyleBackColor = true;
            this.btnEmailLead.Click += new System.EventHandler(this.btnEmailLead_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 189);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 13);
            this.label17.TabIndex = 51;
            this.label17.Text = "Comments:";
            // 
            // tb_comment
            // 
            this.tb_comment.Location = new System.Drawing.Point(79, 186);
            this.tb_comment.Name = "tb_comment";
            this.tb_comment.Size = new System.Drawing.Size(391, 20);
            this.tb_comment.TabIndex = 4;
            // 
            // tb_comments
            // 
            this.tb_comments.Location = new System.Drawing.Point(17, 212);
            this.tb_comments.Name = "tb_comments";
            this.tb_comments.ReadOnly = true;
            this.tb_comments.Size = new System.Drawing.Size(512, 154);
            this.tb_comments.TabIndex = 48;
            this.tb_comments.Text = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 13);
            this.label16.TabIndex = 45;
            this.label16.Text = "Appointment Date:";
            // 
            // dtp_appointment_date
            // 
            this.dtp_appointment_date.Location = new System.Drawing.Point(114, 16);
            this.dtp_appointment_date.Name = "dtp_appointment_date";
            this.dtp_appointment_date.Size = new System.Drawing.Size(200, 20);
            this.dtp_appointment_date.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(43, 45);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 13);
            this.label15.TabIndex = 43;
            this.label15.Text = "Allocated to:";
            // 
            // cb_allocated_to
            // 
            this.cb_allocated_to.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_allocated_to.FormattingEnabled = true;
            this.cb_allocated_to.Location = new System.Drawing.Point(114, 42);
            this.cb_allocated_to.Name = "cb_allocated_to";
            this.cb_allocated_to.Size = new System.Drawing.Size(200, 21);
            this.cb_allocated_to.TabIndex = 1;
            // 
            // btn_createOrder
            // 
            this.btn_createOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_createOrder.Image = global::Allafen.Properties.Resources.order_149;
            this.btn_createOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_createOrder.Location = new System.Drawing.Point(412, 11);
            this.btn_createOrder.Name = "btn_createOrder";
            this.btn_createOrder.Size = new System.Drawing.Size(139, 47);
            this.btn_createOrder.TabIndex = 52;
            this.btn_createOrder.Text = "Create Order";
            this.btn_createOrder.UseVisualStyleBackColor = true;
            this.btn_createOrder.Click += new System.EventHandler(this.btn_createOrder_Click);
            // 
            // btn_add_comment
            // 
            this.btn_add_comment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_add_comment.Image = global::Allafen.Properties.Resources.add;
            this.btn_add_comment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_add_comment.Location = new System.Drawing.Point(476, 186);
            this.btn_add_comment.Name = "btn_add_comment";
            this.btn_add_comment.Size = new System.Drawing.Size(53, 23);
            this.btn_add_comment.TabIndex = 5;
            this.btn_add_comment.Text = "Add";
            this.btn_add_comment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_add_comment.UseVisualStyleBackColor = true;
            this.btn_add_comment.Click += new System.EventHandler(this.btn_add_comment_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_lead_number);
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Controls.Add(this.btn_save);
            this.panel1.Controls.Add(this.lbl_loaded_by);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 418);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(788, 46);
            this.panel1.TabIndex = 1;
            // 
            // lbl_lead_number
            // 
            this.lbl_lead_number.AutoSize = true;
            this.lbl_lead_number.Location = new System.Drawing.Point(28, 7);
            this.lbl_lead_number.Name = "lbl_lead_number";
            this.lbl_lead_number.Size = new System.Drawing.Size(44, 13);
            this.lbl_lead_number.TabIndex = 3;
            this.lbl_lead_number.Text = "Lead #:";
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Location = new System.Drawing.Point(701, 11);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 1;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = true;
            // 
            // btn_save
            // 
            this.btn_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_save.Location = new System.Drawing.Point(620, 11);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.TabIndex = 0;
            this.btn_save.Text = "Save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // lbl_loaded_by
            // 
            this.lbl_loaded_by.AutoSize = true;
            this.lbl_loaded_by.Location = new System.Drawing.Point(12, 24);
            this.lbl_loaded_by.Name = "lbl_loaded_by";
            this.lbl_loaded_by.Size = new System.Drawing.Size(60, 13);
            this.lbl_loaded_by.TabIndex = 0;
            this.lbl_loaded_by.Text = "Loaded by:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(310, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(61, 13);
            this.label21.TabIndex = 61;
            this.label21.Text = "Home type:";
            // 
            // LeadsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(788, 464);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LeadsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leads";
            this.Load += new System.EventHandler(this.LeadsView_Load);
            this.tabControl1.ResumeLayout(false);
            this.tb_lead_info.ResumeLayout(false);
            this.tb_lead_info.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tb_lead_counselling.ResumeLayout(false);
            this.tb_lead_counselling.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tb_lead_info;
        private System.Windows.Forms.TextBox tb_email;
        private System.Windows.Forms.TextBox tb_tel_cell;
        private System.Windows.Forms.TextBox tb_tel_work;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox tb_address;
        private System.Windows.Forms.ComboBox cb_street_type;
        private System.Windows.Forms.TextBox tb_tel_home;
        private System.Windows.Forms.ComboBox cb_home_type;
        private System.Windows.Forms.ComboBox cb_suburb;
        private System.Windows.Forms.TextBox tb_surname;
        private System.Windows.Forms.TextBox tb_name;
        private System.Windows.Forms.ComboBox cb_title;
        private System.Windows.Forms.TabPage tb_lead_counselling;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Label lbl_loaded_by;
        private System.Windows.Forms.ComboBox cb_town;
        private System.Windows.Forms.Button btn_add_comment;
        private System.Windows.Forms.TextBox tb_comment;
        private System.Windows.Forms.RichTextBox tb_comments;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtp_appointment_date;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cb_allocated_to;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbl_lead_number;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tb_number;
        private System.Windows.Forms.TextBox tb_street;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tb_complex_name;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cb_residential_or_commercial;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cb_lead_source;
        private System.Windows.Forms.Button btn_createOrder;
        private System.Windows.Forms.Button btnEmailLead;
        private System.Windows.Forms.Button btnPrintToPDF;
        private System.Windows.Forms.Button btnsearchsurname;
        private System.Windows.Forms.CheckBox cbCouldNotSell;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox cbContractClient;
        private System.Windows.Forms.CheckBox cbNonlead;
        private System.Windows.Forms.ComboBox cb_area_to_pave;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.CheckBox cbIsCompany;
        private System.Windows.Forms.TextBox tbCompanyname;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox tb_vat_number;
        private System.Windows.Forms.ListView listViewClean;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnRemoveClean;
        private System.Windows.Forms.Label label21;
    }
}
