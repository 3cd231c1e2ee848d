/*
 * A Windows Forms window lists job cards that still have money due. It lets the user set each
 * card's estimated start and completion dates and split its payment_due into a start deposit and a
 * final payment, and it exports the week to Excel. Changing dtpDate clears the edit boxes, loads
 * into the grid the cards whose start or completion date is that day, and recomputes the week and
 * grand totals. Selecting a row makes it the current card; setJobcard then fills the edit boxes
 * from it, works out the split and saves the card at once. Form fields carry state between
 * handlers: card is the selection, notallocated tells Save which list to reload, generalClicked
 * picks the amount rule in the grid, and firstdayOfWeek dates the report headings. Print builds
 * either a workbook with one sheet per weekday plus a General sheet, or one sheet holding all
 * seven days and the general list, depending on checkBox1.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Allafen.Objects;
using Allafen.Cache;
using SELTEZA.Grid;
using Excel = Microsoft.Office.Interop.Excel;

namespace Allafen.Financials
{
	/// <summary>
	/// All state lives on the form. Every read goes through the shared cache's connect.retrieveAll
	/// with a WHERE clause built from yyyy-MM-dd strings. Every write goes through connect.save on
	/// one Jobcard at a time.
	/// </summary>
	public class CashFlow : Form
	{
		private System.ComponentModel.IContainer components = null;
		private DateTimePicker dtpDate;
		private Label label1;
		private Button btnPrevious;
		private Button btnNext;
		private Label lblDay;
		private Button btnNotAllocated;
		private Label label3;
		private Label label4;
		private RichTextBox tbComments;
		private TextBox tbTotal;
		private Panel panel1;
		private Label label5;
		private Label label6;
		private TextBox tbDaily;
		private Label label7;
		private TextBox tbGeneral;
		private Label label8;
		private TextBox tbGrandTotal;
		private Label label9;
		private TextBox tbEstStartDate;
		private Label label10;
		private TextBox tbEstCompleteDate;
		private Label label11;
		private TextBox tbStartDeposit;
		private Label label12;
		private TextBox tbFinalPayment;
		private Button btnSave;
		private Button btnClose;
		private Panel panel2;
		private SELTEZAGrid seltezaGrid1;
		private Label lblOrderSelected;
		private DateTimePicker dateTimePicker1;
		private DateTimePicker dateTimePicker3;
		private TextBox textBox1;
		private Label label2;
		/// <summary>
		/// The Monday of the week around dtpDate, stored by getalldataforweek and printBody2.
		/// createReport, createReport2 and printBody date their headings from it, counting Monday
		/// as this value and Sunday as six days later.
		/// </summary>
		private DateTime firstdayOfWeek;
        /// <summary>
        /// The card being edited, or null. reset clears it, and btnSave, setJobcard and the
        /// numeric-box handlers do nothing to the store while it is null, so a row must be selected
        /// or found by search first.
        /// </summary>
        private Jobcard card;
        /// <summary>
        /// True while the grid shows the general list. Only showallNotAllocated sets it;
        /// dtpDate_ValueChanged and a search clear it. btnSave reads it to decide whether to reload
        /// the general list or the day list after saving.
        /// </summary>
        private bool notallocated;
        private Button btnPrint;
        /// <summary>
        /// Holds the combined result of both week queries in getalldataforweek. A card whose start
        /// and completion dates both fall in the week is in this list twice.
        /// </summary>
        private ArrayList weekJobcards;
        /// <summary>
        /// Hidden numeric boxes placed over the deposit and final-payment text boxes. A double
        /// click shows one, and Enter writes its value into the card. The designer limits each to 0
        /// through 1000000000 with two decimals.
        /// </summary>
        private NumericUpDown nud_deposit;
        private NumericUpDown nud_finalpayment;
        /// <summary>
        /// The date printed on the "Date:" line by the next printHeadings or printHeadings2 call.
        /// Callers set it just before each call, because one field serves all eight sheets in turn.
        /// </summary>
        private DateTime printHeading;
        /// <summary>
        /// When checked, Print builds the single-sheet report through createReport2; otherwise it
        /// builds the multi-sheet workbook through createReport.
        /// </summary>
        private CheckBox checkBox1;
        /// <summary>
        /// Chooses the rule of the Outstanding R column. When false, amounts are matched against
        /// dtpDate's day; when true, against the current week. Only the General button sets it, and
        /// every date change clears it.
        /// </summary>
        private bool generalClicked;
	
		public CashFlow()
		{
			// InitializeComponent must run first: it creates every control and attaches the event
			// handlers used below.
			this.InitializeComponent();
            // Overrides the row height of 35 set in the designer.
            this.seltezaGrid1.SELTEZARowHeight = 9;
            // The columns and their delegates have to exist before any list is handed to the grid
            // through setObjects.
            this.initializeGrid();
            // When this assignment changes the value, it raises dtpDate_ValueChanged, which fills
            // the grid with today's cards and the week totals.
            this.dtpDate.Value = DateTime.Today;
		}

        /// <summary>
        /// Shows the general list of cards with money due that do not fall in the current week. It
        /// fills tbTotal with their summed payment_due and leaves tbDaily unchanged.
        /// </summary>
        private void showallNotAllocated()
        {
            // Set before the list loads so that a later Save reloads this same list and not a
            // single day.
            this.notallocated = true;
            // DayOfWeek counts Sunday as 0 and Monday as 1, so diff counts Monday as 0 and Sunday
            // as 6. On a Wednesday diff is 2, so start is that week's Monday, and end (6 - 2 = 4
            // days on) is the following Sunday.
            int diff = ((int)DateTime.Today.DayOfWeek + 6) % 7;
            DateTime start = DateTime.Today.AddDays(-diff);
            DateTime end = DateTime.Today.AddDays(6 - diff);
            // AND binds tighter than OR in SQL, so each OR branch below is a complete condition.
            // An order matches if it is not deleted, still has a payment_due, and has an empty
            // estimated date or one after end or before start. The comparisons are on yyyy-MM-dd
            // strings, which sort in date order only because of that fixed format.
            String sql = "WHERE est_start_date = '' AND deleted = 'no' and payment_due > 0 or est_completion_date = '' AND deleted = 'no' and payment_due > 0";
            sql += " or payment_due > 0 AND est_completion_date > '" + end.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
            sql += " or payment_due > 0 AND est_start_date > '" + end.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
            sql += " or payment_due > 0 AND est_completion_date <= '" + start.AddDays(-1).ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
            sql += " or payment_due > 0 AND est_start_date <= '" + start.AddDays(-1).ToString("yyyy-MM-dd") + "' AND deleted = 'no'";

            // retrieveAll returns Jobcard objects for the clause. The list goes to the grid
            // unchanged; the table below only controls what the balance counts.
            ArrayList jcs = AllafenCache.getCache().connect.retrieveAll(new Jobcard(),sql);
            double balance = 0;
            Hashtable ht = new Hashtable();
            foreach (Jobcard card in jcs) {
                // Keyed by card id, so each id adds its payment_due to the balance once even if
                // the list held it more than once. For example, cards of 3000 and 5000 give a
                // balance of 8000.
                if (ht[card.id] == null) {
                    balance += card.payment_due;
                    ht.Add(card.id, card);
                }
            }
            // This total is the full payment_due of each card, not the deposit and final-payment
            // split shown elsewhere.
            this.tbTotal.Text = balance.ToString();
            this.seltezaGrid1.setObjects(jcs);
        }
		/// <summary>
		/// Closes the form. Nothing is saved here; changes already written by setJobcard or Save
		/// stay written.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

        private void btnNotAllocated_Click(object sender, EventArgs e)
        {
            
            // Set before the list is loaded so that the amount column's delegate uses the week
            // rule when the grid draws the new rows.
            this.generalClicked = true;
            this.showallNotAllocated();
            
        }
        /// <summary>
        /// Moves the picked date one day forward. The handler raised by the assignment resets the
        /// flags, clears the boxes and reloads the day and week figures.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.generalClicked = false;
            this.dtpDate.Value = this.dtpDate.Value.AddDays(1);
            // The label shows the day name followed by month and day, the same format
            // dtpDate_ValueChanged writes.
            this.lblDay.Text = this.dtpDate.Value.DayOfWeek.ToString() + " " + this.dtpDate.Value.ToString("MM-dd");
        }
        /// <summary>
        /// Moves the picked date one day back, with the same reload through dtpDate_ValueChanged as
        /// the forward button.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.generalClicked = false;
            this.dtpDate.Value = this.dtpDate.Value.AddDays(-1);
            this.lblDay.Text = this.dtpDate.Value.DayOfWeek.ToString() + " " + this.dtpDate.Value.ToString("MM-dd");
        }


		/// <summary>
		/// Writes the edit boxes into the current card and saves it. It then lets setJobcard
		/// recompute and save again, and reloads whichever list is on screen. Nothing happens while
		/// no card is selected.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{   
            if(this.card != null)
            {
                double fp = 0;
                // double.TryParse leaves the value at 0 when the text cannot be read, so a box
                // with unreadable text saves as 0 rather than stopping the save.
                double.TryParse(this.tbFinalPayment.Text,out fp);
                double sd = 0;
                double.TryParse(this.tbStartDeposit.Text,out sd);
                // Any value above -1 is accepted. A value of -1 or less shows the message and
                // returns before anything is written to the card.
                if (fp > -1 && sd > -1)
                {
                    this.card.est_completion_final_payment = fp;
                    this.card.est_start_deposit = sd;
                }
                else
                {
                    MessageBox.Show("Please eneter a numeric for deposit and/or final payment");
                    return;
                }
                // Both date boxes are read-only. Their text comes only from setJobcard or from the
                // two date pickers.
                this.card.est_start_date = this.tbEstStartDate.Text;
                this.card.est_completion_date = this.tbEstCompleteDate.Text;
                // If a picker is still open, its date wins over the box text and the picker
                // closes, so the date the user sees in the picker is the one saved.
                if (this.dateTimePicker1.Visible)
                {
                    this.dateTimePicker1.Visible = false;
                    this.card.est_start_date = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");
                }
                if (this.dateTimePicker3.Visible)
                {
                    this.dateTimePicker3.Visible = false;
                    this.card.est_completion_date = this.dateTimePicker3.Value.ToString("yyyy-MM-dd");
                }
                this.card.cash_flow_comments = this.tbComments.Text;
                // First save of the edited values. setJobcard then recomputes the split from the
                // card's est_actual fields and saves a second time.
                AllafenCache.getCache().connect.save(card);
                setJobcard();
                // Reloads the list the user was viewing so that the grid's amounts reflect the
                // saved dates and payments.
                if (notallocated)
                {
                    showallNotAllocated();
                }
                else
                {
                    this.setSelectedDate();
                }
                // The wrapper refresh runs after both saves and the reload, and before the
                // confirmation box.
                AllafenCache.getCache().AllafenWrapper.refresh();
                MessageBox.Show("Saved");
            }
		}

        private void seltezaGrid1_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// The main reload path. It clears both mode flags, and reset drops the selected card
        /// before new rows arrive. setSelectedDate then fills the grid with the day's cards, and
        /// getalldataforweek fills the week and grand totals and firstdayOfWeek.
        /// </summary>
        private void dtpDate_ValueChanged(object sender, EventArgs e)
        {
            this.generalClicked = false;
            this.notallocated = false;
            this.reset();
            this.lblDay.Text = this.dtpDate.Value.DayOfWeek.ToString() + " " + this.dtpDate.Value.ToString("MM-dd");
            this.setSelectedDate();
            this.getalldataforweek();
        }
        /// <summary>
        /// The picker closes on its first change and copies the date into the start box as
        /// yyyy-MM-dd, the format every query compares against. Nothing reaches the card until Save
        /// or setJobcard.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            this.dateTimePicker1.Visible = false;
            this.tbEstStartDate.Text = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// Same as the start picker, for the completion date box.
        /// </summary>
        private void dateTimePicker3_ValueChanged(object sender, EventArgs e)
        {
            this.dateTimePicker3.Visible = false;
            this.tbEstCompleteDate.Text = this.dateTimePicker3.Value.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// The date boxes are read-only, so a double click is the only way to change a date. It
        /// shows the picker that sits at the same position over the box.
        /// </summary>
        private void tbEstStartDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.dateTimePicker1.Visible = true;
        }
        private void tbEstCompleteDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.dateTimePicker3.Visible = true;
        }
        /// <summary>
        /// Defines the six grid columns. Each delegate receives an ObjectWrapper whose getObject
        /// returns the Jobcard of that row; sorting delegates give the text used for ordering,
        /// display delegates the text shown.
        /// </summary>
        private void initializeGrid()
        {
            this.seltezaGrid1.initialize("CASHFLOW");
            SELTEZAColumnStyle colStyle;
            colStyle = this.seltezaGrid1.addColumn("Order #", 60);
            colStyle.fixedWidth = true;
            // Pads the id to four digits so that text order follows number order. For example, 7
            // becomes "0007" and sorts before 12, which becomes "0012".
            colStyle.DelegateToSortingString = delegate(ObjectWrapper wrap)
            {
                int i = ((Jobcard)wrap.getObject()).id;
                return string.Format("{0:0000}", i);
            };
            colStyle.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                String s = "";
                Jobcard job = (Jobcard)wrap.getObject();
                // Shows the region text from the shared wrapper followed by the id. Rows without a
                // card show an empty cell.
                if (job != null) s = AllafenCache.getCache().AllafenWrapper.glob.region + job.id.ToString();
                return s;
            };
            colStyle = this.seltezaGrid1.addColumn("Client", 150);
            colStyle.fixedWidth = true;
            colStyle.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                String s = "";
                Jobcard job = (Jobcard)wrap.getObject();
                // Client text is built as "title, surname first_names". The Excel reports write
                // first_names before surname.
                if (job != null) s = job.title + ", " + job.surname + " " + job.first_names;
                return s;
            };
            colStyle = this.seltezaGrid1.addColumn("RES/COMM", 150);
            colStyle.fixedWidth = true;
            colStyle.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                String s = "";
                Jobcard job = (Jobcard)wrap.getObject();
                // The RES/COMM column shows street_type as stored.
                if (job != null) s = job.street_type;
                return s;
            };
            colStyle = this.seltezaGrid1.addColumn("Outstanding R", 150);
            colStyle.fixedWidth = true;
            // Sorts by the card's whole payment_due, even though the cell may show only the
            // deposit or final payment. Format "{0:0000}" rounds to a whole number and pads to
            // four digits, e.g. 250.4 gives "0250".
            colStyle.DelegateToSortingString = delegate(ObjectWrapper wrap)
            {
                double i = ((Jobcard)wrap.getObject()).payment_due;
                return string.Format("{0:0000}", i);
            };
            // Picks the amount to show from the card's dates. The rule depends on generalClicked:
            // day mode matches dtpDate, week mode matches the week around today.
            colStyle.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                String s = "";
                Jobcard job = (Jobcard)wrap.getObject();
                if (job != null)
                {
                    if (!this.generalClicked)
                    {
                        // Day mode: a start date equal to the picked day shows the planned
                        // deposit, and a completion date equal to it shows the planned final
                        // payment. If neither matches, the cell stays empty.
                        if (job.est_start_date == this.dtpDate.Value.ToString("yyyy-MM-dd"))
                        {
                            s = @"R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.est_start_deposit.ToString());
                        }
                        else if (job.est_completion_date == this.dtpDate.Value.ToString("yyyy-MM-dd"))
                        {
                            s = @"R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.est_completion_final_payment.ToString());
                        }
                        // When both dates are the picked day, the sum replaces the single amount.
                        // For example, a deposit of 4000 and a final payment of 6000 give 10000,
                        // formatted by returnPriceInRands.
                        if (job.est_start_date == this.dtpDate.Value.ToString("yyyy-MM-dd") && job.est_completion_date == this.dtpDate.Value.ToString("yyyy-MM-dd"))
                        {
                            s = @"R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((job.est_completion_final_payment + job.est_start_deposit).ToString());
                        }
                    }
                    else
                    {
                        
                        // Week mode uses the Monday-to-Sunday week around today, not dtpDate. This
                        // matches the week that showallNotAllocated used to select these cards.
                        int diff = ((int)DateTime.Today.DayOfWeek + 6) % 7;
                        DateTime start = DateTime.Today.AddDays(-diff);
                        DateTime end = DateTime.Today.AddDays(6 - diff);
                        // An empty date becomes the default DateTime, year 1, which never falls
                        // inside the week, so that date is treated as outside the week.
                        DateTime est_dep = (job.est_start_date != "" ) ? Convert.ToDateTime(job.est_start_date):new DateTime();
                        DateTime est_cmp = (job.est_completion_date != "" ) ? Convert.ToDateTime(job.est_completion_date):new DateTime();
                        int processed = 0;
                        // A start date in the week shows the deposit; otherwise a completion date
                        // in the week shows the final payment; both in the week show the sum.
                        if ((est_dep >= start && est_dep <= end ))
                        {
                            s = @"R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.est_start_deposit.ToString());
                            processed = 1;
                        }
                        else if((est_cmp >= start && est_cmp <= end ))
                        {
                            s = @"R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.est_completion_final_payment.ToString());
                            processed = 1;
                        }
                        if ((est_dep >= start && est_dep <= end) && (est_cmp >= start && est_cmp <= end))
                        {
                            s = @"R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands((job.est_completion_final_payment + job.est_start_deposit).ToString());
                            processed = 1;
                        }
                        // processed stays 0 when neither date is in this week, and then the cell
                        // shows the card's whole payment_due.
                        if (processed == 0) s = @"R" + AllafenCache.getCache().AllafenWrapper.returnPriceInRands(job.payment_due.ToString());
                    }
                }
                return s;
            };
            colStyle = this.seltezaGrid1.addColumn("Date appr", 150);
            colStyle.fixedWidth = true;
            colStyle.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                String s = "";
                Jobcard job = (Jobcard)wrap.getObject();
                // Shows approval_date through its own ToString.
                if (job != null) s = job.approval_date.ToString();
                return s;
            };
            // A sixth column of width 0 that always displays empty text.
            colStyle = this.seltezaGrid1.addColumn("", 0);
            colStyle.fixedWidth = true;
            colStyle.DelegateToDisplayString = delegate(ObjectWrapper wrap)
            {
                return "";
            };
        }
        /// <summary>
        /// Fills the edit boxes from the current card, works out the deposit and final-payment
        /// split, writes the results back and saves the card. Selection, search, Save and both
        /// numeric boxes call it, so each of those actions writes the card to the store.
        /// </summary>
        private void setJobcard()
        {
            if (this.card != null)
            {
                this.tbComments.Text = this.card.cash_flow_comments;
                this.tbEstCompleteDate.Text = this.card.est_completion_date;
                this.tbEstStartDate.Text = this.card.est_start_date;
                // No completion date and no estimates yet. If some deposit has been paid, the whole
                // payment_due is planned as the final payment and the deposit shows 0. Otherwise
                // payment_due is split in half, e.g. 10000 gives 5000 and 5000.
                if (tbEstCompleteDate.Text == "" && this.card.est_actual_deposit == 0 && this.card.est_actual_final_payment == 0)
                {
                    if (this.card.deposit > 0)
                    {
                        tbFinalPayment.Text = this.card.payment_due.ToString();
                        // Setting the est_actual fields here means the next call takes the else
                        // branch, since est_actual_final_payment is no longer 0 whenever
                        // payment_due is above 0.
                        this.card.est_actual_final_payment = this.card.payment_due;
                        this.card.est_actual_deposit = 0;
                        this.tbStartDeposit.Text = "0";
                    }
                    else
                    {
                        // The halves are formatted by returnPriceInRands, and the text is parsed
                        // back into numbers further down.
                        this.tbStartDeposit.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((this.card.payment_due / 2).ToString());
                        this.tbFinalPayment.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands((this.card.payment_due / 2).ToString());
                        this.card.est_actual_final_payment = this.card.payment_due / 2;
                        this.card.est_actual_deposit = this.card.payment_due/2;
                    }
                    
                }
                else
                {
                    // The deposit still expected is the planned deposit less what has been paid,
                    // floored at 0, and the final payment is payment_due less that. For example, a
                    // planned deposit of 5000, a paid 3000 and 7000 due give 2000 and 5000; a paid
                    // 6000 gives 0 and 7000.
                    double est = this.card.est_actual_deposit;
                    double ftp = this.card.est_actual_final_payment;
                    double esd = est;
                    esd -= this.card.deposit;
                    if (esd < 0) esd = 0;
                    ftp = this.card.payment_due - esd;
                    this.tbFinalPayment.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(ftp.ToString());
                    this.tbStartDeposit.Text = AllafenCache.getCache().AllafenWrapper.returnPriceInRands(esd.ToString());
                    
                }
                // The box text, as formatted by returnPriceInRands, is parsed back. Text that
                // double.TryParse cannot read becomes 0 on the card.
                double fp = 0;
                double.TryParse(this.tbFinalPayment.Text, out fp);
                double sd = 0;
                double.TryParse(this.tbStartDeposit.Text, out sd);
                // A split can go negative. With 1000 due and a planned deposit of 5000, none of it
                // paid, the final payment is -4000, so the message shows and the method returns
                // without saving.
                if (fp > -1 && sd > -1)
                {
                    this.card.est_completion_final_payment = fp;
                    this.card.est_start_deposit = sd;
                }
                else
                {
                    MessageBox.Show("Please eneter a numeric for deposit and/or final payment");
                    return;
                }
                // The card takes the box dates as they are. An open picker fills only a date that
                // is still empty, unlike Save, where an open picker overrides the box.
                this.card.est_start_date = this.tbEstStartDate.Text;
                this.card.est_completion_date = this.tbEstCompleteDate.Text;
                if (this.card.est_completion_date == "" && this.dateTimePicker3.Visible)
                {

                    this.card.est_completion_date = this.dateTimePicker3.Value.ToString("yyyy-MM-dd");
                }
                if (this.card.est_start_date == "" && this.dateTimePicker1.Visible)
                {

                    this.card.est_start_date = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");
                }
                this.card.cash_flow_comments = this.tbComments.Text;
                // Saves on every call, including calls caused only by selecting a row.
                AllafenCache.getCache().connect.save(card);
            }
        }
        /// <summary>
        /// Loads the cards with money due whose start or completion date is the picked day. It sums
        /// what falls due that day into tbTotal and tbDaily and hands the list to the grid.
        /// </summary>
        private void setSelectedDate()
        {
            string sdt = this.dtpDate.Value.ToString("yyyy-MM-dd");
            ArrayList jcs = AllafenCache.getCache().connect.retrieveAll(new Jobcard(),"WHERE est_completion_date = '" + sdt + "' AND deleted = 'no' and payment_due > 0 or est_start_date = '" + sdt + "' AND deleted = 'no' and payment_due > 0");
            double total = 0;
            foreach (Jobcard crd in jcs)
            {
                // A card adds its final payment when it completes on the day and its deposit when
                // it starts on the day, so a card with both dates on the day adds both. For
                // example, 4000 and 6000 add 10000.
                if (crd.est_completion_date == sdt) total += crd.est_completion_final_payment;
                if (crd.est_start_date == sdt) total += crd.est_start_deposit;
            }
            this.tbTotal.Text = total.ToString();
            this.tbDaily.Text = total.ToString();
            this.seltezaGrid1.setObjects(jcs);
        }

        /// <summary>
        /// Drops the current card and empties the edit boxes, so that a Save or numeric entry after
        /// a reload cannot write into a card that is no longer listed. Both pickers return to today
        /// and hide.
        /// </summary>
        private void reset()
        {
            this.card = null;
            this.tbComments.Text = "";
            this.tbEstCompleteDate.Text = "";
            this.tbEstStartDate.Text = "";
            this.tbFinalPayment.Text = "0";
            this.tbStartDeposit.Text = "0";
            this.dateTimePicker1.Value = DateTime.Today;
            this.dateTimePicker1.Visible = false;
            this.dateTimePicker3.Value = DateTime.Today;
            this.dateTimePicker3.Visible = false;
            
        }

        private void seltezaGrid1_SelectionChanged()
        {
            // getSelectedObject can return null, for example when no row is selected. Then the
            // previous card and the boxes stay as they were.
            Jobcard job = (Jobcard)this.seltezaGrid1.getSelectedObject();
            if (job != null)
            {
                this.lblOrderSelected.Text = AllafenCache.getCache().AllafenWrapper.glob.region  + job.id.ToString();
                this.card = job;
                // Making the row current also saves it, since setJobcard ends with a save.
                this.setJobcard();
            }
        }
        /// <summary>
        /// On Enter, looks up a non-deleted card by number, moves the view to the day it completes,
        /// and selects its row.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The reset comes first, so even text with no matching card leaves no card
                // selected.
                this.reset();
                int id = 0;
                // Non-numeric text leaves id at 0, and nothing more happens.
                int.TryParse(this.textBox1.Text, out id);
                if (id > 0)
                {
                    this.notallocated = false;
                    ArrayList jcs = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + id + " AND deleted = 'no'");
                    Jobcard fcrd = null;
                    foreach (Jobcard crd in jcs)
                    {
                        try
                        {
                            // Moving dtpDate to the completion date raises dtpDate_ValueChanged,
                            // which loads that day's cards into the grid so the row can be found.
                            // If the value does not change, no event fires and the grid keeps its
                            // rows.
                            this.dtpDate.Value = Convert.ToDateTime(crd.est_completion_date);
                        }
                        catch
                        {
                            // A completion date that Convert.ToDateTime cannot read, such as an
                            // empty string, lands here, and the general list is shown instead.
                            this.showallNotAllocated();
                        }
                        fcrd = crd;
                    }
                    DataView dv = this.seltezaGrid1.getDataView();
                    // Clears every selection before marking the found row.
                    for (int j = 0; j < dv.Count; j++)
                    {
                        this.seltezaGrid1.UnSelect(j);
                    }
                    if (fcrd != null)
                    {
                        // Searches the rows now loaded for the same id. It selects the first
                        // match, makes it the current card, runs setJobcard (which saves) and
                        // stops. If no row matches, nothing stays selected.
                        for (int j = 0; j < dv.Count; j++)
                        {
                            Jobcard job = (Jobcard)this.seltezaGrid1.getObjectFromRow(j);
                            if (job.id.Equals(fcrd.id))
                            {
                                this.seltezaGrid1.Select(j);
                                this.lblOrderSelected.Text = AllafenCache.getCache().AllafenWrapper.glob.region  + job.id.ToString();
                                this.card = job;
                                this.setJobcard();
                                return;
                            }
                        }
                    }
                }
            }
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Computes, for the week containing dtpDate, the planned deposits and final payments that
        /// fall inside it into tbGeneral, and the payment_due of every cached order into
        /// tbGrandTotal. It also stores the week's Monday in firstdayOfWeek for the reports.
        /// </summary>
        public void getalldataforweek()
        {
            // diff counts Monday as 0. On a Saturday it is 5, so start is five days back and end
            // is the next day, Sunday.
            int diff = ((int)this.dtpDate.Value.DayOfWeek + 6) % 7;
            DateTime start = this.dtpDate.Value.AddDays(-diff);
            DateTime end = this.dtpDate.Value.AddDays(6 - diff);
            this.firstdayOfWeek = start;
            // These queries and the loop below take dates from start up to and including end.
            string sql = "WHERE est_completion_date >= '" + start.ToString("yyyy-MM-dd") + "' AND est_completion_date <='" + end.ToString("yyyy-MM-dd") + "' AND deleted = 'no' ORDER by est_completion_date DESC";
            ArrayList jcs = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), sql);
            sql = "WHERE est_start_date >= '" + start.ToString("yyyy-MM-dd") + "' AND est_start_date <='" + end.ToString("yyyy-MM-dd") + "' AND deleted = 'no' ORDER by est_start_date DESC";
            ArrayList startJcs = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), sql);
            // The start-date matches are appended to the completion-date matches. Neither query
            // filters on payment_due.
            foreach (Jobcard c in startJcs)
            {
                jcs.Add(c);
            }
            double deposits = 0;
            double finalPayments = 0;
            this.weekJobcards = jcs;
            ArrayList done = new ArrayList();
            // done holds ids already counted. A card found by both queries is counted once, and on
            // that single pass its deposit and its final payment are each added when their own
            // date lies in the week.
            foreach (Jobcard card in jcs)
            {
                bool add = true;
                foreach (Object o in done)
                {
                    if ((int)o == card.id)
                    {
                        add = false;
                        break;
                    }
                }
                if (add)
                {
                    try
                    {
                        // For example, a deposit of 3000 on Tuesday and a final payment of 5000 on
                        // Thursday of the same week put 8000 in tbGeneral.
                        if (card.est_start_date != "" && Convert.ToDateTime(card.est_start_date) >= start && Convert.ToDateTime(card.est_start_date) <= end)
                        {
                            deposits += card.est_start_deposit;
                        }
                        // An empty completion date makes Convert.ToDateTime throw here, after the
                        // deposit was already added. The deposit stays counted, and the card is
                        // still marked done below.
                        if (Convert.ToDateTime(card.est_completion_date) >= start && Convert.ToDateTime(card.est_completion_date) <= end)
                        {
                            finalPayments += card.est_completion_final_payment;
                        }
                    }
                    catch { }
                    done.Add(card.id);
                }
            }
            this.tbGeneral.Text = (deposits + finalPayments).ToString();
            double gt = 0;
            // The grand total runs over every OrderWrapper in the shared wrapper's Orders,
            // whatever its dates.
            foreach(OrderWrapper ow in AllafenCache.getCache().AllafenWrapper.Orders.Values){
                gt += ow.order.payment_due;
            }
            this.tbGrandTotal.Text = gt.ToString();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // checkBox1 decides the report: unchecked gives a sheet per weekday plus General,
            // checked gives one sheet.
            if (!this.checkBox1.Checked)
            {
                createReport();
            }
            else
            {
                this.createReport2();
            }
            
        }

        #region PRINTING as excel file
        /// <summary>
        /// Builds a workbook with one sheet per day and a General sheet, then hands Excel to the
        /// user.
        /// </summary>
        public void createReport()
        {
            // Starts a new Excel instance through COM interop. The workbook stays open in it for
            // the user; nothing is saved to disk here.
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook oWB = (Microsoft.Office.Interop.Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;
            Microsoft.Office.Interop.Excel.Window xlWindow = oXL.ActiveWindow;

            // Splits after row 7 and freezes, which keeps the heading block and the column titles
            // on screen while scrolling.
            xlWindow.SplitRow = 7;
            // The starting sheet, later named General, is dated with the week's Monday kept in
            // firstdayOfWeek.
            this.printHeading = this.firstdayOfWeek;
            xlWindow.FreezePanes = true;
            int row = 1;
            
            // With 1 passed in, printHeadings writes the title on row 2, the company line on row 3
            // and the date on row 4, puts the column titles on row 7 and returns 7.
            row = this.printHeadings(oSheet, 1);
            // printBody reassigns only its own copy of the sheet variable, so oSheet here still
            // refers to the General sheet. The formatting below applies there, using the last row
            // printBody returns.
            row = this.printBody(oSheet, row, oXL, oWB);
            oSheet.get_Range(oSheet.Cells[1, 8], oSheet.Cells[row, 8]).EntireColumn.ColumnWidth = 60;
            oSheet.get_Range(oSheet.Cells[1, 2], oSheet.Cells[row, 2]).EntireColumn.ColumnWidth = 20;
            oSheet.get_Range(oSheet.Cells[1, 7], oSheet.Cells[row, 7]).WrapText = true;
            oSheet.get_Range(oSheet.Cells[1, 2], oSheet.Cells[row, 2]).WrapText = true;
            // With UserControl true, Excel stays open under the user's control instead of closing
            // with the program's reference.
            oXL.UserControl = true;
            try
            {
                // Any failure in this block is swallowed, so a missing resource or logo file only
                // leaves the sheet without a picture.
                new Bitmap(Allafen.Properties.Resources.allafen_logo);
                // The picture is embedded rather than linked (LinkToFile false, SaveWithDocument
                // true). It is placed 5 points from the top-left corner at 180 by 60 points, over
                // the heading block.
                if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg")) oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
           
            }
            catch { 
            }

            // AutoFit runs after the fixed widths above and sets the final widths of the first 100
            // columns from their contents.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            
            
            // Excel becomes visible only once the workbook is complete.
            oXL.Visible = true;
        }
        /// <summary>
        /// Writes the heading block and the eight column titles on a sheet and returns the row of
        /// the titles. Starting from 1, the titles land on row 7, the row createReport freezes.
        /// </summary>
        private int printHeadings(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {   
            row ++;
            // Page setup failures are ignored, so the headings are written even when Excel cannot
            // apply the print settings.
            try
            {
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
                // Zoom has to be false for FitToPagesWide and FitToPagesTall to take effect: one
                // page wide and at most ten pages tall.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception)
            {
            }

            int i = 1;

            // Columns E to H are merged on each heading row so the title text can run across them.
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oSheet.Cells[row, 5] = "Cash Flow";
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 5] = "SAMPLE COMPANY";
            row ++;
            oSheet.Cells[row, 5] = "Date: " + this.printHeading.ToString("yyyy-MM-dd");
            row++;
            // Draws one thin box around rows 1 through 5, columns A to H, and makes that block
            // bold.
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            row++;
            row++;
            int j = i;
			// j keeps the first column, 1, as the left edge of the title row.
			Microsoft.Office.Interop.Excel.Range headerRange = oSheet.get_Range(oSheet.Cells[row, j], oSheet.Cells[row, 8]);
            headerRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
			headerRange.Font.Bold = true;
            headerRange.Select();
            headerRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            headerRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                oSheet.Cells[row, i++] = "ORDER#";
                // The trailing spaces make CLIENT, COMMENTS and BUILDER wider when the columns are
                // autofitted.
                oSheet.Cells[row, i++] = "CLIENT                                                                               ";
                oSheet.Cells[row, i++] = "CONTRACT AMOUNT";
				oSheet.Cells[row, i++] = "AMOUNT";
            	oSheet.Cells[row, i++] = "DEPOSIT DATE";
            	oSheet.Cells[row, i++] = "COMPLETION DATE";
                oSheet.Cells[row, i++] = "COMMENTS                                                                             ";
                oSheet.Cells[row, i++] = "BUILDER                                       ";

                // After eight writes i is 9; stepping back gives 8, the last title column.
                i--;
                oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();
            if (i == 0) i = 1;
            // The medium bottom border runs under columns A to H of the title row.
            Microsoft.Office.Interop.Excel.Range headerRow = oSheet.get_Range(oSheet.Cells[row, j], oSheet.Cells[row, i]);
            headerRow.Font.Bold = true;
            headerRow.Font.Bold = true;
            headerRow.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            headerRow.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            return row;
        }
        /// <summary>
        /// Builds the single-sheet report: headings from printHeadings2, the seven days and the
        /// general list from printBody2, then the same sizing and logo steps as createReport.
        /// </summary>
        public void createReport2()
        {
            Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel._Workbook oWB = (Microsoft.Office.Interop.Excel._Workbook)(oXL.Workbooks.Add(Missing.Value));
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.ActiveSheet;
            Microsoft.Office.Interop.Excel.Window xlWindow = oXL.ActiveWindow;

            xlWindow.SplitRow = 7;
            // The heading date is the Monday stored before this call, because printBody2 updates
            // firstdayOfWeek only after the headings are written.
            this.printHeading = this.firstdayOfWeek;
            xlWindow.FreezePanes = true;
            int row = 1;

            row = this.printHeadings2(oSheet, row);
            row = this.printBody2(oSheet, row, oXL, oWB);
            oSheet.get_Range(oSheet.Cells[1, 8], oSheet.Cells[row, 8]).EntireColumn.ColumnWidth = 60;
            oSheet.get_Range(oSheet.Cells[1, 2], oSheet.Cells[row, 2]).EntireColumn.ColumnWidth = 20;
            oSheet.get_Range(oSheet.Cells[1, 7], oSheet.Cells[row, 7]).WrapText = true;
            oSheet.get_Range(oSheet.Cells[1, 2], oSheet.Cells[row, 2]).WrapText = true;
            oXL.UserControl = true;
            try
            {
                new Bitmap(Allafen.Properties.Resources.allafen_logo);
                if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg")) oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
            }
            catch
            {
            }

            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Protects the finished sheet with a fixed password, so its cells cannot be edited in
            // Excel without it. The drawing-object and scenario settings keep the sheet's current
            // values, and contents and user-interface-only protection are turned on.
            oSheet.Protect("SHEET_PROTECTION_PASSWORD", oSheet.ProtectDrawingObjects, true, oSheet.ProtectScenarios, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            oXL.Visible = true;
        }
        /// <summary>
        /// Same heading block as printHeadings, but columns 5 and 6 are titled PAYMENT TYPE and
        /// PAYMENT DATE to match the rows printBody2 writes. It returns 7 when called with 1.
        /// </summary>
        private int printHeadings2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row)
        {
            row++;
            try
            {
                oSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
                oSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.FitToPagesTall = 10;
            }
            catch (Exception)
            {
            }

            int i = 1;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oSheet.Cells[row, 5] = "Cash Flow";
            row++;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 8]).Font.Italic = true;
            oSheet.Cells[row, 5] = "SAMPLE COMPANY";
            row++;
            oSheet.Cells[row, 5] = "Date: " + this.printHeading.ToString("yyyy-MM-dd");
            row++;
            Microsoft.Office.Interop.Excel.Range range = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 8]);
            range.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            range.Font.Bold = true;
            row++;
            row++;
            int j = i;
            Microsoft.Office.Interop.Excel.Range headerRange = oSheet.get_Range(oSheet.Cells[row, j], oSheet.Cells[row, 8]);
            headerRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headerRange.Font.Bold = true;
            headerRange.Select();
            headerRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            headerRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

            oSheet.Cells[row, i++] = "ORDER#";
            oSheet.Cells[row, i++] = "CLIENT                                                                               ";
            oSheet.Cells[row, i++] = "CONTRACT AMOUNT";
            oSheet.Cells[row, i++] = "AMOUNT";
            oSheet.Cells[row, i++] = "PAYMENT TYPE";
            oSheet.Cells[row, i++] = "PAYMENT DATE";
            oSheet.Cells[row, i++] = "COMMENTS                                                                             ";
            oSheet.Cells[row, i++] = "BUILDER                                       ";

            i--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();
            if (i == 0) i = 1;
            Microsoft.Office.Interop.Excel.Range headerRow = oSheet.get_Range(oSheet.Cells[row, j], oSheet.Cells[row, i]);
            headerRow.Font.Bold = true;
            headerRow.Font.Bold = true;
            headerRow.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            headerRow.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;

            return row;
        }
        /// <summary>
        /// Fills the seven day sheets from orders whose completion date is in the picked week, then
        /// lists the general orders on the original sheet.
        /// </summary>
        private int printBody(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row, Microsoft.Office.Interop.Excel.Application oXL, Microsoft.Office.Interop.Excel._Workbook oWB)
        {
            row++;


            // Day sheets use the week around dtpDate. Only cards with money due whose completion
            // date lies in it are fetched, so a card starting this week but completing later
            // appears on no day sheet.
            int diff = ((int)this.dtpDate.Value.DayOfWeek + 6) % 7;
            DateTime start = this.dtpDate.Value.AddDays(-diff);
            DateTime end = this.dtpDate.Value.AddDays(6 - diff);

            string sql = "WHERE est_completion_date >= '" + start.ToString("yyyy-MM-dd") + "' AND est_completion_date <='" + end.ToString("yyyy-MM-dd") + "' AND deleted = 'no' and payment_due > 0 ORDER by est_completion_date DESC";
            ArrayList jcs = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), sql);
            // New sheets are inserted into this collection, and later lookups reach them by
            // position through oWB.Sheets.
            Microsoft.Office.Interop.Excel.Sheets sheets = oWB.Sheets;
            // Written even when no order completes in the week: each day then totals R0, and the
            // General sheet still gets its list and total.
            {
                // f is Monday. Each day sheet is dated f plus its offset, from 0 for Monday to 6
                // for Sunday.
                DateTime f = this.firstdayOfWeek;
                oSheet.Name = "General";
                int sundayRow = 1;
                int mondayRow = 1;
                int tuesdayRow = 1;
                int wednesdayRow = 1;
                int thursdayRow = 1;
                int saturdayRow = 1;
                int fridayRow = 1;
                for (int i = 0; i < 7; i++)
                {
                    // Each sheet is inserted before the current first one. The loop creates Sunday
                    // first and Monday last, so the order ends as Monday to Sunday at positions 1
                    // to 7, with General pushed to position 8.
                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)sheets.Add(sheets[1], Type.Missing, Type.Missing, Type.Missing);
                    if (i == 0)
                    {
                        this.printHeading = f.AddDays(6);
                        // Every day sheet gets the same heading layout, so each day's row counter
                        // starts at 7, the title row.
                        sundayRow = this.printHeadings(oSheet, 1);
                        oSheet.Name = "Sunday";
                        try
                        {
                            new Bitmap(Allafen.Properties.Resources.allafen_logo);                            
                            if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg")) oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                        }
                        catch { 
                        }
                    }
                    if (i == 1)
                    {
                        this.printHeading = f.AddDays(5);
                        saturdayRow = this.printHeadings(oSheet, 1);
                        oSheet.Name = "Saturday";
                        try
                        {
                            new Bitmap(Allafen.Properties.Resources.allafen_logo);
                            if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg")) oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                        }
                        catch { 
                        }
                    }
                    if (i == 2)
                    {
                        this.printHeading = f.AddDays(4);
                        fridayRow = this.printHeadings(oSheet, 1);
                        oSheet.Name = "Friday";
                        try
                        {
                            new Bitmap(Allafen.Properties.Resources.allafen_logo);
                            if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg")) oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                        }
                        catch { 
                        }
                    }
                    if (i == 3)
                    {
                        this.printHeading = f.AddDays(3);
                        thursdayRow = this.printHeadings(oSheet, 1);
                        oSheet.Name = "Thursday";
                        try
                        {
                            new Bitmap(Allafen.Properties.Resources.allafen_logo);
                            if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg")) oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);

                        }
                        catch { 
                        }
                    }
                    if (i == 4)
                    {
                        this.printHeading = f.AddDays(2);
                        wednesdayRow = this.printHeadings(oSheet, 1);
                        oSheet.Name = "Wednesday";
                        try
                        {
                            new Bitmap(Allafen.Properties.Resources.allafen_logo);
                            if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg")) oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);

                        }
                        catch { 
                        }
                    }
                    if (i == 5)
                    {
                        this.printHeading = f.AddDays(1);
                        tuesdayRow = this.printHeadings(oSheet, 1);
                        oSheet.Name = "Tuesday";
                        try
                        {
                            new Bitmap(Allafen.Properties.Resources.allafen_logo);
                            if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg")) oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                        }
                        catch { 
                        }
                    }
                    if (i == 6)
                    {
                        this.printHeading = f;
                        mondayRow = this.printHeadings(oSheet, 1);
                        oSheet.Name = "Monday";
                        try
                        {
                            new Bitmap(Allafen.Properties.Resources.allafen_logo);
                            if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg")) oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg", Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                        }
                        catch { 
                        }
                    }

                }
                double full_monday = 0;
                double full_tuesday = 0;
                double full_wednesday = 0;
                double full_thursday = 0;
                double full_saturday = 0;
                double full_sunday = 0;
                double full_friday = 0;
                // Each day's first card goes on row 8, just under the titles.
                mondayRow++;
                tuesdayRow++;
                wednesdayRow++;
                thursdayRow++;
                saturdayRow++;
                sundayRow++;
                fridayRow++;
                // Ids of cards already written, so a card listed twice is printed once.
                ArrayList others = new ArrayList();

                foreach (Jobcard card in jcs)
                {
                    // The split is recomputed for printing only and is not saved. The remaining
                    // deposit is the planned deposit less the paid deposit. For example, 5000
                    // planned, 2000 paid and 9000 due print a deposit of 3000 and a final payment
                    // of 6000. When less than nothing remains, the deposit is 0 and the whole
                    // payment_due is final.
                    if (card.est_actual_deposit - card.deposit < 0)
                    {
                        card.est_start_deposit = 0;
                        card.est_completion_final_payment = card.payment_due;
                    }
                    else
                    {
                        card.est_start_deposit = (card.est_actual_deposit) - card.deposit;
                        card.est_completion_final_payment = card.payment_due - card.est_start_deposit;
                    }
                    bool add = true;
                    foreach (Object o in others)
                    {
                        if ((int)o == card.id)
                        {
                            add = false;
                            break;
                        }
                    }
                    if (add)
                    {
                        //Completion date
                        try
                        {

                            // The completion date is parsed and its weekday name chosen. This
                            // block and the start-date block below have their own try, so an
                            // unreadable completion date does not stop the deposit row.
                            if (Convert.ToDateTime(card.est_completion_date).DayOfWeek.ToString() == "Monday")
                            {
                                // A row is written only for a positive final payment.
                                if (card.est_completion_final_payment > 0)
                                {
                                    row = mondayRow;
                                    // Position 1 is Monday after the insert order set up above.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[1];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    // When both dates are the same day, the row shows deposit plus
                                    // final payment instead of the final payment alone.
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_completion_final_payment.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    // columnOrder already points at the cell about to be written,
                                    // so the colour goes on the date cell before its value. The
                                    // completion date is always light blue; the start date is too
                                    // only when it is the same day.
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                            		oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    // Wraps the whole builder column, where several names may be
                                    // joined.
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    // The day total follows the same rule as the amount cell,
                                    // adding the sum when both dates coincide.
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_monday += (card.est_completion_final_payment);
                                    }
                                    else
                                    {
                                        full_monday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    // Borders and left alignment cover columns A through the last
                                    // one written, H.
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    // Moves Monday's next free row down for the next card due on
                                    // Monday.
                                    mondayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_completion_date).DayOfWeek.ToString() == "Tuesday")
                            {
                                if (card.est_completion_final_payment > 0)
                                {
                                    row = tuesdayRow;
                                    // Position 2 is Tuesday. The row layout and total rule are the
                                    // same as in the Monday branch.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[2];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_completion_final_payment.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                            		oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_tuesday += (card.est_completion_final_payment);
                                    }
                                    else
                                    {
                                        full_tuesday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    tuesdayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_completion_date).DayOfWeek.ToString() == "Wednesday")
                            {
                                if (card.est_completion_final_payment > 0)
                                {

                                    row = wednesdayRow;
                                    // Position 3 is Wednesday, laid out like the Monday branch.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[3];
                                    int columnOrder = 1;
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_completion_final_payment.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_wednesday += (card.est_completion_final_payment);
                                    }
                                    else
                                    {
                                        full_wednesday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    wednesdayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_completion_date).DayOfWeek.ToString() == "Thursday")
                            {

                                if (card.est_completion_final_payment > 0)
                                {
                                    row = thursdayRow;
                                    // Position 4 is Thursday, laid out like the Monday branch.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[4];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_completion_final_payment.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_thursday += (card.est_completion_final_payment);
                                    }
                                    else
                                    {
                                        full_thursday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    thursdayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_completion_date).DayOfWeek.ToString() == "Friday")
                            {

                                if (card.est_completion_final_payment > 0)
                                {
                                    row = fridayRow;
                                    // Position 5 is Friday, laid out like the Monday branch.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[5];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_completion_final_payment.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_friday += (card.est_completion_final_payment);
                                    }
                                    else
                                    {
                                        full_friday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    fridayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_completion_date).DayOfWeek.ToString() == "Saturday")
                            {

                                if (card.est_completion_final_payment > 0)
                                {
                                    row = saturdayRow;
                                    // Position 6 is Saturday, laid out like the Monday branch.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[6];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_completion_final_payment.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_saturday += (card.est_completion_final_payment);
                                    }
                                    else
                                    {
                                        full_saturday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    saturdayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_completion_date).DayOfWeek.ToString() == "Sunday")
                            {

                                if (card.est_completion_final_payment > 0)
                                {
                                    row = sundayRow;
                                    // Position 7 is Sunday, the first sheet created and now the
                                    // last day sheet.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[7];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_completion_final_payment.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_sunday += (card.est_completion_final_payment);
                                    }
                                    else
                                    {
                                        full_sunday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    sundayRow++;
                                }
                            }
                        }
                        catch
                        {
                        }
                        //Start date
                        try
                        {

                            // The deposit row goes on the sheet of the start date's weekday. A
                            // card with different dates therefore shows its deposit on one day
                            // sheet and its final payment on another.
                            if (Convert.ToDateTime(card.est_start_date).DayOfWeek.ToString() == "Monday")
                            {
                                // A row is written only for a positive remaining deposit, so a
                                // card with its deposit fully paid gets no deposit row.
                                if (card.est_start_deposit > 0)
                                {
                                    row = mondayRow;
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[1];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_start_deposit.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    // On deposit rows the start date is always light blue, and the
                                    // completion date only when it is the same day.
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        // A deposit row adds the deposit to the day total, or the
                                        // sum when both dates coincide.
                                        full_monday += (card.est_start_deposit);
                                    }
                                    else
                                    {
                                        full_monday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    mondayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_start_date).DayOfWeek.ToString() == "Tuesday")
                            {
                                if (card.est_start_deposit > 0)
                                {
                                    row = tuesdayRow;
                                    // Position 2, Tuesday, with the same deposit row layout as the
                                    // Monday branch.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[2];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_start_deposit.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                            		oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_tuesday += (card.est_start_deposit);
                                    }
                                    else
                                    {
                                        full_tuesday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    tuesdayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_start_date).DayOfWeek.ToString() == "Wednesday")
                            {

                                if (card.est_start_deposit > 0)
                                {
                                    row = wednesdayRow;
                                    // Position 3, Wednesday, with the same deposit row layout.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[3];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_start_deposit.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = "" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_wednesday += (card.est_start_deposit);
                                    }
                                    else
                                    {
                                        full_wednesday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    wednesdayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_start_date).DayOfWeek.ToString() == "Thursday")
                            {

                                if (card.est_start_deposit > 0)
                                {
                                    row = thursdayRow;
                                    // Position 4, Thursday, with the same deposit row layout.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[4];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_start_deposit.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_thursday += (card.est_start_deposit);
                                    }
                                    else
                                    {
                                        full_thursday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    thursdayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_start_date).DayOfWeek.ToString() == "Friday")
                            {

                                if (card.est_start_deposit > 0)
                                {
                                    row = fridayRow;
                                    // Position 5, Friday, with the same deposit row layout.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[5];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_start_deposit.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_friday += (card.est_start_deposit);
                                    }
                                    else
                                    {
                                        full_friday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    fridayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_start_date).DayOfWeek.ToString() == "Saturday")
                            {

                                if (card.est_start_deposit > 0)
                                {
                                    row = saturdayRow;
                                    // Position 6, Saturday, with the same deposit row layout.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[6];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_start_deposit.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_saturday += (card.est_start_deposit);
                                    }
                                    else
                                    {
                                        full_saturday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    saturdayRow++;
                                }
                            }
                            else if (Convert.ToDateTime(card.est_start_date).DayOfWeek.ToString() == "Sunday")
                            {

                                if (card.est_start_deposit > 0)
                                {
                                    row = sundayRow;
                                    // Position 7, Sunday, with the same deposit row layout.
                                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[7];
                                    int columnOrder = 1;
                                    
                                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                            		oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + card.est_start_deposit.ToString();
                                    }
                                    else
                                    {
                                        oSheet.Cells[row, columnOrder++] = @"" + (card.est_completion_final_payment + card.est_start_deposit).ToString();
                                    }
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    oSheet.Cells[row, columnOrder++] = card.est_start_date;
                                    if (card.est_completion_date == card.est_start_date)
                                    {
                                        oSheet.get_Range(oSheet.Cells[row, columnOrder], oSheet.Cells[row, columnOrder]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                                    }
                                    oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;

                                    if (card.est_completion_date != card.est_start_date)
                                    {
                                        full_sunday += (card.est_start_deposit);
                                    }
                                    else
                                    {
                                        full_sunday += (card.est_start_deposit + card.est_completion_final_payment);
                                    }
                                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;

                                    sundayRow++;
                                }
                            }

                        }
                        catch
                        {

                        }
                    }
                    // The id is recorded after both blocks, whether or not a row was written, so a
                    // later copy of it is skipped.
                    others.Add(card.id);

                }
                // Leaves one blank row under each day's cards. For example, Monday cards on rows 8
                // and 9 put Monday's total on row 11.
                mondayRow++;
                tuesdayRow++;
                wednesdayRow++;
                thursdayRow++;
                saturdayRow++;
                sundayRow++;
                fridayRow++;

                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[1];
                // The total is the double's default text after "TOTAL: R", e.g. 10000 gives
                // "TOTAL: R10000".
                oSheet.Cells[mondayRow, 1] = "TOTAL: R" + full_monday;
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[2];
                oSheet.Cells[tuesdayRow, 1] = "TOTAL: R" + full_tuesday;
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[3];
                oSheet.Cells[wednesdayRow, 1] = "TOTAL: R" + full_wednesday;
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[4];
                oSheet.Cells[thursdayRow, 1] = "TOTAL: R" + full_thursday;
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[5];
                oSheet.Cells[fridayRow, 1] = "TOTAL: R" + full_friday;
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[6];
                oSheet.Cells[saturdayRow, 1] = "TOTAL: R" + full_saturday;
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[7];
                oSheet.Cells[sundayRow, 1] = "TOTAL: R" + full_sunday;
                // Position 8 is the starting sheet, renamed General above.
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[8];

                double grand_total = 0;
                
                
                double total_payment_due = 0;
                // General rows start on row 8, under the title row 7.
                row = 8;
                // The general list uses the week around today, as the General button does, while
                // the day sheets use dtpDate's week. Its conditions are those of
                // showallNotAllocated.
                int todayDiff = ((int)DateTime.Today.DayOfWeek + 6) % 7;
                DateTime weekStart = DateTime.Today.AddDays(-todayDiff);
                DateTime weekEnd = DateTime.Today.AddDays(6 - todayDiff);
                string generalSql = "WHERE est_start_date = '' AND deleted = 'no' and payment_due > 0 or est_completion_date = '' AND deleted = 'no' and payment_due > 0";
                generalSql += " or payment_due > 0 AND est_completion_date > '" + weekEnd.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
                generalSql += " or payment_due > 0 AND est_start_date > '" + weekEnd.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
                generalSql += " or payment_due > 0 AND est_completion_date <= '" + weekStart.AddDays(-1).ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
                generalSql += " or payment_due > 0 AND est_start_date <= '" + weekStart.AddDays(-1).ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
                ArrayList other_jbs = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), generalSql);
                foreach (Jobcard job in other_jbs)
                {
                    if (job.payment_due > 0)
                    {
                        int columnOrder = 1;
                        oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWB.Sheets[8];
                        oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + job.id.ToString();
                        oSheet.Cells[row, columnOrder++] = job.title + ", " + job.first_names + " " + job.surname;
                        oSheet.Cells[row, columnOrder++] = job.contract_price;
                        // General rows show each card's whole payment_due, not a split.
                        oSheet.Cells[row, columnOrder++] = @"" + job.payment_due.ToString();
                        oSheet.Cells[row, columnOrder++] = job.est_start_date;
                        oSheet.Cells[row, columnOrder++] = job.est_completion_date;
                        oSheet.Cells[row, columnOrder++] = job.cash_flow_comments;
                        oSheet.Cells[row, columnOrder++] = getBuilder(job);
                        oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;
                        
                        total_payment_due += (job.payment_due);
                        Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder-1]);
                                    
                        jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                        jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                        jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;
                        
                        row++;
                    }
                }
                // One blank row separates the last card from the grand total.
                row++;
                // The grand total comes from every cached order, not just the rows listed. It is
                // also written back to tbGrandTotal on the form.
                foreach (OrderWrapper ow in AllafenCache.getCache().AllafenWrapper.Orders.Values)
                {

                    grand_total += (ow.order.payment_due);
                }
                this.tbGrandTotal.Text = (grand_total).ToString();

                oSheet.Cells[row, 1] = "TOTAL PAYMENT DUE: R" + grand_total;


            }
            // Returns the row holding the grand total. createReport uses it as the bottom of the
            // ranges it sizes and wraps.
            return row;
        }
        /// <summary>
        /// Writes the seven days and the general list onto one sheet, under the titles returned by
        /// printHeadings2. Each day gets a grey banner, one row per card with money due, and a
        /// total row.
        /// </summary>
        private int printBody2(Microsoft.Office.Interop.Excel._Worksheet oSheet, int row, Microsoft.Office.Interop.Excel.Application oXL, Microsoft.Office.Interop.Excel._Workbook oWB)
        {
            // The first day banner goes on row 8.
            row++;
            int diff = ((int)this.dtpDate.Value.DayOfWeek + 6) % 7;
            DateTime day = this.dtpDate.Value.AddDays(-diff);
            int columnOrder = 1;
            // Stores the week's Monday for later reports. The heading of this report was already
            // dated from the earlier value.
            this.firstdayOfWeek = day;
            for (int d = 0; d < 7; d++)
            {
                // One query per day, for cards with money due that start or complete that day. A
                // card that starts Monday and completes Wednesday is listed under both days.
                string sql = "WHERE est_completion_date = '" + day.ToString("yyyy-MM-dd") + "' AND deleted = 'no' and payment_due > 0 or est_start_date = '" + day.ToString("yyyy-MM-dd") + "' AND deleted = 'no' and payment_due > 0";
                ArrayList jcs = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), sql);
                double dayTotal = 0;
                int dayStartRow = row;
                Microsoft.Office.Interop.Excel.Range dayRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 8]);
                dayRange.Font.Bold = true;
                dayRange.MergeCells = true;
                dayRange.Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                // The banner reads the weekday name and the date, merged across A to H.
                oSheet.Cells[row, 1] = day.DayOfWeek + " " + day.ToString("yyyy-MM-dd");
                row++;
                foreach (Jobcard card in jcs)
                {
                    columnOrder = 1;
                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + card.id.ToString();
                    oSheet.Cells[row, columnOrder++] = card.title + ", " + card.first_names + " " + card.surname;
                    oSheet.Cells[row, columnOrder++] = card.contract_price;
                    // The three cases are tested in order. Completing today with a different start
                    // date gives COMPLETE and the final payment; completing today and starting
                    // today gives BOTH and the sum; only starting today gives DEPOSIT and the
                    // deposit.
                    if (card.est_completion_date == day.ToString("yyyy-MM-dd") && card.est_start_date != card.est_completion_date)
                    {
                        // Unlike printBody, the amounts are the planned values stored on the card,
                        // not recomputed from the paid deposit.
                        oSheet.Cells[row, columnOrder++] = card.est_completion_final_payment.ToString();
                        oSheet.Cells[row, columnOrder++] = "COMPLETE";
                        oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                        dayTotal += card.est_completion_final_payment;
                    }
                    else if (card.est_completion_date == day.ToString("yyyy-MM-dd") && card.est_start_date == card.est_completion_date)
                    {
                        oSheet.Cells[row, columnOrder++] = (card.est_completion_final_payment + card.est_start_deposit).ToString();
                        oSheet.Cells[row, columnOrder++] = "BOTH";
                        oSheet.Cells[row, columnOrder++] = card.est_completion_date;
                        dayTotal += card.est_completion_final_payment + card.est_start_deposit;
                    }
                    else if (card.est_start_date == day.ToString("yyyy-MM-dd"))
                    {
                        oSheet.Cells[row, columnOrder++] = card.est_start_deposit.ToString();
                        oSheet.Cells[row, columnOrder++] = "DEPOSIT";
                        oSheet.Cells[row, columnOrder++] = card.est_start_date;
                        dayTotal += card.est_start_deposit;
                    }
                    // Comments and builder fill columns 7 and 8 in every case.
                    oSheet.Cells[row, columnOrder++] = card.cash_flow_comments;
                    oSheet.Cells[row, columnOrder++] = getBuilder(card);
                    row++;
                }
                // The border range runs from the banner to the row about to hold the day total,
                // across A to H.
                Microsoft.Office.Interop.Excel.Range dayRows = oSheet.get_Range(oSheet.Cells[dayStartRow, 1], oSheet.Cells[row, 8]);
                dayRows.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                dayRows.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                dayRows.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;
                // The day total reads, for example, "TOTAL FOR Tuesday R8000".
                oSheet.Cells[row, 1] = "TOTAL FOR " + day.DayOfWeek + " R" + dayTotal;
                Microsoft.Office.Interop.Excel.Range totalRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 8]);
                totalRange.Font.Bold = true;
                totalRange.MergeCells = true;
                // One blank row separates each day's block from the next banner.
                row++;
                row++;
                day = day.AddDays(1);
            }
            // The general section reuses the titles of the multi-sheet report, with DEPOSIT DATE
            // and COMPLETION DATE in columns 5 and 6.
            oSheet.Cells[row, 1] = "GENERAL";
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 1]).Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
            Microsoft.Office.Interop.Excel.Range generalRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 8]);
            generalRange.Font.Bold = true;
            generalRange.MergeCells = true;
            row++;
            Microsoft.Office.Interop.Excel.Range headerRange = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, 8]);
            headerRange.BorderAround(Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin, Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            headerRange.Font.Bold = true;
            headerRange.Select();
            headerRange.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
            headerRange.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
            headerRange.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;
            columnOrder = 1;
            oSheet.Cells[row, columnOrder++] = "ORDER#";
            oSheet.Cells[row, columnOrder++] = "CLIENT                                                                               ";
            oSheet.Cells[row, columnOrder++] = "CONTRACT AMOUNT";
            oSheet.Cells[row, columnOrder++] = "AMOUNT";
            oSheet.Cells[row, columnOrder++] = "DEPOSIT DATE";
            oSheet.Cells[row, columnOrder++] = "COMPLETION DATE";
            oSheet.Cells[row, columnOrder++] = "COMMENTS";
            oSheet.Cells[row, columnOrder++] = "BUILDER                                       ";
            // After eight titles columnOrder is 9; stepping back gives 8, the last title column.
            columnOrder--;
            oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[1, 8]).EntireColumn.AutoFit();
            if (columnOrder == 0) columnOrder = 1;
            Microsoft.Office.Interop.Excel.Range headerRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder]);
            headerRow.Font.Bold = true;
            headerRow.Font.Bold = true;
            headerRow.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            headerRow.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            row++;

            double total_payment_due = 0;
            // As in printBody, the general list is for the week around today, not dtpDate's week.
            int todayDiff = ((int)DateTime.Today.DayOfWeek + 6) % 7;
            DateTime weekStart = DateTime.Today.AddDays(-todayDiff);
            DateTime weekEnd = DateTime.Today.AddDays(6 - todayDiff);
            string generalSql = "WHERE est_start_date = '' AND deleted = 'no' and payment_due > 0 or est_completion_date = '' AND deleted = 'no' and payment_due > 0";
            generalSql += " or payment_due > 0 AND est_completion_date > '" + weekEnd.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
            generalSql += " or payment_due > 0 AND est_start_date > '" + weekEnd.ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
            generalSql += " or payment_due > 0 AND est_completion_date <= '" + weekStart.AddDays(-1).ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
            generalSql += " or payment_due > 0 AND est_start_date <= '" + weekStart.AddDays(-1).ToString("yyyy-MM-dd") + "' AND deleted = 'no'";
            foreach (Jobcard job in AllafenCache.getCache().connect.retrieveAll(new Jobcard(), generalSql))
            {
                if (job.payment_due > 0)
                {
                    columnOrder = 1;
                    oSheet.Cells[row, columnOrder++] = AllafenCache.getCache().AllafenWrapper.glob.region + job.id.ToString();
                    oSheet.Cells[row, columnOrder++] = job.title + ", " + job.first_names + " " + job.surname;
                    oSheet.Cells[row, columnOrder++] = job.contract_price;
                    // General rows show the card's whole payment_due.
                    oSheet.Cells[row, columnOrder++] = job.payment_due.ToString();
                    oSheet.Cells[row, columnOrder++] = job.est_start_date;
                    oSheet.Cells[row, columnOrder++] = job.est_completion_date;
                    oSheet.Cells[row, columnOrder++] = job.cash_flow_comments;
                    oSheet.Cells[row, columnOrder++] = getBuilder(job);
                    oSheet.get_Range(oSheet.Cells[row, columnOrder - 1], oSheet.Cells[row, columnOrder - 1]).EntireColumn.WrapText = true;
                    total_payment_due += job.payment_due;
                    Microsoft.Office.Interop.Excel.Range jobRow = oSheet.get_Range(oSheet.Cells[row, 1], oSheet.Cells[row, columnOrder - 1]);
                    jobRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlLeft;
                    jobRow.Borders.Weight = Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
                    jobRow.Borders.LineStyle = Microsoft.Office.Interop.Excel.Constants.xlSolid;
                    row++;
                }
            }
            // One blank row before the grand total, which also comes from every cached order and
            // is written back to tbGrandTotal.
            row++;
            double grand_total = 0;
            foreach (OrderWrapper ow in AllafenCache.getCache().AllafenWrapper.Orders.Values)
            {
                grand_total += ow.order.payment_due;
            }
            this.tbGrandTotal.Text = grand_total.ToString();
            oSheet.Cells[row, 1] = "TOTAL PAYMENT DUE: R" + grand_total;
            // Returns the grand-total row, the bottom of the ranges createReport2 formats.
            return row;
        }
        #endregion
		/// <summary>
		/// Shows the deposit numeric box over the read-only text box. It is preloaded with the
		/// card's planned total deposit, est_actual_deposit, not with the remainder shown in the
		/// text box.
		/// </summary>
		private void tbStartDeposit_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			this.nud_deposit.Visible = true;
			if (this.card != null)
			{
				this.nud_deposit.Value = (decimal)this.card.est_actual_deposit;
			}
		}

		/// <summary>
		/// Shows the final-payment numeric box, preloaded with the planned final payment
		/// est_actual_final_payment.
		/// </summary>
		private void tbFinalPayment_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			this.nud_finalpayment.Visible = true;
			if (this.card != null)
			{
				this.nud_finalpayment.Value = (decimal)this.card.est_actual_final_payment;
			}
		}

		/// <summary>
		/// Enter stores the entered value as the planned deposit and makes the final payment the
		/// rest of payment_due. setJobcard then redraws and saves. For example, 8000 due with 3000
		/// entered and 1000 already paid shows 2000 and 6000.
		/// </summary>
		private void nud_deposit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (this.card != null)
				{
					this.card.est_actual_deposit = (double)this.nud_deposit.Value;
					this.card.est_actual_final_payment = this.card.payment_due - this.card.est_actual_deposit;
					this.setJobcard();
				}
				// The box hides on Enter even when no card is selected.
				this.nud_deposit.Visible = false;
			}
		}

		/// <summary>
		/// Enter commits the final payment. The deposit becomes what the final payment leaves of
		/// payment_due, e.g. 8000 due with 4000 entered gives 4000. setJobcard then redraws the
		/// boxes and saves.
		/// </summary>
		private void nud_finalpayment_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (this.card != null)
				{
					this.card.est_actual_final_payment = (double)this.nud_finalpayment.Value;
					// A final payment above payment_due makes the planned deposit negative. For
					// example, 9000 entered on 8000 due gives -1000, which setJobcard floors to 0
					// and shows a final payment of 8000.
					this.card.est_actual_deposit = this.card.payment_due - this.card.est_actual_final_payment;
					this.setJobcard();
				}
				this.nud_finalpayment.Visible = false;
			}
		}

		/// <summary>
		/// A left click closes the start picker and copies its date into the start box, the same as
		/// a value change does.
		/// </summary>
		private void dateTimePicker1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.dateTimePicker1.Visible = false;
				this.tbEstStartDate.Text = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");
			}
		}

		/// <summary>
		/// A left click closes the completion picker and writes a date into the completion box as
		/// yyyy-MM-dd.
		/// </summary>
		private void dateTimePicker3_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.dateTimePicker3.Visible = false;
				this.tbEstCompleteDate.Text = this.dateTimePicker1.Value.ToString("yyyy-MM-dd");
			}
		}
        /// <summary>
        /// Turns the card's builders field, a ';'-separated list of employee ids, into names. Each
        /// positive id found in the shared Employees table adds that employee's name; empty,
        /// non-numeric and unknown parts add nothing. Names are joined with no separator.
        /// </summary>
        private String getBuilder(Jobcard card)
        {
            String builder = "";
            if (card != null)
            {
                foreach (string s in card.builders.Split(';'))
                {
                    int id = 0;
                    int.TryParse(s, out id);
                    if (id > 0)
                    {
                        EmployeeWrapper employee = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[id];
                        if (employee != null)
                        {
                            builder += employee.employee.employee_name;
                        }
                    }
                }
            }
            return builder;
        }

        /// <summary>
        /// Disposes the designer's component container, if any, before the base form cleans up its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It attaches the date, grid-selection, key and double-click handlers,
        /// and places the hidden pickers and numeric boxes exactly over the read-only boxes they
        /// edit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashFlow));
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblDay = new System.Windows.Forms.Label();
            this.btnNotAllocated = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbComments = new System.Windows.Forms.RichTextBox();
            this.tbTotal = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbDaily = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbGeneral = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbGrandTotal = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbEstStartDate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbEstCompleteDate = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbStartDeposit = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbFinalPayment = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.seltezaGrid1 = new SELTEZA.Grid.SELTEZAGrid();
            this.lblOrderSelected = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.nud_deposit = new System.Windows.Forms.NumericUpDown();
            this.nud_finalpayment = new System.Windows.Forms.NumericUpDown();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seltezaGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_deposit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_finalpayment)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(121, 15);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(140, 21);
            this.dtpDate.TabIndex = 2;
            this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Select Date:";
            // 
            // btnPrevious
            // 
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Location = new System.Drawing.Point(84, 13);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(31, 23);
            this.btnPrevious.TabIndex = 4;
            this.btnPrevious.Text = "<";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(267, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(31, 23);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDay.Location = new System.Drawing.Point(15, 41);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(29, 13);
            this.lblDay.TabIndex = 6;
            this.lblDay.Text = "Day";
            // 
            // btnNotAllocated
            // 
            this.btnNotAllocated.BackColor = System.Drawing.Color.Tomato;
            this.btnNotAllocated.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNotAllocated.Location = new System.Drawing.Point(313, 13);
            this.btnNotAllocated.Name = "btnNotAllocated";
            this.btnNotAllocated.Size = new System.Drawing.Size(86, 23);
            this.btnNotAllocated.TabIndex = 7;
            this.btnNotAllocated.Text = "General";
            this.btnNotAllocated.UseVisualStyleBackColor = false;
            this.btnNotAllocated.Click += new System.EventHandler(this.btnNotAllocated_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 274);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Order Selected: ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 303);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Comments:";
            // 
            // tbComments
            // 
            this.tbComments.Location = new System.Drawing.Point(15, 323);
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(468, 70);
            this.tbComments.TabIndex = 10;
            this.tbComments.Text = "";
            // 
            // tbTotal
            // 
            this.tbTotal.Location = new System.Drawing.Point(562, 271);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.ReadOnly = true;
            this.tbTotal.Size = new System.Drawing.Size(124, 21);
            this.tbTotal.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panel1.Location = new System.Drawing.Point(12, 295);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(674, 2);
            this.panel1.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(521, 274);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Total:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(522, 326);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Daily:";
            // 
            // tbDaily
            // 
            this.tbDaily.Location = new System.Drawing.Point(562, 323);
            this.tbDaily.Name = "tbDaily";
            this.tbDaily.ReadOnly = true;
            this.tbDaily.Size = new System.Drawing.Size(124, 21);
            this.tbDaily.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(508, 353);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "General:";
            // 
            // tbGeneral
            // 
            this.tbGeneral.Location = new System.Drawing.Point(562, 350);
            this.tbGeneral.Name = "tbGeneral";
            this.tbGeneral.ReadOnly = true;
            this.tbGeneral.Size = new System.Drawing.Size(124, 21);
            this.tbGeneral.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(489, 380);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Grand Total:";
            // 
            // tbGrandTotal
            // 
            this.tbGrandTotal.Location = new System.Drawing.Point(562, 377);
            this.tbGrandTotal.Name = "tbGrandTotal";
            this.tbGrandTotal.ReadOnly = true;
            this.tbGrandTotal.Size = new System.Drawing.Size(124, 21);
            this.tbGrandTotal.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 411);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "EST Start date:";
            // 
            // tbEstStartDate
            // 
            this.tbEstStartDate.Location = new System.Drawing.Point(103, 408);
            this.tbEstStartDate.Name = "tbEstStartDate";
            this.tbEstStartDate.ReadOnly = true;
            this.tbEstStartDate.Size = new System.Drawing.Size(124, 21);
            this.tbEstStartDate.TabIndex = 20;
            this.tbEstStartDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbEstStartDate_MouseDoubleClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(233, 411);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "EST Completion date:";
            // 
            // tbEstCompleteDate
            // 
            this.tbEstCompleteDate.Location = new System.Drawing.Point(349, 408);
            this.tbEstCompleteDate.Name = "tbEstCompleteDate";
            this.tbEstCompleteDate.ReadOnly = true;
            this.tbEstCompleteDate.Size = new System.Drawing.Size(124, 21);
            this.tbEstCompleteDate.TabIndex = 22;
            this.tbEstCompleteDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbEstCompleteDate_MouseDoubleClick);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(23, 438);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Start Deposit:";
            // 
            // tbStartDeposit
            // 
            this.tbStartDeposit.Location = new System.Drawing.Point(103, 435);
            this.tbStartDeposit.Name = "tbStartDeposit";
            this.tbStartDeposit.ReadOnly = true;
            this.tbStartDeposit.Size = new System.Drawing.Size(124, 21);
            this.tbStartDeposit.TabIndex = 24;
            this.tbStartDeposit.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbStartDeposit_MouseDoubleClick);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(265, 438);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "Final Payment:";
            // 
            // tbFinalPayment
            // 
            this.tbFinalPayment.Location = new System.Drawing.Point(349, 435);
            this.tbFinalPayment.Name = "tbFinalPayment";
            this.tbFinalPayment.ReadOnly = true;
            this.tbFinalPayment.Size = new System.Drawing.Size(124, 21);
            this.tbFinalPayment.TabIndex = 26;
            this.tbFinalPayment.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tbFinalPayment_MouseDoubleClick);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(599, 401);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 50);
            this.btnSave.TabIndex = 28;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(611, 458);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.seltezaGrid1);
            this.panel2.Location = new System.Drawing.Point(15, 57);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(671, 208);
            this.panel2.TabIndex = 30;
            // 
            // seltezaGrid1
            // 
            this.seltezaGrid1.DataMember = "";
            this.seltezaGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seltezaGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.seltezaGrid1.Location = new System.Drawing.Point(0, 0);
            this.seltezaGrid1.Name = "seltezaGrid1";
            this.seltezaGrid1.SELTEZARowHeight = 35;
            this.seltezaGrid1.Selectable = true;
            this.seltezaGrid1.Size = new System.Drawing.Size(671, 208);
            this.seltezaGrid1.TabIndex = 0;
            this.seltezaGrid1.SelectionChanged += new SELTEZA.Grid.GridSelectionChanged(this.seltezaGrid1_SelectionChanged);
            this.seltezaGrid1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.seltezaGrid1_MouseClick);
            // 
            // lblOrderSelected
            // 
            this.lblOrderSelected.AutoSize = true;
            this.lblOrderSelected.Location = new System.Drawing.Point(100, 274);
            this.lblOrderSelected.Name = "lblOrderSelected";
            this.lblOrderSelected.Size = new System.Drawing.Size(80, 13);
            this.lblOrderSelected.TabIndex = 31;
            this.lblOrderSelected.Text = "Select an order";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(103, 408);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(114, 21);
            this.dateTimePicker1.TabIndex = 32;
            this.dateTimePicker1.Visible = false;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new System.Drawing.Point(349, 408);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(114, 21);
            this.dateTimePicker3.TabIndex = 34;
            this.dateTimePicker3.Visible = false;
            this.dateTimePicker3.ValueChanged += new System.EventHandler(this.dateTimePicker3_ValueChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(455, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 35;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(405, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Search:";
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::Allafen.Properties.Resources.page_excel;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(492, 428);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(101, 28);
            this.btnPrint.TabIndex = 37;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // nud_deposit
            // 
            this.nud_deposit.DecimalPlaces = 2;
            this.nud_deposit.Location = new System.Drawing.Point(104, 435);
            this.nud_deposit.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nud_deposit.Name = "nud_deposit";
            this.nud_deposit.Size = new System.Drawing.Size(120, 21);
            this.nud_deposit.TabIndex = 38;
            this.nud_deposit.Visible = false;
            this.nud_deposit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nud_deposit_KeyDown);
            // 
            // nud_finalpayment
            // 
            this.nud_finalpayment.DecimalPlaces = 2;
            this.nud_finalpayment.Location = new System.Drawing.Point(349, 435);
            this.nud_finalpayment.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nud_finalpayment.Name = "nud_finalpayment";
            this.nud_finalpayment.Size = new System.Drawing.Size(120, 21);
            this.nud_finalpayment.TabIndex = 39;
            this.nud_finalpayment.Visible = false;
            this.nud_finalpayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nud_finalpayment_KeyDown);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(492, 410);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(96, 17);
            this.checkBox1.TabIndex = 40;
            this.checkBox1.Text = "Print one page";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // CashFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 493);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.nud_finalpayment);
            this.Controls.Add(this.nud_deposit);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.dateTimePicker3);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.lblOrderSelected);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbFinalPayment);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbStartDeposit);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbEstCompleteDate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbEstStartDate);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbGrandTotal);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbGeneral);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbDaily);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbTotal);
            this.Controls.Add(this.tbComments);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnNotAllocated);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpDate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "CashFlow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cash Flow";
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seltezaGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_deposit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_finalpayment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
