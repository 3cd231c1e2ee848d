namespace Allafen.Orders
{
    partial class OrderWindow
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabClient;
        private System.Windows.Forms.TabPage tabStock;
        private System.Windows.Forms.TabPage tabExtras;
        private System.Windows.Forms.TabPage tabBalance;
        private System.Windows.Forms.TabPage tabDates;
        private System.Windows.Forms.TabPage tabRepairs;
        private System.Windows.Forms.TabPage tabComments;
        private System.Windows.Forms.TabPage tabFiles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_street_type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_search_code;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btn_order_stock;
        private System.Windows.Forms.Label lblStockSelected;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_ovM2toPave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_ovM2SoldAt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_ovExtraR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_ovQuantityExtra;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_ovTotalExcl;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_ovTotalIncl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbBalancedTo;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btnbalance;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cb_title;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_name;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_surname;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_email;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_tel_cell;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_tel_home;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_tel_work;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tb_vat_number;
        private System.Windows.Forms.CheckBox cbIsCompany;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbCompanyname;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tb_number;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tb_street;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tb_complex_name;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cb_suburb;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cb_town;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cb_home_type;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cb_residential_or_commercial;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cb_lead_source;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cbAllocatedToSalesRep;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tb_address;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cb_area_to_pave;
        private System.Windows.Forms.ListView listViewClean;
        private System.Windows.Forms.Button btnRemoveClean;
        private System.Windows.Forms.TreeView treeView1;
        private SELTEZA.Grid.SELTEZAGrid stockInOrderGrid;
        private System.Windows.Forms.TreeView treeView2;
        private SELTEZA.Grid.SELTEZAGrid ExtraStockInOrder_grid;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblContractPrice;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblDSalePrice;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblVAT;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblTotalPaid;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lblDepositPaid;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lblTotalOPutstanding;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblPavingTotal;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblExtraTotal;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lblDiscountGiven;
        private System.Windows.Forms.NumericUpDown nudContractPrice;
        private System.Windows.Forms.CheckBox cbVatIncl;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.NumericUpDown nudSalePrice;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lblPavingComm;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lblExtraComm;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lblOverQuote;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblExtraPercent;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lblTotalComm;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lblTotalOverride;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label LblTotalConstruction;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lblTotalProfit;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblDeductions;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label lblFu;
        private System.Windows.Forms.CheckBox cbApproveExtraPercent;
        private System.Windows.Forms.Button btnHelpForTotalDeductions;
        private System.Windows.Forms.CheckBox cbManualFU;
        private System.Windows.Forms.Button btnFu;
        private System.Windows.Forms.NumericUpDown nudFu;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lblActualMetres;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label lblSalvageMetres;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label lblRepSMetres;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lblDifference;
        private System.Windows.Forms.CheckBox cbPetrolPaid;
        private System.Windows.Forms.CheckBox cbBuilderInvoiced;
        private System.Windows.Forms.CheckBox cbSalesRepInvoiced;
        private System.Windows.Forms.CheckBox cbOverridePaid;
        private System.Windows.Forms.CheckBox cbConstructionPaid;
        private System.Windows.Forms.CheckBox cbFundsPaid;
        private System.Windows.Forms.CheckBox cbSignOffRecieved;
        private System.Windows.Forms.CheckBox cbJobcancelled;
        private System.Windows.Forms.CheckBox cbJobCompleted;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox cbOverRideAllocated;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.ComboBox cbConstructionAllocated;
        private System.Windows.Forms.Button btnsaveOvConComm;
        private System.Windows.Forms.Button btnBreakdown;
        private System.Windows.Forms.Button btnInvoiceBuilder;
        private System.Windows.Forms.Button btnInvoiceSalesRep;
        private System.Windows.Forms.Button btnPayOverride;
        private System.Windows.Forms.Button btnPrintConstruction;
        private System.Windows.Forms.Button btnPrintFunds;
        private System.Windows.Forms.Button btnPrintFu;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintInvoice;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox tbContractDate;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox tbApprovalDate;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox tbBricksOnSite;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox tbStartingDate;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox tbCompletionDate;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox tbPendingUntil;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox tbDueDate;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.DateTimePicker dateTimePicker7;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.ComboBox cb_builders;
        private System.Windows.Forms.Button btn_addBuilder;
        private System.Windows.Forms.Button btn_RemoveBuilder;
        private System.Windows.Forms.ListView listView1;
        private Allafen.BuilderScheduleGrid builderScheduleGrid1;
        private System.Windows.Forms.TreeView tvStockRepairs;
        private System.Windows.Forms.TreeView tvExtraRepairs;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox tbRepairStockCode;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.NumericUpDown ndRepairQuantity;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label lblRepairStockFound;
        private SELTEZA.Grid.SELTEZAGrid repairJobsGrid;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label lblRepairCost;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TextBox tbStartRepair;
        private System.Windows.Forms.DateTimePicker dtpStartRepair;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox tbCompleteRepairDate;
        private System.Windows.Forms.DateTimePicker dtpCompleteRepair;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.ComboBox cbRepairBuilder;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox tbRepairComments;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btnCancelRepair;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.RichTextBox tb_comments;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.RichTextBox rtbActualComments;
        private System.Windows.Forms.TextBox tb_comment;
        private System.Windows.Forms.Button btn_add_comment;
        private System.Windows.Forms.ListView listView3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenu menu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel18 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabClient = new System.Windows.Forms.TabPage();
            this.tabStock = new System.Windows.Forms.TabPage();
            this.tabExtras = new System.Windows.Forms.TabPage();
            this.tabBalance = new System.Windows.Forms.TabPage();
            this.tabDates = new System.Windows.Forms.TabPage();
            this.tabRepairs = new System.Windows.Forms.TabPage();
            this.tabComments = new System.Windows.Forms.TabPage();
            this.tabFiles = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_street_type = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_search_code = new System.Windows.Forms.TextBox();
            this.btn_add = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btn_order_stock = new System.Windows.Forms.Button();
            this.lblStockSelected = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_ovM2toPave = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_ovM2SoldAt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_ovExtraR = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_ovQuantityExtra = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_ovTotalExcl = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_ovTotalIncl = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbBalancedTo = new System.Windows.Forms.TextBox();
            this.btn_save = new System.Windows.Forms.Button();
            this.btnbalance = new System.Windows.Forms.Button();
            this.btnLock = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cb_title = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_surname = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_email = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_tel_cell = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_tel_home = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_tel_work = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_vat_number = new System.Windows.Forms.TextBox();
            this.cbIsCompany = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbCompanyname = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_number = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_street = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tb_complex_name = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cb_suburb = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cb_town = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cb_home_type = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cb_residential_or_commercial = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cb_lead_source = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbAllocatedToSalesRep = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb_address = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cb_area_to_pave = new System.Windows.Forms.ComboBox();
            this.listViewClean = new System.Windows.Forms.ListView();
            this.btnRemoveClean = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.stockInOrderGrid = new SELTEZA.Grid.SELTEZAGrid();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.ExtraStockInOrder_grid = new SELTEZA.Grid.SELTEZAGrid();
            this.label30 = new System.Windows.Forms.Label();
            this.lblContractPrice = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lblDSalePrice = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblVAT = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblTotalPaid = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lblDepositPaid = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lblTotalOPutstanding = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lblPavingTotal = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblExtraTotal = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lblDiscountGiven = new System.Windows.Forms.Label();
            this.nudContractPrice = new System.Windows.Forms.NumericUpDown();
            this.cbVatIncl = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.nudSalePrice = new System.Windows.Forms.NumericUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.lblPavingComm = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.lblExtraComm = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lblOverQuote = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lblExtraPercent = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lblTotalComm = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lblTotalOverride = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.LblTotalConstruction = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lblTotalProfit = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lblDeductions = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lblFu = new System.Windows.Forms.Label();
            this.cbApproveExtraPercent = new System.Windows.Forms.CheckBox();
            this.btnHelpForTotalDeductions = new System.Windows.Forms.Button();
            this.cbManualFU = new System.Windows.Forms.CheckBox();
            this.btnFu = new System.Windows.Forms.Button();
            this.nudFu = new System.Windows.Forms.NumericUpDown();
            this.label50 = new System.Windows.Forms.Label();
            this.lblActualMetres = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lblSalvageMetres = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lblRepSMetres = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lblDifference = new System.Windows.Forms.Label();
            this.cbPetrolPaid = new System.Windows.Forms.CheckBox();
            this.cbBuilderInvoiced = new System.Windows.Forms.CheckBox();
            this.cbSalesRepInvoiced = new System.Windows.Forms.CheckBox();
            this.cbOverridePaid = new System.Windows.Forms.CheckBox();
            this.cbConstructionPaid = new System.Windows.Forms.CheckBox();
            this.cbFundsPaid = new System.Windows.Forms.CheckBox();
            this.cbSignOffRecieved = new System.Windows.Forms.CheckBox();
            this.cbJobcancelled = new System.Windows.Forms.CheckBox();
            this.cbJobCompleted = new System.Windows.Forms.CheckBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cbOverRideAllocated = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.cbConstructionAllocated = new System.Windows.Forms.ComboBox();
            this.btnsaveOvConComm = new System.Windows.Forms.Button();
            this.btnBreakdown = new System.Windows.Forms.Button();
            this.btnInvoiceBuilder = new System.Windows.Forms.Button();
            this.btnInvoiceSalesRep = new System.Windows.Forms.Button();
            this.btnPayOverride = new System.Windows.Forms.Button();
            this.btnPrintConstruction = new System.Windows.Forms.Button();
            this.btnPrintFunds = new System.Windows.Forms.Button();
            this.btnPrintFu = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintInvoice = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.tbContractDate = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.tbApprovalDate = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.tbBricksOnSite = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.tbStartingDate = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.tbCompletionDate = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.tbPendingUntil = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.tbDueDate = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.dateTimePicker7 = new System.Windows.Forms.DateTimePicker();
            this.label65 = new System.Windows.Forms.Label();
            this.cb_builders = new System.Windows.Forms.ComboBox();
            this.btn_addBuilder = new System.Windows.Forms.Button();
            this.btn_RemoveBuilder = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.builderScheduleGrid1 = new Allafen.BuilderScheduleGrid();
            this.tvStockRepairs = new System.Windows.Forms.TreeView();
            this.tvExtraRepairs = new System.Windows.Forms.TreeView();
            this.label66 = new System.Windows.Forms.Label();
            this.tbRepairStockCode = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.ndRepairQuantity = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.lblRepairStockFound = new System.Windows.Forms.Label();
            this.repairJobsGrid = new SELTEZA.Grid.SELTEZAGrid();
            this.label68 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.lblRepairCost = new System.Windows.Forms.Label();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label73 = new System.Windows.Forms.Label();
            this.tbStartRepair = new System.Windows.Forms.TextBox();
            this.dtpStartRepair = new System.Windows.Forms.DateTimePicker();
            this.label74 = new System.Windows.Forms.Label();
            this.tbCompleteRepairDate = new System.Windows.Forms.TextBox();
            this.dtpCompleteRepair = new System.Windows.Forms.DateTimePicker();
            this.label75 = new System.Windows.Forms.Label();
            this.cbRepairBuilder = new System.Windows.Forms.ComboBox();
            this.label76 = new System.Windows.Forms.Label();
            this.tbRepairComments = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.btnCancelRepair = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.tb_comments = new System.Windows.Forms.RichTextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.rtbActualComments = new System.Windows.Forms.RichTextBox();
            this.tb_comment = new System.Windows.Forms.TextBox();
            this.btn_add_comment = new System.Windows.Forms.Button();
            this.listView3 = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.panel18.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabClient.SuspendLayout();
            this.tabStock.SuspendLayout();
            this.tabExtras.SuspendLayout();
            this.tabBalance.SuspendLayout();
            this.tabDates.SuspendLayout();
            this.tabRepairs.SuspendLayout();
            this.tabComments.SuspendLayout();
            this.tabFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stockInOrderGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraStockInOrder_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContractPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSalePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndRepairQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repairJobsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.label1);
            this.panel18.Controls.Add(this.cb_street_type);
            this.panel18.Controls.Add(this.label2);
            this.panel18.Controls.Add(this.tb_search_code);
            this.panel18.Controls.Add(this.btn_add);
            this.panel18.Controls.Add(this.btnRemove);
            this.panel18.Controls.Add(this.btn_order_stock);
            this.panel18.Controls.Add(this.lblStockSelected);
            this.panel18.Controls.Add(this.label3);
            this.panel18.Controls.Add(this.tb_ovM2toPave);
            this.panel18.Controls.Add(this.label4);
            this.panel18.Controls.Add(this.tb_ovM2SoldAt);
            this.panel18.Controls.Add(this.label5);
            this.panel18.Controls.Add(this.tb_ovExtraR);
            this.panel18.Controls.Add(this.label6);
            this.panel18.Controls.Add(this.tb_ovQuantityExtra);
            this.panel18.Controls.Add(this.label7);
            this.panel18.Controls.Add(this.tb_ovTotalExcl);
            this.panel18.Controls.Add(this.label8);
            this.panel18.Controls.Add(this.tb_ovTotalIncl);
            this.panel18.Controls.Add(this.label9);
            this.panel18.Controls.Add(this.tbBalancedTo);
            this.panel18.Controls.Add(this.btn_save);
            this.panel18.Controls.Add(this.btnbalance);
            this.panel18.Controls.Add(this.btnLock);
            this.panel18.Controls.Add(this.btn_close);
            this.panel18.BackColor = System.Drawing.Color.Beige;
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(0, 590);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(1100, 110);
            this.panel18.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabClient);
            this.tabControl1.Controls.Add(this.tabStock);
            this.tabControl1.Controls.Add(this.tabExtras);
            this.tabControl1.Controls.Add(this.tabBalance);
            this.tabControl1.Controls.Add(this.tabDates);
            this.tabControl1.Controls.Add(this.tabRepairs);
            this.tabControl1.Controls.Add(this.tabComments);
            this.tabControl1.Controls.Add(this.tabFiles);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1100, 590);
            this.tabControl1.TabIndex = 1;
            // 
            // tabClient
            // 
            this.tabClient.Controls.Add(this.label10);
            this.tabClient.Controls.Add(this.cb_title);
            this.tabClient.Controls.Add(this.label11);
            this.tabClient.Controls.Add(this.tb_name);
            this.tabClient.Controls.Add(this.label12);
            this.tabClient.Controls.Add(this.tb_surname);
            this.tabClient.Controls.Add(this.label13);
            this.tabClient.Controls.Add(this.tb_email);
            this.tabClient.Controls.Add(this.label14);
            this.tabClient.Controls.Add(this.tb_tel_cell);
            this.tabClient.Controls.Add(this.label15);
            this.tabClient.Controls.Add(this.tb_tel_home);
            this.tabClient.Controls.Add(this.label16);
            this.tabClient.Controls.Add(this.tb_tel_work);
            this.tabClient.Controls.Add(this.label17);
            this.tabClient.Controls.Add(this.tb_vat_number);
            this.tabClient.Controls.Add(this.cbIsCompany);
            this.tabClient.Controls.Add(this.label18);
            this.tabClient.Controls.Add(this.tbCompanyname);
            this.tabClient.Controls.Add(this.label19);
            this.tabClient.Controls.Add(this.tb_number);
            this.tabClient.Controls.Add(this.label20);
            this.tabClient.Controls.Add(this.tb_street);
            this.tabClient.Controls.Add(this.label21);
            this.tabClient.Controls.Add(this.tb_complex_name);
            this.tabClient.Controls.Add(this.label22);
            this.tabClient.Controls.Add(this.cb_suburb);
            this.tabClient.Controls.Add(this.label23);
            this.tabClient.Controls.Add(this.cb_town);
            this.tabClient.Controls.Add(this.label24);
            this.tabClient.Controls.Add(this.cb_home_type);
            this.tabClient.Controls.Add(this.label25);
            this.tabClient.Controls.Add(this.cb_residential_or_commercial);
            this.tabClient.Controls.Add(this.label26);
            this.tabClient.Controls.Add(this.cb_lead_source);
            this.tabClient.Controls.Add(this.label27);
            this.tabClient.Controls.Add(this.cbAllocatedToSalesRep);
            this.tabClient.Controls.Add(this.label28);
            this.tabClient.Controls.Add(this.tb_address);
            this.tabClient.Controls.Add(this.label29);
            this.tabClient.Controls.Add(this.cb_area_to_pave);
            this.tabClient.Controls.Add(this.listViewClean);
            this.tabClient.Controls.Add(this.btnRemoveClean);
            this.tabClient.Name = "tabClient";
            this.tabClient.Location = new System.Drawing.Point(4, 22);
            this.tabClient.Padding = new System.Windows.Forms.Padding(3);
            this.tabClient.Size = new System.Drawing.Size(1092, 564);
            this.tabClient.UseVisualStyleBackColor = true;
            this.tabClient.Text = "Client and site";
            // 
            // tabStock
            // 
            this.tabStock.Controls.Add(this.treeView1);
            this.tabStock.Controls.Add(this.stockInOrderGrid);
            this.tabStock.Name = "tabStock";
            this.tabStock.Location = new System.Drawing.Point(4, 22);
            this.tabStock.Padding = new System.Windows.Forms.Padding(3);
            this.tabStock.Size = new System.Drawing.Size(1092, 564);
            this.tabStock.UseVisualStyleBackColor = true;
            this.tabStock.Text = "Stock";
            // 
            // tabExtras
            // 
            this.tabExtras.Controls.Add(this.treeView2);
            this.tabExtras.Controls.Add(this.ExtraStockInOrder_grid);
            this.tabExtras.Name = "tabExtras";
            this.tabExtras.Location = new System.Drawing.Point(4, 22);
            this.tabExtras.Padding = new System.Windows.Forms.Padding(3);
            this.tabExtras.Size = new System.Drawing.Size(1092, 564);
            this.tabExtras.UseVisualStyleBackColor = true;
            this.tabExtras.Text = "Extras";
            // 
            // tabBalance
            // 
            this.tabBalance.Controls.Add(this.label30);
            this.tabBalance.Controls.Add(this.lblContractPrice);
            this.tabBalance.Controls.Add(this.label31);
            this.tabBalance.Controls.Add(this.lblDSalePrice);
            this.tabBalance.Controls.Add(this.label32);
            this.tabBalance.Controls.Add(this.lblVAT);
            this.tabBalance.Controls.Add(this.label33);
            this.tabBalance.Controls.Add(this.lblTotalPaid);
            this.tabBalance.Controls.Add(this.label34);
            this.tabBalance.Controls.Add(this.lblDepositPaid);
            this.tabBalance.Controls.Add(this.label35);
            this.tabBalance.Controls.Add(this.lblTotalOPutstanding);
            this.tabBalance.Controls.Add(this.label36);
            this.tabBalance.Controls.Add(this.lblPavingTotal);
            this.tabBalance.Controls.Add(this.label37);
            this.tabBalance.Controls.Add(this.lblExtraTotal);
            this.tabBalance.Controls.Add(this.label38);
            this.tabBalance.Controls.Add(this.lblDiscountGiven);
            this.tabBalance.Controls.Add(this.nudContractPrice);
            this.tabBalance.Controls.Add(this.cbVatIncl);
            this.tabBalance.Controls.Add(this.label39);
            this.tabBalance.Controls.Add(this.nudSalePrice);
            this.tabBalance.Controls.Add(this.label40);
            this.tabBalance.Controls.Add(this.lblPavingComm);
            this.tabBalance.Controls.Add(this.label41);
            this.tabBalance.Controls.Add(this.lblExtraComm);
            this.tabBalance.Controls.Add(this.label42);
            this.tabBalance.Controls.Add(this.lblOverQuote);
            this.tabBalance.Controls.Add(this.label43);
            this.tabBalance.Controls.Add(this.lblExtraPercent);
            this.tabBalance.Controls.Add(this.label44);
            this.tabBalance.Controls.Add(this.lblTotalComm);
            this.tabBalance.Controls.Add(this.label45);
            this.tabBalance.Controls.Add(this.lblTotalOverride);
            this.tabBalance.Controls.Add(this.label46);
            this.tabBalance.Controls.Add(this.LblTotalConstruction);
            this.tabBalance.Controls.Add(this.label47);
            this.tabBalance.Controls.Add(this.lblTotalProfit);
            this.tabBalance.Controls.Add(this.label48);
            this.tabBalance.Controls.Add(this.lblDeductions);
            this.tabBalance.Controls.Add(this.label49);
            this.tabBalance.Controls.Add(this.lblFu);
            this.tabBalance.Controls.Add(this.cbApproveExtraPercent);
            this.tabBalance.Controls.Add(this.btnHelpForTotalDeductions);
            this.tabBalance.Controls.Add(this.cbManualFU);
            this.tabBalance.Controls.Add(this.btnFu);
            this.tabBalance.Controls.Add(this.nudFu);
            this.tabBalance.Controls.Add(this.label50);
            this.tabBalance.Controls.Add(this.lblActualMetres);
            this.tabBalance.Controls.Add(this.label51);
            this.tabBalance.Controls.Add(this.lblSalvageMetres);
            this.tabBalance.Controls.Add(this.label52);
            this.tabBalance.Controls.Add(this.lblRepSMetres);
            this.tabBalance.Controls.Add(this.label53);
            this.tabBalance.Controls.Add(this.lblDifference);
            this.tabBalance.Controls.Add(this.cbPetrolPaid);
            this.tabBalance.Controls.Add(this.cbBuilderInvoiced);
            this.tabBalance.Controls.Add(this.cbSalesRepInvoiced);
            this.tabBalance.Controls.Add(this.cbOverridePaid);
            this.tabBalance.Controls.Add(this.cbConstructionPaid);
            this.tabBalance.Controls.Add(this.cbFundsPaid);
            this.tabBalance.Controls.Add(this.cbSignOffRecieved);
            this.tabBalance.Controls.Add(this.cbJobcancelled);
            this.tabBalance.Controls.Add(this.cbJobCompleted);
            this.tabBalance.Controls.Add(this.label54);
            this.tabBalance.Controls.Add(this.cbOverRideAllocated);
            this.tabBalance.Controls.Add(this.label55);
            this.tabBalance.Controls.Add(this.cbConstructionAllocated);
            this.tabBalance.Controls.Add(this.btnsaveOvConComm);
            this.tabBalance.Controls.Add(this.btnBreakdown);
            this.tabBalance.Controls.Add(this.btnInvoiceBuilder);
            this.tabBalance.Controls.Add(this.btnInvoiceSalesRep);
            this.tabBalance.Controls.Add(this.btnPayOverride);
            this.tabBalance.Controls.Add(this.btnPrintConstruction);
            this.tabBalance.Controls.Add(this.btnPrintFunds);
            this.tabBalance.Controls.Add(this.btnPrintFu);
            this.tabBalance.Controls.Add(this.btnPrint);
            this.tabBalance.Controls.Add(this.btnPrintInvoice);
            this.tabBalance.Name = "tabBalance";
            this.tabBalance.Location = new System.Drawing.Point(4, 22);
            this.tabBalance.Padding = new System.Windows.Forms.Padding(3);
            this.tabBalance.Size = new System.Drawing.Size(1092, 564);
            this.tabBalance.UseVisualStyleBackColor = true;
            this.tabBalance.Text = "Balance and payouts";
            // 
            // tabDates
            // 
            this.tabDates.Controls.Add(this.label56);
            this.tabDates.Controls.Add(this.tbContractDate);
            this.tabDates.Controls.Add(this.label57);
            this.tabDates.Controls.Add(this.tbApprovalDate);
            this.tabDates.Controls.Add(this.label58);
            this.tabDates.Controls.Add(this.tbBricksOnSite);
            this.tabDates.Controls.Add(this.label59);
            this.tabDates.Controls.Add(this.tbStartingDate);
            this.tabDates.Controls.Add(this.label60);
            this.tabDates.Controls.Add(this.tbCompletionDate);
            this.tabDates.Controls.Add(this.label61);
            this.tabDates.Controls.Add(this.tbPendingUntil);
            this.tabDates.Controls.Add(this.label62);
            this.tabDates.Controls.Add(this.tbDueDate);
            this.tabDates.Controls.Add(this.label63);
            this.tabDates.Controls.Add(this.textBox9);
            this.tabDates.Controls.Add(this.label64);
            this.tabDates.Controls.Add(this.textBox10);
            this.tabDates.Controls.Add(this.dateTimePicker7);
            this.tabDates.Controls.Add(this.label65);
            this.tabDates.Controls.Add(this.cb_builders);
            this.tabDates.Controls.Add(this.btn_addBuilder);
            this.tabDates.Controls.Add(this.btn_RemoveBuilder);
            this.tabDates.Controls.Add(this.listView1);
            this.tabDates.Controls.Add(this.builderScheduleGrid1);
            this.tabDates.Name = "tabDates";
            this.tabDates.Location = new System.Drawing.Point(4, 22);
            this.tabDates.Padding = new System.Windows.Forms.Padding(3);
            this.tabDates.Size = new System.Drawing.Size(1092, 564);
            this.tabDates.UseVisualStyleBackColor = true;
            this.tabDates.Text = "Dates and builders";
            // 
            // tabRepairs
            // 
            this.tabRepairs.Controls.Add(this.tvStockRepairs);
            this.tabRepairs.Controls.Add(this.tvExtraRepairs);
            this.tabRepairs.Controls.Add(this.label66);
            this.tabRepairs.Controls.Add(this.tbRepairStockCode);
            this.tabRepairs.Controls.Add(this.label67);
            this.tabRepairs.Controls.Add(this.ndRepairQuantity);
            this.tabRepairs.Controls.Add(this.button1);
            this.tabRepairs.Controls.Add(this.button4);
            this.tabRepairs.Controls.Add(this.lblRepairStockFound);
            this.tabRepairs.Controls.Add(this.repairJobsGrid);
            this.tabRepairs.Controls.Add(this.label68);
            this.tabRepairs.Controls.Add(this.label78);
            this.tabRepairs.Controls.Add(this.label69);
            this.tabRepairs.Controls.Add(this.label82);
            this.tabRepairs.Controls.Add(this.label70);
            this.tabRepairs.Controls.Add(this.label83);
            this.tabRepairs.Controls.Add(this.label71);
            this.tabRepairs.Controls.Add(this.label89);
            this.tabRepairs.Controls.Add(this.label72);
            this.tabRepairs.Controls.Add(this.lblRepairCost);
            this.tabRepairs.Controls.Add(this.listView2);
            this.tabRepairs.Controls.Add(this.label73);
            this.tabRepairs.Controls.Add(this.tbStartRepair);
            this.tabRepairs.Controls.Add(this.dtpStartRepair);
            this.tabRepairs.Controls.Add(this.label74);
            this.tabRepairs.Controls.Add(this.tbCompleteRepairDate);
            this.tabRepairs.Controls.Add(this.dtpCompleteRepair);
            this.tabRepairs.Controls.Add(this.label75);
            this.tabRepairs.Controls.Add(this.cbRepairBuilder);
            this.tabRepairs.Controls.Add(this.label76);
            this.tabRepairs.Controls.Add(this.tbRepairComments);
            this.tabRepairs.Controls.Add(this.textBox1);
            this.tabRepairs.Controls.Add(this.button3);
            this.tabRepairs.Controls.Add(this.btnCancelRepair);
            this.tabRepairs.Name = "tabRepairs";
            this.tabRepairs.Location = new System.Drawing.Point(4, 22);
            this.tabRepairs.Padding = new System.Windows.Forms.Padding(3);
            this.tabRepairs.Size = new System.Drawing.Size(1092, 564);
            this.tabRepairs.UseVisualStyleBackColor = true;
            this.tabRepairs.Text = "Repairs";
            // 
            // tabComments
            // 
            this.tabComments.Controls.Add(this.label77);
            this.tabComments.Controls.Add(this.tb_comments);
            this.tabComments.Controls.Add(this.label79);
            this.tabComments.Controls.Add(this.rtbActualComments);
            this.tabComments.Controls.Add(this.tb_comment);
            this.tabComments.Controls.Add(this.btn_add_comment);
            this.tabComments.Name = "tabComments";
            this.tabComments.Location = new System.Drawing.Point(4, 22);
            this.tabComments.Padding = new System.Windows.Forms.Padding(3);
            this.tabComments.Size = new System.Drawing.Size(1092, 564);
            this.tabComments.UseVisualStyleBackColor = true;
            this.tabComments.Text = "Comments";
            // 
            // tabFiles
            // 
            this.tabFiles.Controls.Add(this.listView3);
            this.tabFiles.Controls.Add(this.button5);
            this.tabFiles.Controls.Add(this.button6);
            this.tabFiles.Name = "tabFiles";
            this.tabFiles.Location = new System.Drawing.Point(4, 22);
            this.tabFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabFiles.Size = new System.Drawing.Size(1092, 564);
            this.tabFiles.UseVisualStyleBackColor = true;
            this.tabFiles.Text = "Files";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Street type:";
            // 
            // cb_street_type
            // 
            this.cb_street_type.FormattingEnabled = true;
            this.cb_street_type.Items.AddRange(new object[] {
            "Residential",
            "Commercial"});
            this.cb_street_type.Location = new System.Drawing.Point(80, 8);
            this.cb_street_type.Name = "cb_street_type";
            this.cb_street_type.Size = new System.Drawing.Size(110, 21);
            this.cb_street_type.TabIndex = 1;
            this.cb_street_type.SelectedIndexChanged += new System.EventHandler(this.cb_street_type_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 11);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Stock code:";
            // 
            // tb_search_code
            // 
            this.tb_search_code.Location = new System.Drawing.Point(268, 8);
            this.tb_search_code.Name = "tb_search_code";
            this.tb_search_code.Size = new System.Drawing.Size(120, 20);
            this.tb_search_code.TabIndex = 3;
            this.tb_search_code.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_search_code_KeyDown);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(396, 7);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(80, 23);
            this.btn_add.TabIndex = 4;
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Text = "Add stock";
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(480, 7);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btn_order_stock
            // 
            this.btn_order_stock.Location = new System.Drawing.Point(564, 7);
            this.btn_order_stock.Name = "btn_order_stock";
            this.btn_order_stock.Size = new System.Drawing.Size(90, 23);
            this.btn_order_stock.TabIndex = 6;
            this.btn_order_stock.UseVisualStyleBackColor = true;
            this.btn_order_stock.Text = "Order stock";
            this.btn_order_stock.Click += new System.EventHandler(this.btn_order_stock_Click);
            // 
            // lblStockSelected
            // 
            this.lblStockSelected.Location = new System.Drawing.Point(662, 11);
            this.lblStockSelected.Name = "lblStockSelected";
            this.lblStockSelected.Size = new System.Drawing.Size(430, 15);
            this.lblStockSelected.TabIndex = 7;
            this.lblStockSelected.Text = "Stock selected:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 45);
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "M2 to pave:";
            // 
            // tb_ovM2toPave
            // 
            this.tb_ovM2toPave.Location = new System.Drawing.Point(86, 42);
            this.tb_ovM2toPave.Name = "tb_ovM2toPave";
            this.tb_ovM2toPave.ReadOnly = true;
            this.tb_ovM2toPave.Size = new System.Drawing.Size(70, 20);
            this.tb_ovM2toPave.TabIndex = 9;
            this.tb_ovM2toPave.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(163, 45);
            this.label4.Name = "label4";
            this.label4.TabIndex = 10;
            this.label4.Text = "M2 sold at R:";
            // 
            // tb_ovM2SoldAt
            // 
            this.tb_ovM2SoldAt.Location = new System.Drawing.Point(241, 42);
            this.tb_ovM2SoldAt.Name = "tb_ovM2SoldAt";
            this.tb_ovM2SoldAt.ReadOnly = true;
            this.tb_ovM2SoldAt.Size = new System.Drawing.Size(70, 20);
            this.tb_ovM2SoldAt.TabIndex = 11;
            this.tb_ovM2SoldAt.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(318, 45);
            this.label5.Name = "label5";
            this.label5.TabIndex = 12;
            this.label5.Text = "Extras R:";
            // 
            // tb_ovExtraR
            // 
            this.tb_ovExtraR.Location = new System.Drawing.Point(396, 42);
            this.tb_ovExtraR.Name = "tb_ovExtraR";
            this.tb_ovExtraR.ReadOnly = true;
            this.tb_ovExtraR.Size = new System.Drawing.Size(70, 20);
            this.tb_ovExtraR.TabIndex = 13;
            this.tb_ovExtraR.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(473, 45);
            this.label6.Name = "label6";
            this.label6.TabIndex = 14;
            this.label6.Text = "Extras qty:";
            // 
            // tb_ovQuantityExtra
            // 
            this.tb_ovQuantityExtra.Location = new System.Drawing.Point(551, 42);
            this.tb_ovQuantityExtra.Name = "tb_ovQuantityExtra";
            this.tb_ovQuantityExtra.ReadOnly = true;
            this.tb_ovQuantityExtra.Size = new System.Drawing.Size(70, 20);
            this.tb_ovQuantityExtra.TabIndex = 15;
            this.tb_ovQuantityExtra.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(628, 45);
            this.label7.Name = "label7";
            this.label7.TabIndex = 16;
            this.label7.Text = "Total excl R:";
            // 
            // tb_ovTotalExcl
            // 
            this.tb_ovTotalExcl.Location = new System.Drawing.Point(706, 42);
            this.tb_ovTotalExcl.Name = "tb_ovTotalExcl";
            this.tb_ovTotalExcl.ReadOnly = true;
            this.tb_ovTotalExcl.Size = new System.Drawing.Size(70, 20);
            this.tb_ovTotalExcl.TabIndex = 17;
            this.tb_ovTotalExcl.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(783, 45);
            this.label8.Name = "label8";
            this.label8.TabIndex = 18;
            this.label8.Text = "Total incl R:";
            // 
            // tb_ovTotalIncl
            // 
            this.tb_ovTotalIncl.Location = new System.Drawing.Point(861, 42);
            this.tb_ovTotalIncl.Name = "tb_ovTotalIncl";
            this.tb_ovTotalIncl.ReadOnly = true;
            this.tb_ovTotalIncl.Size = new System.Drawing.Size(70, 20);
            this.tb_ovTotalIncl.TabIndex = 19;
            this.tb_ovTotalIncl.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(938, 45);
            this.label9.Name = "label9";
            this.label9.TabIndex = 20;
            this.label9.Text = "Balanced to R:";
            // 
            // tbBalancedTo
            // 
            this.tbBalancedTo.Location = new System.Drawing.Point(1016, 42);
            this.tbBalancedTo.Name = "tbBalancedTo";
            this.tbBalancedTo.ReadOnly = true;
            this.tbBalancedTo.Size = new System.Drawing.Size(70, 20);
            this.tbBalancedTo.TabIndex = 21;
            this.tbBalancedTo.Text = "0";
            // 
            // btn_save
            // 
            this.btn_save.Enabled = false;
            this.btn_save.Location = new System.Drawing.Point(8, 76);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(90, 23);
            this.btn_save.TabIndex = 22;
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Text = "Save";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btnbalance
            // 
            this.btnbalance.Location = new System.Drawing.Point(102, 76);
            this.btnbalance.Name = "btnbalance";
            this.btnbalance.Size = new System.Drawing.Size(90, 23);
            this.btnbalance.TabIndex = 23;
            this.btnbalance.UseVisualStyleBackColor = true;
            this.btnbalance.Text = "Balance";
            this.btnbalance.Click += new System.EventHandler(this.btnbalance_Click);
            // 
            // btnLock
            // 
            this.btnLock.Location = new System.Drawing.Point(196, 76);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(90, 23);
            this.btnLock.TabIndex = 24;
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Text = "Lock";
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(1000, 76);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(90, 23);
            this.btn_close.TabIndex = 25;
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Text = "Close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 15);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "Title:";
            // 
            // cb_title
            // 
            this.cb_title.FormattingEnabled = true;
            this.cb_title.Items.AddRange(new object[] {
            "Dr",
            "Mr",
            "Mrs",
            "Miss",
            "Prof"});
            this.cb_title.Location = new System.Drawing.Point(110, 12);
            this.cb_title.Name = "cb_title";
            this.cb_title.Size = new System.Drawing.Size(80, 21);
            this.cb_title.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 43);
            this.label11.Name = "label11";
            this.label11.TabIndex = 2;
            this.label11.Text = "Name:";
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(110, 40);
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(180, 20);
            this.tb_name.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 71);
            this.label12.Name = "label12";
            this.label12.TabIndex = 4;
            this.label12.Text = "Surname:";
            // 
            // tb_surname
            // 
            this.tb_surname.Location = new System.Drawing.Point(110, 68);
            this.tb_surname.Name = "tb_surname";
            this.tb_surname.Size = new System.Drawing.Size(180, 20);
            this.tb_surname.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 99);
            this.label13.Name = "label13";
            this.label13.TabIndex = 6;
            this.label13.Text = "E-mail:";
            // 
            // tb_email
            // 
            this.tb_email.Location = new System.Drawing.Point(110, 96);
            this.tb_email.Name = "tb_email";
            this.tb_email.Size = new System.Drawing.Size(180, 20);
            this.tb_email.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 127);
            this.label14.Name = "label14";
            this.label14.TabIndex = 8;
            this.label14.Text = "Cell:";
            // 
            // tb_tel_cell
            // 
            this.tb_tel_cell.Location = new System.Drawing.Point(110, 124);
            this.tb_tel_cell.Name = "tb_tel_cell";
            this.tb_tel_cell.Size = new System.Drawing.Size(180, 20);
            this.tb_tel_cell.TabIndex = 9;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 155);
            this.label15.Name = "label15";
            this.label15.TabIndex = 10;
            this.label15.Text = "Home tel:";
            // 
            // tb_tel_home
            // 
            this.tb_tel_home.Location = new System.Drawing.Point(110, 152);
            this.tb_tel_home.Name = "tb_tel_home";
            this.tb_tel_home.Size = new System.Drawing.Size(180, 20);
            this.tb_tel_home.TabIndex = 11;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 183);
            this.label16.Name = "label16";
            this.label16.TabIndex = 12;
            this.label16.Text = "Work tel:";
            // 
            // tb_tel_work
            // 
            this.tb_tel_work.Location = new System.Drawing.Point(110, 180);
            this.tb_tel_work.Name = "tb_tel_work";
            this.tb_tel_work.Size = new System.Drawing.Size(180, 20);
            this.tb_tel_work.TabIndex = 13;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 211);
            this.label17.Name = "label17";
            this.label17.TabIndex = 14;
            this.label17.Text = "VAT number:";
            // 
            // tb_vat_number
            // 
            this.tb_vat_number.Location = new System.Drawing.Point(110, 208);
            this.tb_vat_number.Name = "tb_vat_number";
            this.tb_vat_number.Size = new System.Drawing.Size(180, 20);
            this.tb_vat_number.TabIndex = 15;
            // 
            // cbIsCompany
            // 
            this.cbIsCompany.Location = new System.Drawing.Point(110, 236);
            this.cbIsCompany.Name = "cbIsCompany";
            this.cbIsCompany.Size = new System.Drawing.Size(140, 17);
            this.cbIsCompany.TabIndex = 16;
            this.cbIsCompany.UseVisualStyleBackColor = true;
            this.cbIsCompany.Text = "Company";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 265);
            this.label18.Name = "label18";
            this.label18.TabIndex = 17;
            this.label18.Text = "Company name:";
            // 
            // tbCompanyname
            // 
            this.tbCompanyname.Location = new System.Drawing.Point(110, 262);
            this.tbCompanyname.Name = "tbCompanyname";
            this.tbCompanyname.Size = new System.Drawing.Size(180, 20);
            this.tbCompanyname.TabIndex = 18;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(340, 15);
            this.label19.Name = "label19";
            this.label19.TabIndex = 19;
            this.label19.Text = "Number:";
            // 
            // tb_number
            // 
            this.tb_number.Location = new System.Drawing.Point(440, 12);
            this.tb_number.Name = "tb_number";
            this.tb_number.Size = new System.Drawing.Size(180, 20);
            this.tb_number.TabIndex = 20;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(340, 43);
            this.label20.Name = "label20";
            this.label20.TabIndex = 21;
            this.label20.Text = "Street:";
            // 
            // tb_street
            // 
            this.tb_street.Location = new System.Drawing.Point(440, 40);
            this.tb_street.Name = "tb_street";
            this.tb_street.Size = new System.Drawing.Size(180, 20);
            this.tb_street.TabIndex = 22;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(340, 71);
            this.label21.Name = "label21";
            this.label21.TabIndex = 23;
            this.label21.Text = "Complex:";
            // 
            // tb_complex_name
            // 
            this.tb_complex_name.Location = new System.Drawing.Point(440, 68);
            this.tb_complex_name.Name = "tb_complex_name";
            this.tb_complex_name.Size = new System.Drawing.Size(180, 20);
            this.tb_complex_name.TabIndex = 24;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(340, 99);
            this.label22.Name = "label22";
            this.label22.TabIndex = 25;
            this.label22.Text = "Area:";
            // 
            // cb_suburb
            // 
            this.cb_suburb.FormattingEnabled = true;
            this.cb_suburb.Location = new System.Drawing.Point(440, 96);
            this.cb_suburb.Name = "cb_suburb";
            this.cb_suburb.Size = new System.Drawing.Size(180, 21);
            this.cb_suburb.TabIndex = 26;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(340, 127);
            this.label23.Name = "label23";
            this.label23.TabIndex = 27;
            this.label23.Text = "Suburb:";
            // 
            // cb_town
            // 
            this.cb_town.FormattingEnabled = true;
            this.cb_town.Location = new System.Drawing.Point(440, 124);
            this.cb_town.Name = "cb_town";
            this.cb_town.Size = new System.Drawing.Size(180, 21);
            this.cb_town.TabIndex = 28;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(340, 155);
            this.label24.Name = "label24";
            this.label24.TabIndex = 29;
            this.label24.Text = "Home type:";
            // 
            // cb_home_type
            // 
            this.cb_home_type.FormattingEnabled = true;
            this.cb_home_type.Items.AddRange(new object[] {
            "Admin",
            "Client"});
            this.cb_home_type.Location = new System.Drawing.Point(440, 152);
            this.cb_home_type.Name = "cb_home_type";
            this.cb_home_type.Size = new System.Drawing.Size(180, 21);
            this.cb_home_type.TabIndex = 30;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(340, 183);
            this.label25.Name = "label25";
            this.label25.TabIndex = 31;
            this.label25.Text = "Res / comm:";
            // 
            // cb_residential_or_commercial
            // 
            this.cb_residential_or_commercial.FormattingEnabled = true;
            this.cb_residential_or_commercial.Items.AddRange(new object[] {
            "Commercial",
            "Residential"});
            this.cb_residential_or_commercial.Location = new System.Drawing.Point(440, 180);
            this.cb_residential_or_commercial.Name = "cb_residential_or_commercial";
            this.cb_residential_or_commercial.Size = new System.Drawing.Size(180, 21);
            this.cb_residential_or_commercial.TabIndex = 32;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(340, 211);
            this.label26.Name = "label26";
            this.label26.TabIndex = 33;
            this.label26.Text = "Lead source:";
            // 
            // cb_lead_source
            // 
            this.cb_lead_source.FormattingEnabled = true;
            this.cb_lead_source.Location = new System.Drawing.Point(440, 208);
            this.cb_lead_source.Name = "cb_lead_source";
            this.cb_lead_source.Size = new System.Drawing.Size(180, 21);
            this.cb_lead_source.TabIndex = 34;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(340, 239);
            this.label27.Name = "label27";
            this.label27.TabIndex = 35;
            this.label27.Text = "Sales rep:";
            // 
            // cbAllocatedToSalesRep
            // 
            this.cbAllocatedToSalesRep.FormattingEnabled = true;
            this.cbAllocatedToSalesRep.Location = new System.Drawing.Point(440, 236);
            this.cbAllocatedToSalesRep.Name = "cbAllocatedToSalesRep";
            this.cbAllocatedToSalesRep.Size = new System.Drawing.Size(180, 21);
            this.cbAllocatedToSalesRep.TabIndex = 36;
            this.cbAllocatedToSalesRep.SelectedIndexChanged += new System.EventHandler(this.cbAllocatedToSalesRep_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(340, 267);
            this.label28.Name = "label28";
            this.label28.TabIndex = 37;
            this.label28.Text = "Address:";
            // 
            // tb_address
            // 
            this.tb_address.Location = new System.Drawing.Point(440, 264);
            this.tb_address.Multiline = true;
            this.tb_address.Name = "tb_address";
            this.tb_address.Size = new System.Drawing.Size(180, 70);
            this.tb_address.TabIndex = 38;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(680, 15);
            this.label29.Name = "label29";
            this.label29.TabIndex = 39;
            this.label29.Text = "Areas to clean:";
            // 
            // cb_area_to_pave
            // 
            this.cb_area_to_pave.FormattingEnabled = true;
            this.cb_area_to_pave.Location = new System.Drawing.Point(680, 34);
            this.cb_area_to_pave.Name = "cb_area_to_pave";
            this.cb_area_to_pave.Size = new System.Drawing.Size(200, 21);
            this.cb_area_to_pave.TabIndex = 40;
            this.cb_area_to_pave.SelectedIndexChanged += new System.EventHandler(this.cb_area_to_pave_SelectedIndexChanged);
            // 
            // listViewClean
            // 
            this.listViewClean.HideSelection = false;
            this.listViewClean.Location = new System.Drawing.Point(680, 62);
            this.listViewClean.Name = "listViewClean";
            this.listViewClean.Size = new System.Drawing.Size(200, 200);
            this.listViewClean.TabIndex = 41;
            this.listViewClean.UseCompatibleStateImageBehavior = false;
            this.listViewClean.View = System.Windows.Forms.View.List;
            // 
            // btnRemoveClean
            // 
            this.btnRemoveClean.Location = new System.Drawing.Point(680, 268);
            this.btnRemoveClean.Name = "btnRemoveClean";
            this.btnRemoveClean.Size = new System.Drawing.Size(90, 23);
            this.btnRemoveClean.TabIndex = 42;
            this.btnRemoveClean.UseVisualStyleBackColor = true;
            this.btnRemoveClean.Text = "< Remove";
            this.btnRemoveClean.Click += new System.EventHandler(this.btnRemoveClean_Click);
            // 
            // treeView1
            // 
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(8, 8);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(260, 548);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // stockInOrderGrid
            // 
            this.stockInOrderGrid.DataMember = "";
            this.stockInOrderGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.stockInOrderGrid.Location = new System.Drawing.Point(276, 8);
            this.stockInOrderGrid.Name = "stockInOrderGrid";
            this.stockInOrderGrid.Size = new System.Drawing.Size(808, 548);
            this.stockInOrderGrid.TabIndex = 1;
            this.stockInOrderGrid.SelectionChanged += new SELTEZA.Grid.GridSelectionChanged(this.stockInOrderGrid_SelectionChanged);
            // 
            // treeView2
            // 
            this.treeView2.HideSelection = false;
            this.treeView2.Location = new System.Drawing.Point(8, 8);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(260, 548);
            this.treeView2.TabIndex = 0;
            this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterSelect);
            // 
            // ExtraStockInOrder_grid
            // 
            this.ExtraStockInOrder_grid.DataMember = "";
            this.ExtraStockInOrder_grid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.ExtraStockInOrder_grid.Location = new System.Drawing.Point(276, 8);
            this.ExtraStockInOrder_grid.Name = "ExtraStockInOrder_grid";
            this.ExtraStockInOrder_grid.Size = new System.Drawing.Size(808, 548);
            this.ExtraStockInOrder_grid.TabIndex = 1;
            this.ExtraStockInOrder_grid.SelectionChanged += new SELTEZA.Grid.GridSelectionChanged(this.ExtraStockInOrder_grid_SelectionChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 12);
            this.label30.Name = "label30";
            this.label30.TabIndex = 0;
            this.label30.Text = "Contract price:";
            // 
            // lblContractPrice
            // 
            this.lblContractPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblContractPrice.Location = new System.Drawing.Point(120, 12);
            this.lblContractPrice.Name = "lblContractPrice";
            this.lblContractPrice.Size = new System.Drawing.Size(100, 15);
            this.lblContractPrice.TabIndex = 1;
            this.lblContractPrice.Text = "0";
            this.lblContractPrice.DoubleClick += new System.EventHandler(this.lblContractPrice_DoubleClick);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 38);
            this.label31.Name = "label31";
            this.label31.TabIndex = 2;
            this.label31.Text = "Sale price excl:";
            // 
            // lblDSalePrice
            // 
            this.lblDSalePrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDSalePrice.Location = new System.Drawing.Point(120, 38);
            this.lblDSalePrice.Name = "lblDSalePrice";
            this.lblDSalePrice.Size = new System.Drawing.Size(100, 15);
            this.lblDSalePrice.TabIndex = 3;
            this.lblDSalePrice.Text = "0";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 64);
            this.label32.Name = "label32";
            this.label32.TabIndex = 4;
            this.label32.Text = "VAT:";
            // 
            // lblVAT
            // 
            this.lblVAT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVAT.Location = new System.Drawing.Point(120, 64);
            this.lblVAT.Name = "lblVAT";
            this.lblVAT.Size = new System.Drawing.Size(100, 15);
            this.lblVAT.TabIndex = 5;
            this.lblVAT.Text = "0";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 90);
            this.label33.Name = "label33";
            this.label33.TabIndex = 6;
            this.label33.Text = "Total paid:";
            // 
            // lblTotalPaid
            // 
            this.lblTotalPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalPaid.Location = new System.Drawing.Point(120, 90);
            this.lblTotalPaid.Name = "lblTotalPaid";
            this.lblTotalPaid.Size = new System.Drawing.Size(100, 15);
            this.lblTotalPaid.TabIndex = 7;
            this.lblTotalPaid.Text = "0";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 116);
            this.label34.Name = "label34";
            this.label34.TabIndex = 8;
            this.label34.Text = "Deposit paid:";
            // 
            // lblDepositPaid
            // 
            this.lblDepositPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDepositPaid.Location = new System.Drawing.Point(120, 116);
            this.lblDepositPaid.Name = "lblDepositPaid";
            this.lblDepositPaid.Size = new System.Drawing.Size(100, 15);
            this.lblDepositPaid.TabIndex = 9;
            this.lblDepositPaid.Text = "0";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(10, 142);
            this.label35.Name = "label35";
            this.label35.TabIndex = 10;
            this.label35.Text = "Outstanding:";
            // 
            // lblTotalOPutstanding
            // 
            this.lblTotalOPutstanding.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalOPutstanding.Location = new System.Drawing.Point(120, 142);
            this.lblTotalOPutstanding.Name = "lblTotalOPutstanding";
            this.lblTotalOPutstanding.Size = new System.Drawing.Size(100, 15);
            this.lblTotalOPutstanding.TabIndex = 11;
            this.lblTotalOPutstanding.Text = "0";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 168);
            this.label36.Name = "label36";
            this.label36.TabIndex = 12;
            this.label36.Text = "Paving total:";
            // 
            // lblPavingTotal
            // 
            this.lblPavingTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPavingTotal.Location = new System.Drawing.Point(120, 168);
            this.lblPavingTotal.Name = "lblPavingTotal";
            this.lblPavingTotal.Size = new System.Drawing.Size(100, 15);
            this.lblPavingTotal.TabIndex = 13;
            this.lblPavingTotal.Text = "0";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 194);
            this.label37.Name = "label37";
            this.label37.TabIndex = 14;
            this.label37.Text = "Extras total:";
            // 
            // lblExtraTotal
            // 
            this.lblExtraTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExtraTotal.Location = new System.Drawing.Point(120, 194);
            this.lblExtraTotal.Name = "lblExtraTotal";
            this.lblExtraTotal.Size = new System.Drawing.Size(100, 15);
            this.lblExtraTotal.TabIndex = 15;
            this.lblExtraTotal.Text = "0";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 220);
            this.label38.Name = "label38";
            this.label38.TabIndex = 16;
            this.label38.Text = "Discount given %:";
            // 
            // lblDiscountGiven
            // 
            this.lblDiscountGiven.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDiscountGiven.Location = new System.Drawing.Point(120, 220);
            this.lblDiscountGiven.Name = "lblDiscountGiven";
            this.lblDiscountGiven.Size = new System.Drawing.Size(100, 15);
            this.lblDiscountGiven.TabIndex = 17;
            this.lblDiscountGiven.Text = "0";
            // 
            // nudContractPrice
            // 
            this.nudContractPrice.DecimalPlaces = 2;
            this.nudContractPrice.Location = new System.Drawing.Point(230, 10);
            this.nudContractPrice.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudContractPrice.Name = "nudContractPrice";
            this.nudContractPrice.Size = new System.Drawing.Size(110, 20);
            this.nudContractPrice.TabIndex = 18;
            this.nudContractPrice.Visible = false;
            this.nudContractPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudContractPrice_KeyDown);
            // 
            // cbVatIncl
            // 
            this.cbVatIncl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVatIncl.Checked = true;
            this.cbVatIncl.Location = new System.Drawing.Point(120, 246);
            this.cbVatIncl.Name = "cbVatIncl";
            this.cbVatIncl.Size = new System.Drawing.Size(140, 17);
            this.cbVatIncl.TabIndex = 19;
            this.cbVatIncl.UseVisualStyleBackColor = true;
            this.cbVatIncl.Text = "VAT included";
            this.cbVatIncl.CheckedChanged += new System.EventHandler(this.cbVatIncl_CheckedChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 275);
            this.label39.Name = "label39";
            this.label39.TabIndex = 20;
            this.label39.Text = "Sale price:";
            // 
            // nudSalePrice
            // 
            this.nudSalePrice.DecimalPlaces = 2;
            this.nudSalePrice.Location = new System.Drawing.Point(120, 272);
            this.nudSalePrice.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudSalePrice.Name = "nudSalePrice";
            this.nudSalePrice.Size = new System.Drawing.Size(110, 20);
            this.nudSalePrice.TabIndex = 21;
            this.nudSalePrice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudSalePrice_MouseClick);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(360, 12);
            this.label40.Name = "label40";
            this.label40.TabIndex = 22;
            this.label40.Text = "Paving comm:";
            // 
            // lblPavingComm
            // 
            this.lblPavingComm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPavingComm.Location = new System.Drawing.Point(450, 12);
            this.lblPavingComm.Name = "lblPavingComm";
            this.lblPavingComm.Size = new System.Drawing.Size(100, 15);
            this.lblPavingComm.TabIndex = 23;
            this.lblPavingComm.Text = "0";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(360, 38);
            this.label41.Name = "label41";
            this.label41.TabIndex = 24;
            this.label41.Text = "Extras comm:";
            // 
            // lblExtraComm
            // 
            this.lblExtraComm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExtraComm.Location = new System.Drawing.Point(450, 38);
            this.lblExtraComm.Name = "lblExtraComm";
            this.lblExtraComm.Size = new System.Drawing.Size(100, 15);
            this.lblExtraComm.TabIndex = 25;
            this.lblExtraComm.Text = "0";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(360, 64);
            this.label42.Name = "label42";
            this.label42.TabIndex = 26;
            this.label42.Text = "Over quote:";
            // 
            // lblOverQuote
            // 
            this.lblOverQuote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblOverQuote.Location = new System.Drawing.Point(450, 64);
            this.lblOverQuote.Name = "lblOverQuote";
            this.lblOverQuote.Size = new System.Drawing.Size(100, 15);
            this.lblOverQuote.TabIndex = 27;
            this.lblOverQuote.Text = "0";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(360, 90);
            this.label43.Name = "label43";
            this.label43.TabIndex = 28;
            this.label43.Text = "Extra %:";
            // 
            // lblExtraPercent
            // 
            this.lblExtraPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExtraPercent.Location = new System.Drawing.Point(450, 90);
            this.lblExtraPercent.Name = "lblExtraPercent";
            this.lblExtraPercent.Size = new System.Drawing.Size(100, 15);
            this.lblExtraPercent.TabIndex = 29;
            this.lblExtraPercent.Text = "0";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(360, 116);
            this.label44.Name = "label44";
            this.label44.TabIndex = 30;
            this.label44.Text = "Total comm:";
            // 
            // lblTotalComm
            // 
            this.lblTotalComm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalComm.Location = new System.Drawing.Point(450, 116);
            this.lblTotalComm.Name = "lblTotalComm";
            this.lblTotalComm.Size = new System.Drawing.Size(100, 15);
            this.lblTotalComm.TabIndex = 31;
            this.lblTotalComm.Text = "0";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(360, 142);
            this.label45.Name = "label45";
            this.label45.TabIndex = 32;
            this.label45.Text = "Override:";
            // 
            // lblTotalOverride
            // 
            this.lblTotalOverride.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalOverride.Location = new System.Drawing.Point(450, 142);
            this.lblTotalOverride.Name = "lblTotalOverride";
            this.lblTotalOverride.Size = new System.Drawing.Size(100, 15);
            this.lblTotalOverride.TabIndex = 33;
            this.lblTotalOverride.Text = "0";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(360, 168);
            this.label46.Name = "label46";
            this.label46.TabIndex = 34;
            this.label46.Text = "Construction:";
            // 
            // LblTotalConstruction
            // 
            this.LblTotalConstruction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblTotalConstruction.Location = new System.Drawing.Point(450, 168);
            this.LblTotalConstruction.Name = "LblTotalConstruction";
            this.LblTotalConstruction.Size = new System.Drawing.Size(100, 15);
            this.LblTotalConstruction.TabIndex = 35;
            this.LblTotalConstruction.Text = "0";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(360, 194);
            this.label47.Name = "label47";
            this.label47.TabIndex = 36;
            this.label47.Text = "Profit:";
            // 
            // lblTotalProfit
            // 
            this.lblTotalProfit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalProfit.Location = new System.Drawing.Point(450, 194);
            this.lblTotalProfit.Name = "lblTotalProfit";
            this.lblTotalProfit.Size = new System.Drawing.Size(100, 15);
            this.lblTotalProfit.TabIndex = 37;
            this.lblTotalProfit.Text = "0";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(360, 220);
            this.label48.Name = "label48";
            this.label48.TabIndex = 38;
            this.label48.Text = "Deductions:";
            // 
            // lblDeductions
            // 
            this.lblDeductions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeductions.Location = new System.Drawing.Point(450, 220);
            this.lblDeductions.Name = "lblDeductions";
            this.lblDeductions.Size = new System.Drawing.Size(100, 15);
            this.lblDeductions.TabIndex = 39;
            this.lblDeductions.Text = "0";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(360, 246);
            this.label49.Name = "label49";
            this.label49.TabIndex = 40;
            this.label49.Text = "FU:";
            // 
            // lblFu
            // 
            this.lblFu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFu.Location = new System.Drawing.Point(450, 246);
            this.lblFu.Name = "lblFu";
            this.lblFu.Size = new System.Drawing.Size(100, 15);
            this.lblFu.TabIndex = 41;
            this.lblFu.Text = "0";
            // 
            // cbApproveExtraPercent
            // 
            this.cbApproveExtraPercent.Location = new System.Drawing.Point(560, 90);
            this.cbApproveExtraPercent.Name = "cbApproveExtraPercent";
            this.cbApproveExtraPercent.Size = new System.Drawing.Size(110, 17);
            this.cbApproveExtraPercent.TabIndex = 42;
            this.cbApproveExtraPercent.UseVisualStyleBackColor = true;
            this.cbApproveExtraPercent.Text = "Approve extra";
            // 
            // btnHelpForTotalDeductions
            // 
            this.btnHelpForTotalDeductions.Location = new System.Drawing.Point(560, 242);
            this.btnHelpForTotalDeductions.Name = "btnHelpForTotalDeductions";
            this.btnHelpForTotalDeductions.Size = new System.Drawing.Size(25, 23);
            this.btnHelpForTotalDeductions.TabIndex = 43;
            this.btnHelpForTotalDeductions.UseVisualStyleBackColor = true;
            this.btnHelpForTotalDeductions.Text = "?";
            this.btnHelpForTotalDeductions.Click += new System.EventHandler(this.btnHelpForTotalDeductions_Click);
            // 
            // cbManualFU
            // 
            this.cbManualFU.Location = new System.Drawing.Point(560, 268);
            this.cbManualFU.Name = "cbManualFU";
            this.cbManualFU.Size = new System.Drawing.Size(80, 17);
            this.cbManualFU.TabIndex = 44;
            this.cbManualFU.UseVisualStyleBackColor = true;
            this.cbManualFU.Text = "Manual FU";
            this.cbManualFU.CheckedChanged += new System.EventHandler(this.cbManualFU_CheckedChanged);
            // 
            // btnFu
            // 
            this.btnFu.Location = new System.Drawing.Point(645, 265);
            this.btnFu.Name = "btnFu";
            this.btnFu.Size = new System.Drawing.Size(60, 23);
            this.btnFu.TabIndex = 45;
            this.btnFu.Visible = false;
            this.btnFu.UseVisualStyleBackColor = true;
            this.btnFu.Text = "Edit FU";
            this.btnFu.Click += new System.EventHandler(this.btnFu_Click);
            // 
            // nudFu
            // 
            this.nudFu.DecimalPlaces = 2;
            this.nudFu.Location = new System.Drawing.Point(710, 266);
            this.nudFu.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudFu.Name = "nudFu";
            this.nudFu.Size = new System.Drawing.Size(100, 20);
            this.nudFu.TabIndex = 46;
            this.nudFu.Visible = false;
            this.nudFu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudFu_KeyDown);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(720, 12);
            this.label50.Name = "label50";
            this.label50.TabIndex = 47;
            this.label50.Text = "Actual metres:";
            // 
            // lblActualMetres
            // 
            this.lblActualMetres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblActualMetres.Location = new System.Drawing.Point(820, 12);
            this.lblActualMetres.Name = "lblActualMetres";
            this.lblActualMetres.Size = new System.Drawing.Size(100, 15);
            this.lblActualMetres.TabIndex = 48;
            this.lblActualMetres.Text = "0";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(720, 38);
            this.label51.Name = "label51";
            this.label51.TabIndex = 49;
            this.label51.Text = "Salvage metres:";
            // 
            // lblSalvageMetres
            // 
            this.lblSalvageMetres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSalvageMetres.Location = new System.Drawing.Point(820, 38);
            this.lblSalvageMetres.Name = "lblSalvageMetres";
            this.lblSalvageMetres.Size = new System.Drawing.Size(100, 15);
            this.lblSalvageMetres.TabIndex = 50;
            this.lblSalvageMetres.Text = "0";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(720, 64);
            this.label52.Name = "label52";
            this.label52.TabIndex = 51;
            this.label52.Text = "Rep's metres:";
            // 
            // lblRepSMetres
            // 
            this.lblRepSMetres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRepSMetres.Location = new System.Drawing.Point(820, 64);
            this.lblRepSMetres.Name = "lblRepSMetres";
            this.lblRepSMetres.Size = new System.Drawing.Size(100, 15);
            this.lblRepSMetres.TabIndex = 52;
            this.lblRepSMetres.Text = "0";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(720, 90);
            this.label53.Name = "label53";
            this.label53.TabIndex = 53;
            this.label53.Text = "Difference:";
            // 
            // lblDifference
            // 
            this.lblDifference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDifference.Location = new System.Drawing.Point(820, 90);
            this.lblDifference.Name = "lblDifference";
            this.lblDifference.Size = new System.Drawing.Size(100, 15);
            this.lblDifference.TabIndex = 54;
            this.lblDifference.Text = "0";
            // 
            // cbPetrolPaid
            // 
            this.cbPetrolPaid.Location = new System.Drawing.Point(720, 130);
            this.cbPetrolPaid.Name = "cbPetrolPaid";
            this.cbPetrolPaid.Size = new System.Drawing.Size(140, 17);
            this.cbPetrolPaid.TabIndex = 55;
            this.cbPetrolPaid.UseVisualStyleBackColor = true;
            this.cbPetrolPaid.Text = "Petrol paid";
            this.cbPetrolPaid.CheckedChanged += new System.EventHandler(this.cbPetrolPaid_CheckedChanged);
            // 
            // cbBuilderInvoiced
            // 
            this.cbBuilderInvoiced.Location = new System.Drawing.Point(720, 154);
            this.cbBuilderInvoiced.Name = "cbBuilderInvoiced";
            this.cbBuilderInvoiced.Size = new System.Drawing.Size(140, 17);
            this.cbBuilderInvoiced.TabIndex = 56;
            this.cbBuilderInvoiced.UseVisualStyleBackColor = true;
            this.cbBuilderInvoiced.Text = "Builder invoiced";
            this.cbBuilderInvoiced.CheckedChanged += new System.EventHandler(this.cbBuilderInvoiced_CheckedChanged);
            // 
            // cbSalesRepInvoiced
            // 
            this.cbSalesRepInvoiced.Location = new System.Drawing.Point(720, 178);
            this.cbSalesRepInvoiced.Name = "cbSalesRepInvoiced";
            this.cbSalesRepInvoiced.Size = new System.Drawing.Size(140, 17);
            this.cbSalesRepInvoiced.TabIndex = 57;
            this.cbSalesRepInvoiced.UseVisualStyleBackColor = true;
            this.cbSalesRepInvoiced.Text = "Sales rep invoiced";
            this.cbSalesRepInvoiced.CheckedChanged += new System.EventHandler(this.cbSalesRepInvoiced_CheckedChanged);
            // 
            // cbOverridePaid
            // 
            this.cbOverridePaid.Location = new System.Drawing.Point(720, 202);
            this.cbOverridePaid.Name = "cbOverridePaid";
            this.cbOverridePaid.Size = new System.Drawing.Size(140, 17);
            this.cbOverridePaid.TabIndex = 58;
            this.cbOverridePaid.UseVisualStyleBackColor = true;
            this.cbOverridePaid.Text = "Override paid";
            this.cbOverridePaid.CheckedChanged += new System.EventHandler(this.cbOverridePaid_CheckedChanged);
            // 
            // cbConstructionPaid
            // 
            this.cbConstructionPaid.Location = new System.Drawing.Point(720, 226);
            this.cbConstructionPaid.Name = "cbConstructionPaid";
            this.cbConstructionPaid.Size = new System.Drawing.Size(140, 17);
            this.cbConstructionPaid.TabIndex = 59;
            this.cbConstructionPaid.UseVisualStyleBackColor = true;
            this.cbConstructionPaid.Text = "Construction paid";
            this.cbConstructionPaid.CheckedChanged += new System.EventHandler(this.cbConstructionPaid_CheckedChanged);
            // 
            // cbFundsPaid
            // 
            this.cbFundsPaid.Location = new System.Drawing.Point(720, 250);
            this.cbFundsPaid.Name = "cbFundsPaid";
            this.cbFundsPaid.Size = new System.Drawing.Size(140, 17);
            this.cbFundsPaid.TabIndex = 60;
            this.cbFundsPaid.UseVisualStyleBackColor = true;
            this.cbFundsPaid.Text = "Funds paid";
            this.cbFundsPaid.CheckedChanged += new System.EventHandler(this.cbFundsPaid_CheckedChanged);
            // 
            // cbSignOffRecieved
            // 
            this.cbSignOffRecieved.Location = new System.Drawing.Point(880, 130);
            this.cbSignOffRecieved.Name = "cbSignOffRecieved";
            this.cbSignOffRecieved.Size = new System.Drawing.Size(140, 17);
            this.cbSignOffRecieved.TabIndex = 61;
            this.cbSignOffRecieved.UseVisualStyleBackColor = true;
            this.cbSignOffRecieved.Text = "Sign off received";
            // 
            // cbJobcancelled
            // 
            this.cbJobcancelled.Location = new System.Drawing.Point(880, 154);
            this.cbJobcancelled.Name = "cbJobcancelled";
            this.cbJobcancelled.Size = new System.Drawing.Size(140, 17);
            this.cbJobcancelled.TabIndex = 62;
            this.cbJobcancelled.UseVisualStyleBackColor = true;
            this.cbJobcancelled.Text = "Cancel order";
            // 
            // cbJobCompleted
            // 
            this.cbJobCompleted.Location = new System.Drawing.Point(880, 178);
            this.cbJobCompleted.Name = "cbJobCompleted";
            this.cbJobCompleted.Size = new System.Drawing.Size(140, 17);
            this.cbJobCompleted.TabIndex = 63;
            this.cbJobCompleted.UseVisualStyleBackColor = true;
            this.cbJobCompleted.Text = "Order completed";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(10, 330);
            this.label54.Name = "label54";
            this.label54.TabIndex = 64;
            this.label54.Text = "Override to:";
            // 
            // cbOverRideAllocated
            // 
            this.cbOverRideAllocated.FormattingEnabled = true;
            this.cbOverRideAllocated.Location = new System.Drawing.Point(120, 327);
            this.cbOverRideAllocated.Name = "cbOverRideAllocated";
            this.cbOverRideAllocated.Size = new System.Drawing.Size(180, 21);
            this.cbOverRideAllocated.TabIndex = 65;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(10, 358);
            this.label55.Name = "label55";
            this.label55.TabIndex = 66;
            this.label55.Text = "Construction to:";
            // 
            // cbConstructionAllocated
            // 
            this.cbConstructionAllocated.FormattingEnabled = true;
            this.cbConstructionAllocated.Location = new System.Drawing.Point(120, 355);
            this.cbConstructionAllocated.Name = "cbConstructionAllocated";
            this.cbConstructionAllocated.Size = new System.Drawing.Size(180, 21);
            this.cbConstructionAllocated.TabIndex = 67;
            // 
            // btnsaveOvConComm
            // 
            this.btnsaveOvConComm.Location = new System.Drawing.Point(120, 383);
            this.btnsaveOvConComm.Name = "btnsaveOvConComm";
            this.btnsaveOvConComm.Size = new System.Drawing.Size(120, 23);
            this.btnsaveOvConComm.TabIndex = 68;
            this.btnsaveOvConComm.UseVisualStyleBackColor = true;
            this.btnsaveOvConComm.Text = "Save allocations";
            this.btnsaveOvConComm.Click += new System.EventHandler(this.btnsaveOvConComm_Click);
            // 
            // btnBreakdown
            // 
            this.btnBreakdown.Location = new System.Drawing.Point(360, 330);
            this.btnBreakdown.Name = "btnBreakdown";
            this.btnBreakdown.Size = new System.Drawing.Size(110, 23);
            this.btnBreakdown.TabIndex = 69;
            this.btnBreakdown.UseVisualStyleBackColor = true;
            this.btnBreakdown.Text = "Breakdown";
            this.btnBreakdown.Click += new System.EventHandler(this.btnBreakdown_Click);
            // 
            // btnInvoiceBuilder
            // 
            this.btnInvoiceBuilder.Location = new System.Drawing.Point(476, 330);
            this.btnInvoiceBuilder.Name = "btnInvoiceBuilder";
            this.btnInvoiceBuilder.Size = new System.Drawing.Size(110, 23);
            this.btnInvoiceBuilder.TabIndex = 70;
            this.btnInvoiceBuilder.UseVisualStyleBackColor = true;
            this.btnInvoiceBuilder.Text = "Builder slip";
            this.btnInvoiceBuilder.Click += new System.EventHandler(this.btnInvoiceBuilder_Click);
            // 
            // btnInvoiceSalesRep
            // 
            this.btnInvoiceSalesRep.Location = new System.Drawing.Point(592, 330);
            this.btnInvoiceSalesRep.Name = "btnInvoiceSalesRep";
            this.btnInvoiceSalesRep.Size = new System.Drawing.Size(110, 23);
            this.btnInvoiceSalesRep.TabIndex = 71;
            this.btnInvoiceSalesRep.UseVisualStyleBackColor = true;
            this.btnInvoiceSalesRep.Text = "Sales rep slip";
            this.btnInvoiceSalesRep.Click += new System.EventHandler(this.btnInvoiceSalesRep_Click);
            // 
            // btnPayOverride
            // 
            this.btnPayOverride.Location = new System.Drawing.Point(708, 330);
            this.btnPayOverride.Name = "btnPayOverride";
            this.btnPayOverride.Size = new System.Drawing.Size(110, 23);
            this.btnPayOverride.TabIndex = 72;
            this.btnPayOverride.UseVisualStyleBackColor = true;
            this.btnPayOverride.Text = "Override slip";
            this.btnPayOverride.Click += new System.EventHandler(this.btnPayOverride_Click);
            // 
            // btnPrintConstruction
            // 
            this.btnPrintConstruction.Location = new System.Drawing.Point(824, 330);
            this.btnPrintConstruction.Name = "btnPrintConstruction";
            this.btnPrintConstruction.Size = new System.Drawing.Size(110, 23);
            this.btnPrintConstruction.TabIndex = 73;
            this.btnPrintConstruction.UseVisualStyleBackColor = true;
            this.btnPrintConstruction.Text = "Construction slip";
            this.btnPrintConstruction.Click += new System.EventHandler(this.btnPrintConstruction_Click);
            // 
            // btnPrintFunds
            // 
            this.btnPrintFunds.Location = new System.Drawing.Point(360, 360);
            this.btnPrintFunds.Name = "btnPrintFunds";
            this.btnPrintFunds.Size = new System.Drawing.Size(110, 23);
            this.btnPrintFunds.TabIndex = 74;
            this.btnPrintFunds.UseVisualStyleBackColor = true;
            this.btnPrintFunds.Text = "Funds slip";
            this.btnPrintFunds.Click += new System.EventHandler(this.btnPrintFunds_Click);
            // 
            // btnPrintFu
            // 
            this.btnPrintFu.Location = new System.Drawing.Point(476, 360);
            this.btnPrintFu.Name = "btnPrintFu";
            this.btnPrintFu.Size = new System.Drawing.Size(110, 23);
            this.btnPrintFu.TabIndex = 75;
            this.btnPrintFu.UseVisualStyleBackColor = true;
            this.btnPrintFu.Text = "FU report";
            this.btnPrintFu.Click += new System.EventHandler(this.btnPrintFu_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(592, 360);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(110, 23);
            this.btnPrint.TabIndex = 76;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Text = "Print job card";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintInvoice
            // 
            this.btnPrintInvoice.Location = new System.Drawing.Point(708, 360);
            this.btnPrintInvoice.Name = "btnPrintInvoice";
            this.btnPrintInvoice.Size = new System.Drawing.Size(110, 23);
            this.btnPrintInvoice.TabIndex = 77;
            this.btnPrintInvoice.UseVisualStyleBackColor = true;
            this.btnPrintInvoice.Text = "Print invoice";
            this.btnPrintInvoice.Click += new System.EventHandler(this.btnPrintInvoice_Click);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 15);
            this.label56.Name = "label56";
            this.label56.TabIndex = 0;
            this.label56.Text = "Contract date:";
            // 
            // tbContractDate
            // 
            this.tbContractDate.Location = new System.Drawing.Point(110, 12);
            this.tbContractDate.Name = "tbContractDate";
            this.tbContractDate.Size = new System.Drawing.Size(120, 20);
            this.tbContractDate.TabIndex = 1;
            this.tbContractDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbContractDate_KeyDown);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(10, 43);
            this.label57.Name = "label57";
            this.label57.TabIndex = 2;
            this.label57.Text = "Approval date:";
            // 
            // tbApprovalDate
            // 
            this.tbApprovalDate.Location = new System.Drawing.Point(110, 40);
            this.tbApprovalDate.Name = "tbApprovalDate";
            this.tbApprovalDate.Size = new System.Drawing.Size(120, 20);
            this.tbApprovalDate.TabIndex = 3;
            this.tbApprovalDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbApprovalDate_KeyDown);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 71);
            this.label58.Name = "label58";
            this.label58.TabIndex = 4;
            this.label58.Text = "Bricks on site:";
            // 
            // tbBricksOnSite
            // 
            this.tbBricksOnSite.Location = new System.Drawing.Point(110, 68);
            this.tbBricksOnSite.Name = "tbBricksOnSite";
            this.tbBricksOnSite.Size = new System.Drawing.Size(120, 20);
            this.tbBricksOnSite.TabIndex = 5;
            this.tbBricksOnSite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBricksOnSite_KeyDown);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(10, 99);
            this.label59.Name = "label59";
            this.label59.TabIndex = 6;
            this.label59.Text = "Starting date:";
            // 
            // tbStartingDate
            // 
            this.tbStartingDate.Location = new System.Drawing.Point(110, 96);
            this.tbStartingDate.Name = "tbStartingDate";
            this.tbStartingDate.Size = new System.Drawing.Size(120, 20);
            this.tbStartingDate.TabIndex = 7;
            this.tbStartingDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbStartingDate_KeyDown);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(10, 127);
            this.label60.Name = "label60";
            this.label60.TabIndex = 8;
            this.label60.Text = "Completion date:";
            // 
            // tbCompletionDate
            // 
            this.tbCompletionDate.Location = new System.Drawing.Point(110, 124);
            this.tbCompletionDate.Name = "tbCompletionDate";
            this.tbCompletionDate.Size = new System.Drawing.Size(120, 20);
            this.tbCompletionDate.TabIndex = 9;
            this.tbCompletionDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCompletionDate_KeyDown);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(10, 155);
            this.label61.Name = "label61";
            this.label61.TabIndex = 10;
            this.label61.Text = "Pending until:";
            // 
            // tbPendingUntil
            // 
            this.tbPendingUntil.Location = new System.Drawing.Point(110, 152);
            this.tbPendingUntil.Name = "tbPendingUntil";
            this.tbPendingUntil.Size = new System.Drawing.Size(120, 20);
            this.tbPendingUntil.TabIndex = 11;
            this.tbPendingUntil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPendingUntil_KeyDown);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(10, 183);
            this.label62.Name = "label62";
            this.label62.TabIndex = 12;
            this.label62.Text = "Due date:";
            // 
            // tbDueDate
            // 
            this.tbDueDate.Location = new System.Drawing.Point(110, 180);
            this.tbDueDate.Name = "tbDueDate";
            this.tbDueDate.Size = new System.Drawing.Size(120, 20);
            this.tbDueDate.TabIndex = 13;
            this.tbDueDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDueDate_KeyDown);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(10, 211);
            this.label63.Name = "label63";
            this.label63.TabIndex = 14;
            this.label63.Text = "Guarantee from:";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(110, 208);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(120, 20);
            this.textBox9.TabIndex = 15;
            this.textBox9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox9_KeyDown);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(10, 239);
            this.label64.Name = "label64";
            this.label64.TabIndex = 16;
            this.label64.Text = "Guarantee to:";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(110, 236);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(120, 20);
            this.textBox10.TabIndex = 17;
            this.textBox10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox10_KeyDown);
            // 
            // dateTimePicker7
            // 
            this.dateTimePicker7.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePicker7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker7.Location = new System.Drawing.Point(236, 180);
            this.dateTimePicker7.Name = "dateTimePicker7";
            this.dateTimePicker7.Size = new System.Drawing.Size(160, 20);
            this.dateTimePicker7.TabIndex = 18;
            this.dateTimePicker7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePicker7_KeyDown);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(420, 15);
            this.label65.Name = "label65";
            this.label65.TabIndex = 19;
            this.label65.Text = "Builder:";
            // 
            // cb_builders
            // 
            this.cb_builders.FormattingEnabled = true;
            this.cb_builders.Location = new System.Drawing.Point(480, 12);
            this.cb_builders.Name = "cb_builders";
            this.cb_builders.Size = new System.Drawing.Size(180, 21);
            this.cb_builders.TabIndex = 20;
            // 
            // btn_addBuilder
            // 
            this.btn_addBuilder.Location = new System.Drawing.Point(666, 11);
            this.btn_addBuilder.Name = "btn_addBuilder";
            this.btn_addBuilder.Size = new System.Drawing.Size(100, 23);
            this.btn_addBuilder.TabIndex = 21;
            this.btn_addBuilder.UseVisualStyleBackColor = true;
            this.btn_addBuilder.Text = "Add builder";
            this.btn_addBuilder.Click += new System.EventHandler(this.btn_addBuilder_Click_2);
            // 
            // btn_RemoveBuilder
            // 
            this.btn_RemoveBuilder.Location = new System.Drawing.Point(772, 11);
            this.btn_RemoveBuilder.Name = "btn_RemoveBuilder";
            this.btn_RemoveBuilder.Size = new System.Drawing.Size(100, 23);
            this.btn_RemoveBuilder.TabIndex = 22;
            this.btn_RemoveBuilder.UseVisualStyleBackColor = true;
            this.btn_RemoveBuilder.Text = "Remove builder";
            this.btn_RemoveBuilder.Click += new System.EventHandler(this.btn_RemoveBuilder_Click_2);
            // 
            // listView1
            // 
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(480, 40);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(392, 120);
            this.listView1.TabIndex = 23;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // builderScheduleGrid1
            // 
            this.builderScheduleGrid1.BackColor = System.Drawing.Color.White;
            this.builderScheduleGrid1.Location = new System.Drawing.Point(8, 270);
            this.builderScheduleGrid1.Name = "builderScheduleGrid1";
            this.builderScheduleGrid1.Size = new System.Drawing.Size(1076, 288);
            this.builderScheduleGrid1.TabIndex = 24;
            // 
            // tvStockRepairs
            // 
            this.tvStockRepairs.HideSelection = false;
            this.tvStockRepairs.Location = new System.Drawing.Point(8, 8);
            this.tvStockRepairs.Name = "tvStockRepairs";
            this.tvStockRepairs.Size = new System.Drawing.Size(220, 270);
            this.tvStockRepairs.TabIndex = 0;
            this.tvStockRepairs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvStockRepairs_AfterSelect);
            // 
            // tvExtraRepairs
            // 
            this.tvExtraRepairs.HideSelection = false;
            this.tvExtraRepairs.Location = new System.Drawing.Point(8, 286);
            this.tvExtraRepairs.Name = "tvExtraRepairs";
            this.tvExtraRepairs.Size = new System.Drawing.Size(220, 270);
            this.tvExtraRepairs.TabIndex = 1;
            this.tvExtraRepairs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvExtraRepairs_AfterSelect);
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(236, 11);
            this.label66.Name = "label66";
            this.label66.TabIndex = 2;
            this.label66.Text = "Stock code:";
            // 
            // tbRepairStockCode
            // 
            this.tbRepairStockCode.Location = new System.Drawing.Point(306, 8);
            this.tbRepairStockCode.Name = "tbRepairStockCode";
            this.tbRepairStockCode.Size = new System.Drawing.Size(120, 20);
            this.tbRepairStockCode.TabIndex = 3;
            this.tbRepairStockCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbRepairStockCode_KeyDown);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(434, 11);
            this.label67.Name = "label67";
            this.label67.TabIndex = 4;
            this.label67.Text = "Quantity:";
            // 
            // ndRepairQuantity
            // 
            this.ndRepairQuantity.DecimalPlaces = 2;
            this.ndRepairQuantity.Location = new System.Drawing.Point(494, 8);
            this.ndRepairQuantity.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.ndRepairQuantity.Name = "ndRepairQuantity";
            this.ndRepairQuantity.Size = new System.Drawing.Size(80, 20);
            this.ndRepairQuantity.TabIndex = 5;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(580, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 23);
            this.button1.TabIndex = 6;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Text = "Add";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(656, 7);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(70, 23);
            this.button4.TabIndex = 7;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Text = "Remove";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // lblRepairStockFound
            // 
            this.lblRepairStockFound.Location = new System.Drawing.Point(236, 36);
            this.lblRepairStockFound.Name = "lblRepairStockFound";
            this.lblRepairStockFound.Size = new System.Drawing.Size(496, 15);
            this.lblRepairStockFound.TabIndex = 8;
            this.lblRepairStockFound.Text = "Found:";
            // 
            // repairJobsGrid
            // 
            this.repairJobsGrid.DataMember = "";
            this.repairJobsGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.repairJobsGrid.Location = new System.Drawing.Point(236, 56);
            this.repairJobsGrid.Name = "repairJobsGrid";
            this.repairJobsGrid.Size = new System.Drawing.Size(496, 220);
            this.repairJobsGrid.TabIndex = 9;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(236, 286);
            this.label68.Name = "label68";
            this.label68.TabIndex = 10;
            this.label68.Text = "Labour:";
            // 
            // label78
            // 
            this.label78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label78.Location = new System.Drawing.Point(300, 286);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(100, 15);
            this.label78.TabIndex = 11;
            this.label78.Text = "0";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(236, 310);
            this.label69.Name = "label69";
            this.label69.TabIndex = 12;
            this.label69.Text = "Stock:";
            // 
            // label82
            // 
            this.label82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label82.Location = new System.Drawing.Point(300, 310);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(100, 15);
            this.label82.TabIndex = 13;
            this.label82.Text = "0";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(236, 334);
            this.label70.Name = "label70";
            this.label70.TabIndex = 14;
            this.label70.Text = "Extras:";
            // 
            // label83
            // 
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label83.Location = new System.Drawing.Point(300, 334);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(100, 15);
            this.label83.TabIndex = 15;
            this.label83.Text = "0";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(236, 358);
            this.label71.Name = "label71";
            this.label71.TabIndex = 16;
            this.label71.Text = "Cartage:";
            // 
            // label89
            // 
            this.label89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label89.Location = new System.Drawing.Point(300, 358);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(100, 15);
            this.label89.TabIndex = 17;
            this.label89.Text = "0";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(236, 382);
            this.label72.Name = "label72";
            this.label72.TabIndex = 18;
            this.label72.Text = "Total:";
            // 
            // lblRepairCost
            // 
            this.lblRepairCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRepairCost.Location = new System.Drawing.Point(300, 382);
            this.lblRepairCost.Name = "lblRepairCost";
            this.lblRepairCost.Size = new System.Drawing.Size(100, 15);
            this.lblRepairCost.TabIndex = 19;
            this.lblRepairCost.Text = "0";
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView2.FullRowSelect = true;
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(420, 286);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(312, 270);
            this.listView2.TabIndex = 20;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView2_MouseClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Width = 220;
            this.columnHeader1.Text = "Code";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Name = "columnHeader2";
            this.columnHeader2.Width = 70;
            this.columnHeader2.Text = "Cartage";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Name = "columnHeader3";
            this.columnHeader3.Width = 60;
            this.columnHeader3.Text = "Sold";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(740, 11);
            this.label73.Name = "label73";
            this.label73.TabIndex = 21;
            this.label73.Text = "Start:";
            // 
            // tbStartRepair
            // 
            this.tbStartRepair.Location = new System.Drawing.Point(820, 8);
            this.tbStartRepair.Name = "tbStartRepair";
            this.tbStartRepair.ReadOnly = true;
            this.tbStartRepair.Size = new System.Drawing.Size(120, 20);
            this.tbStartRepair.TabIndex = 22;
            this.tbStartRepair.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbStartRepair_MouseDoubleClick);
            this.tbStartRepair.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbStartRepair_KeyDown);
            // 
            // dtpStartRepair
            // 
            this.dtpStartRepair.Location = new System.Drawing.Point(946, 8);
            this.dtpStartRepair.Name = "dtpStartRepair";
            this.dtpStartRepair.Size = new System.Drawing.Size(140, 20);
            this.dtpStartRepair.TabIndex = 23;
            this.dtpStartRepair.Visible = false;
            this.dtpStartRepair.ValueChanged += new System.EventHandler(this.dtpStartRepair_ValueChanged);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(740, 39);
            this.label74.Name = "label74";
            this.label74.TabIndex = 24;
            this.label74.Text = "Completed:";
            // 
            // tbCompleteRepairDate
            // 
            this.tbCompleteRepairDate.Location = new System.Drawing.Point(820, 36);
            this.tbCompleteRepairDate.Name = "tbCompleteRepairDate";
            this.tbCompleteRepairDate.ReadOnly = true;
            this.tbCompleteRepairDate.Size = new System.Drawing.Size(120, 20);
            this.tbCompleteRepairDate.TabIndex = 25;
            this.tbCompleteRepairDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbCompleteRepairDate_MouseDoubleClick);
            this.tbCompleteRepairDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCompleteRepairDate_KeyDown);
            // 
            // dtpCompleteRepair
            // 
            this.dtpCompleteRepair.Location = new System.Drawing.Point(946, 36);
            this.dtpCompleteRepair.Name = "dtpCompleteRepair";
            this.dtpCompleteRepair.Size = new System.Drawing.Size(140, 20);
            this.dtpCompleteRepair.TabIndex = 26;
            this.dtpCompleteRepair.Visible = false;
            this.dtpCompleteRepair.ValueChanged += new System.EventHandler(this.dtpCompleteRepair_ValueChanged);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(740, 67);
            this.label75.Name = "label75";
            this.label75.TabIndex = 27;
            this.label75.Text = "Builder:";
            // 
            // cbRepairBuilder
            // 
            this.cbRepairBuilder.FormattingEnabled = true;
            this.cbRepairBuilder.Location = new System.Drawing.Point(820, 64);
            this.cbRepairBuilder.Name = "cbRepairBuilder";
            this.cbRepairBuilder.Size = new System.Drawing.Size(180, 21);
            this.cbRepairBuilder.TabIndex = 28;
            this.cbRepairBuilder.SelectedIndexChanged += new System.EventHandler(this.cbRepairBuilder_SelectedIndexChanged);
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(740, 95);
            this.label76.Name = "label76";
            this.label76.TabIndex = 29;
            this.label76.Text = "Comments:";
            // 
            // tbRepairComments
            // 
            this.tbRepairComments.Location = new System.Drawing.Point(740, 112);
            this.tbRepairComments.Multiline = true;
            this.tbRepairComments.Name = "tbRepairComments";
            this.tbRepairComments.ReadOnly = true;
            this.tbRepairComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbRepairComments.Size = new System.Drawing.Size(344, 300);
            this.tbRepairComments.TabIndex = 30;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(740, 420);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(270, 20);
            this.textBox1.TabIndex = 31;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(1016, 419);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(74, 23);
            this.button3.TabIndex = 32;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Text = "Add comment";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnCancelRepair
            // 
            this.btnCancelRepair.Location = new System.Drawing.Point(740, 533);
            this.btnCancelRepair.Name = "btnCancelRepair";
            this.btnCancelRepair.Size = new System.Drawing.Size(110, 23);
            this.btnCancelRepair.TabIndex = 33;
            this.btnCancelRepair.UseVisualStyleBackColor = true;
            this.btnCancelRepair.Text = "Cancel repair";
            this.btnCancelRepair.Click += new System.EventHandler(this.btnCancelRepair_Click);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(8, 8);
            this.label77.Name = "label77";
            this.label77.TabIndex = 0;
            this.label77.Text = "Order log:";
            // 
            // tb_comments
            // 
            this.tb_comments.Location = new System.Drawing.Point(8, 26);
            this.tb_comments.Name = "tb_comments";
            this.tb_comments.Size = new System.Drawing.Size(560, 530);
            this.tb_comments.TabIndex = 1;
            this.tb_comments.Text = "";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(580, 8);
            this.label79.Name = "label79";
            this.label79.TabIndex = 2;
            this.label79.Text = "Comments:";
            // 
            // rtbActualComments
            // 
            this.rtbActualComments.Location = new System.Drawing.Point(580, 26);
            this.rtbActualComments.Name = "rtbActualComments";
            this.rtbActualComments.ReadOnly = true;
            this.rtbActualComments.Size = new System.Drawing.Size(504, 490);
            this.rtbActualComments.TabIndex = 3;
            this.rtbActualComments.Text = "";
            // 
            // tb_comment
            // 
            this.tb_comment.Location = new System.Drawing.Point(580, 526);
            this.tb_comment.Name = "tb_comment";
            this.tb_comment.Size = new System.Drawing.Size(410, 20);
            this.tb_comment.TabIndex = 4;
            // 
            // btn_add_comment
            // 
            this.btn_add_comment.Location = new System.Drawing.Point(996, 524);
            this.btn_add_comment.Name = "btn_add_comment";
            this.btn_add_comment.Size = new System.Drawing.Size(88, 23);
            this.btn_add_comment.TabIndex = 5;
            this.btn_add_comment.UseVisualStyleBackColor = true;
            this.btn_add_comment.Text = "Add comment";
            this.btn_add_comment.Click += new System.EventHandler(this.btn_add_comment_Click);
            // 
            // listView3
            // 
            this.listView3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
            this.listView3.FullRowSelect = true;
            this.listView3.HideSelection = false;
            this.listView3.Location = new System.Drawing.Point(8, 8);
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(600, 510);
            this.listView3.TabIndex = 0;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = System.Windows.Forms.View.Details;
            this.listView3.SelectedIndexChanged += new System.EventHandler(this.listView3_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Name = "columnHeader4";
            this.columnHeader4.Width = 420;
            this.columnHeader4.Text = "File";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Name = "columnHeader5";
            this.columnHeader5.Width = 120;
            this.columnHeader5.Text = "Date";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(8, 526);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 23);
            this.button5.TabIndex = 1;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Text = "Open";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(104, 526);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(90, 23);
            this.button6.TabIndex = 2;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Text = "Add file";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // menu
            // 
            this.menu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Sold / not sold";
            this.menuItem1.Click += new System.EventHandler(this.repairClick);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Set cartage";
            this.menuItem2.Click += new System.EventHandler(this.repairClick);
            // 
            // OrderWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel18);
            this.Name = "OrderWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Job card";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderWindow_FormClosing);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabClient.ResumeLayout(false);
            this.tabClient.PerformLayout();
            this.tabStock.ResumeLayout(false);
            this.tabStock.PerformLayout();
            this.tabExtras.ResumeLayout(false);
            this.tabExtras.PerformLayout();
            this.tabBalance.ResumeLayout(false);
            this.tabBalance.PerformLayout();
            this.tabDates.ResumeLayout(false);
            this.tabDates.PerformLayout();
            this.tabRepairs.ResumeLayout(false);
            this.tabRepairs.PerformLayout();
            this.tabComments.ResumeLayout(false);
            this.tabComments.PerformLayout();
            this.tabFiles.ResumeLayout(false);
            this.tabFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stockInOrderGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExtraStockInOrder_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudContractPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSalePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndRepairQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repairJobsGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
