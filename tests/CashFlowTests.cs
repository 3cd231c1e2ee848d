/*
 * Drives the Cash Flow form against a reset database holding five job cards whose deposit and
 * final-payment dates are days counted from this week's Monday. Each test opens the form, either
 * through Form1's Financials menu or directly, sets its date picker, and then reads the grid's
 * cards, the totals and the labels. Other tests edit one order and read its columns back from the
 * database. Cards inserted after the form is open show whether a date change reads the database
 * again. The export test sends the form's output to a scratch folder through the OFFICE_OUTPUT
 * variable and compares the written lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Allafen.Financials;
using Allafen.Objects;
using SELTEZA.Grid;
using Xunit;

namespace Allafen.Tests
{
    public class CashFlowTests
    {
        /// <summary>
        /// Only the first test uses the main window, to reach Cash Flow through its menu as a user
        /// would.
        /// </summary>
        private Form1 main;
        // Monday of the week CashFlow takes as this week.
        private DateTime mon = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));

        /// <summary>
        /// Each test starts from a freshly reset database. mon steps back (DayOfWeek + 6) % 7 days:
        /// a Sunday (0) goes back 6 days and a Monday (1) stays put. So offset 6 is always the
        /// Sunday of the week being tested.
        /// </summary>
        public CashFlowTests()
        {
            TestDb.Reset();
            // This week: 101 final payment on Sunday (deposit last week), 102 deposit on Sunday
            // (final payment next week), 104 final payment Monday and deposit Wednesday, 105 deposit
            // Tuesday and final payment Sunday. 103 has no dates.
            Card(101, 8000, -3, 3000, mon.AddDays(6), 5000);
            // 102's deposit of 2000 falls on mon+6, this week's Sunday. Its completion at mon+10
            // is next week's Thursday, outside the week.
            Card(102, 4000, 6, 2000, mon.AddDays(10), 2000);
            // With no dates, Card stores empty strings rather than NULL, and 103 owes its whole
            // 6000 with nothing allocated to a day.
            Card(103, 6000, null, 0, null, 0);
            // 104 completes on mon itself, so Monday's view shows its 1500 final payment, while
            // its 1000 deposit lands on mon+2, Wednesday.
            Card(104, 2500, 2, 1000, mon, 1500);
            Card(105, 1200, 1, 500, mon.AddDays(6), 700);
            TestDb.LoginAsAdmin();
            main = new Form1();
            main.Show();
        }

        private void Card(int id, double due, int? startDay, double deposit, DateTime? end, double final)
        {
            TestDb.Scalar("INSERT INTO jobcard (id, surname, payment_due, est_start_date, est_start_deposit, est_actual_deposit,"
                + " est_completion_date, est_completion_final_payment, est_actual_final_payment) VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p5, @p6, @p6)",
                id, "Client" + id, due, startDay == null ? "" : mon.AddDays(startDay.Value).ToString("yyyy-MM-dd"), deposit,
                end == null ? "" : end.Value.ToString("yyyy-MM-dd"), final);
        }

        /// <summary>
        /// Reads every card the grid holds and returns their ids sorted and joined by spaces, so
        /// assertions don't depend on the grid's sort order.
        /// </summary>
        private static string Ids(CashFlow form)
        {
            return string.Join(" ", Ui.Get<SELTEZAGrid>(form, "seltezaGrid1").getObjectsForPrintAllDetails()
                .Cast<Jobcard>().Select(c => c.id).OrderBy(i => i));
        }

        /// <summary>
        /// Returns the raw database value, so assertions compare against the column's own type:
        /// yyyy-MM-dd strings for dates and doubles for amounts.
        /// </summary>
        private static object Column(int id, string column)
        {
            return TestDb.Scalar("SELECT " + column + " FROM jobcard WHERE id = @p0", id);
        }

        /// <summary>
        /// The form is shown before the picker is set, so the date change reaches a live form and
        /// its views follow the given day.
        /// </summary>
        private CashFlow Open(DateTime day)
        {
            CashFlow form = new CashFlow();
            form.Show();
            Ui.Get<DateTimePicker>(form, "dtpDate").Value = day;
            return form;
        }

        /// <summary>
        /// Types the order number into the search box and invokes its KeyDown handler with Return,
        /// as pressing Enter would.
        /// </summary>
        private static void Search(CashFlow form, string order)
        {
            Ui.Set(form, "textBox1", order);
            Ui.Call(form, "textBox1_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void TheDayViewListsTheOrdersDueThatDayAndItsTotal()
        {
            // Results are gathered into one string inside the callback and asserted after the form
            // closes, so a single comparison covers all three views.
            string seen = null;
            Ui.Answering(() => Ui.Get<MenuStrip>(main, "menuStrip1").Items.Cast<ToolStripMenuItem>()
                .Single(m => m.Text == "Financials").DropDownItems.Cast<ToolStripItem>().Single(m => m.Text == "Cash Flow").PerformClick(),
                f =>
                {
                    CashFlow form = (CashFlow)f;
                    Ui.Get<DateTimePicker>(form, "dtpDate").Value = mon;
                    seen = Ids(form) + "/" + Ui.Get<TextBox>(form, "tbDaily").Text;
                    // Next moves to Tuesday, where 105's 500 deposit is the only payment, and the
                    // day label reads the weekday and MM-dd.
                    Ui.Click(form, "btnNext");
                    seen += "|" + Ids(form) + "/" + Ui.Get<TextBox>(form, "tbTotal").Text + "/" + Ui.Get<Label>(form, "lblDay").Text;
                    Ui.Click(form, "btnPrevious");
                    seen += "|" + Ids(form) + "/" + Ui.Get<TextBox>(form, "tbTotal").Text;
                    f.Close();
                });
            // Monday 104/1500, Tuesday 105/500, then back on Monday 104/1500 again, showing
            // Previous returns to the same day's view.
            Assert.Equal("104/1500|105/500/Tuesday " + mon.AddDays(1).ToString("MM-dd") + "|104/1500", seen);
        }

        [Fact]
        public void TheWeekTotalsCountSundayAndGeneralListsOrdersOwingOutsideTheWeek()
        {
            // Thursday lies in the same Monday-to-Sunday week as mon, so the week totals are the
            // same as for any other day of it.
            CashFlow form = Open(mon.AddDays(3));
            // Sunday's 5000 + 2000 + 700, with 1500 + 1000 + 500; every cached order's due.
            Assert.Equal("10700", Ui.Get<TextBox>(form, "tbGeneral").Text);
            // 8000 + 4000 + 6000 + 2500 + 1200 = 21700, the sum of all five cards' payment_due.
            Assert.Equal("21700", Ui.Get<TextBox>(form, "tbGrandTotal").Text);
            Ui.Click(form, "btnNotAllocated");
            Assert.Equal("101 102 103", Ids(form));
            // 101, 102 and 103 each have a payment outside this week or no dates at all, and 8000
            // + 4000 + 6000 = 18000.
            Assert.Equal("18000", Ui.Get<TextBox>(form, "tbTotal").Text);
            // Sunday picked is still this week; 106 completes on Friday with no start date.
            Card(106, 900, null, 0, mon.AddDays(4), 900);
            Ui.Get<DateTimePicker>(form, "dtpDate").Value = mon.AddDays(6);
            // 106 was inserted after the form opened, so 10700 + 900 = 11600 shows the date change
            // reloaded the cards.
            Assert.Equal("11600", Ui.Get<TextBox>(form, "tbGeneral").Text);
            form.Close();
        }

        [Fact]
        public void AnOrderFoundByNumberIsEditedAndSaved()
        {
            CashFlow form = Open(mon);
            // Searching 101 moves the picker to its completion date, this week's Sunday, and names
            // 101 as the selected order.
            Search(form, "101");
            Assert.Equal(mon.AddDays(6), Ui.Get<DateTimePicker>(form, "dtpDate").Value.Date);
            Assert.EndsWith("101", Ui.Get<Label>(form, "lblOrderSelected").Text);
            // The double-click opens the final-payment editor. Enter on it commits the new amount.
            Ui.Call(form, "tbFinalPayment_MouseDoubleClick", null, null);
            Ui.Get<NumericUpDown>(form, "nud_finalpayment").Value = 4000;
            Ui.Call(form, "nud_finalpayment_KeyDown", null, new KeyEventArgs(Keys.Return));
            // Setting the final payment to 4000 leaves the deposit at 101's due minus it: 8000 −
            // 4000 = 4000, shown with thousands separators and two decimals.
            Assert.Equal("4,000.00", Ui.Get<TextBox>(form, "tbStartDeposit").Text);
            Ui.Call(form, "tbEstStartDate_MouseDoubleClick", null, null);
            Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = mon.AddDays(1);
            Ui.Set(form, "tbComments", "Gate code 12");
            // Save writes the edited dates, amounts and comments. Only the start date changed, so
            // the completion date stays on Sunday.
            Ui.Answering(() => Ui.Click(form, "btnSave"));
            Assert.Equal(new[] { "Saved" }, Ui.Messages);
            Assert.Equal(mon.AddDays(1).ToString("yyyy-MM-dd"), Column(101, "est_start_date"));
            Assert.Equal(mon.AddDays(6).ToString("yyyy-MM-dd"), Column(101, "est_completion_date"));
            Assert.Equal(4000.0, Column(101, "est_start_deposit"));
            Assert.Equal(4000.0, Column(101, "est_completion_final_payment"));
            Assert.Equal("Gate code 12", Column(101, "cash_flow_comments"));
            form.Close();
        }

        [Fact]
        public void TheDepositEditorKeepsAnOpenPickersDateInItsOwnFieldAndRefusesMoreThanIsDue()
        {
            CashFlow form = Open(mon);
            Search(form, "103");
            // Opening the start-date picker before the deposit editor checks that the picker's
            // date is saved as the start date, not the completion date.
            Ui.Call(form, "tbEstStartDate_MouseDoubleClick", null, null);
            Ui.Call(form, "tbStartDeposit_MouseDoubleClick", null, null);
            Ui.Get<NumericUpDown>(form, "nud_deposit").Value = 2000;
            Ui.Call(form, "nud_deposit_KeyDown", null, new KeyEventArgs(Keys.Return));
            // The picker opened on a card with no start date holds today, and that is what gets
            // saved.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Column(103, "est_start_date"));
            Assert.Equal("", Column(103, "est_completion_date"));
            Assert.Equal(2000.0, Column(103, "est_start_deposit"));
            // The final payment becomes 103's due minus the new deposit: 6000 − 2000 = 4000.
            Assert.Equal(4000.0, Column(103, "est_completion_final_payment"));

            Search(form, "101");
            Ui.Call(form, "tbStartDeposit_MouseDoubleClick", null, null);
            // 9000 exceeds 101's due of 8000, so Enter only raises the message and the stored 3000
            // deposit is kept.
            Ui.Get<NumericUpDown>(form, "nud_deposit").Value = 9000;
            Ui.Answering(() => Ui.Call(form, "nud_deposit_KeyDown", null, new KeyEventArgs(Keys.Return)));
            Assert.Equal(new[] { "Please eneter a numeric for deposit and/or final payment" }, Ui.Messages);
            Assert.Equal(3000.0, Column(101, "est_start_deposit"));
            form.Close();
        }

        /// <summary>Exports the shown week as day sheets and as one page: the page's lines, then the sheets'.</summary>
        private static string[][] Export(CashFlow form)
        {
            // The folder is emptied each time, so the files read afterwards come only from this
            // export.
            string dir = Path.Combine(Directory.GetCurrentDirectory(), "cashflow-excel");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            // The output location is passed through this process-wide variable, and the finally
            // block clears it even if a print throws.
            Environment.SetEnvironmentVariable("OFFICE_OUTPUT", dir);
            try
            {
                // The unchecked and checked prints produce the two kinds of file. The caller tells
                // them apart by length, not by print order.
                Ui.Get<CheckBox>(form, "checkBox1").Checked = false;
                Ui.Click(form, "btnPrint");
                Ui.Get<CheckBox>(form, "checkBox1").Checked = true;
                Ui.Click(form, "btnPrint");
            }
            finally
            {
                Environment.SetEnvironmentVariable("OFFICE_OUTPUT", null);
            }
            // Files are sorted by their line count, so the one-page export, which is shorter,
            // comes first.
            return Directory.GetFiles(dir).Select(File.ReadAllLines).OrderBy(l => l.Length).ToArray();
        }

        [Fact]
        public void TheWeekIsExportedAsDaySheetsOrAsOnePage()
        {
            // Owing 13000 on Wednesday, with more paid than the planner's estimated deposit (none).
            Card(106, 13000, null, 0, mon.AddDays(2), 0);
            // The deposit column holds 2000 while the planner's estimated deposit stays 0.
            // Wednesday's total still counts the full 13000 owing.
            TestDb.Scalar("UPDATE jobcard SET deposit = 2000 WHERE id = 106");
            CashFlow form = Open(mon);
            string[][] files = Export(form);
            string[] page = files[0], sheets = files[1];
            // Each day sheet is named after its weekday, in Monday-to-Sunday order, and the last
            // sheet is General.
            Assert.Equal(new[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday", "General" },
                sheets.Where(l => l.StartsWith("Sheet: ")).Select(l => l.Substring(7)));
            Assert.Contains("TOTAL: R5700", sheets);
            // Wednesday: 104's deposit and 106's 13000.
            Assert.Contains("TOTAL: R14000", sheets);
            // The one-page export holds a single sheet and marks each day with a TOTAL FOR line
            // instead.
            Assert.Single(page.Where(l => l.StartsWith("Sheet: ")));
            Assert.Contains("TOTAL FOR Monday R1500", page);
            // General lists the orders with a date outside this week or none; not 105, due on Sunday.
            string[] general = sheets.SkipWhile(l => l != "Sheet: General").Where(l => l.StartsWith("JHB")).ToArray();
            // Each General row starts with JHB followed by the order id and a tab, so stripping
            // three characters leaves the id.
            Assert.Equal(new[] { "101", "102", "103", "106" }, general.Select(l => l.Split('\t')[0].Substring(3)));
            // The page's GENERAL section must list exactly the same rows as the General sheet.
            Assert.Equal(general, page.SkipWhile(l => l != "GENERAL").Where(l => l.StartsWith("JHB")));

            // Last Sunday's week: no order completes in it, and 101's deposit is on its Friday.
            Ui.Get<DateTimePicker>(form, "dtpDate").Value = mon.AddDays(-1);
            files = Export(form);
            // Split(' ')[3] takes the amount from "TOTAL FOR <day> R<amount>". The R3000 is the
            // fifth day, Friday, which is mon−3, 101's deposit date.
            Assert.Equal(new[] { "R0", "R0", "R0", "R0", "R3000", "R0", "R0" },
                files[0].Where(l => l.StartsWith("TOTAL FOR ")).Select(l => l.Split(' ')[3]));
            Assert.Equal(Enumerable.Repeat("TOTAL: R0", 7), files[1].Where(l => l.StartsWith("TOTAL: ")));
            Assert.Equal(general, files[1].SkipWhile(l => l != "Sheet: General").Where(l => l.StartsWith("JHB")));
            // The sheets export ends its General part with exactly one total-due line, even for an
            // empty week.
            Assert.Single(files[1].Where(l => l.StartsWith("TOTAL PAYMENT DUE: R")));
            form.Close();
        }
    }
}
