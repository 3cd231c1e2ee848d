/*
 * Runs each report reachable from the main window's Reports menu against a database reseeded in
 * the constructor with employees, job cards, job lines, stock orders, sand loads, leads and
 * clients. A test drives a form through the Ui helpers by setting its dates, picking a combo item
 * and clicking. It then reads back the text of files written since the previous read through
 * Output, which records each file's last write time in seen. Dialogs a report raises are answered
 * through Ui.Answering, and their texts are checked in Ui.Messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Orders;
using Allafen.Reports;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Allafen.Tests
{
    /// <summary>
    /// The Reports menu: each report run on made-up cards, jobs, stock, sand, leads and clients,
    /// read back from the files the Office stand-in writes.
    /// </summary>
    public class ReportsTests
    {
        /// <summary>
        /// Last write time recorded for each file path under the working directory; Output returns
        /// a file again only after this time changes, and the petrol test reads it to find the
        /// newest PDF's name.
        /// </summary>
        private readonly Dictionary<string, DateTime> seen = new Dictionary<string, DateTime>();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a reseeded
        /// database, a fresh login and an empty seen map.
        /// </summary>
        public ReportsTests()
        {
            TestDb.Reset();
            // Only cards 1 and 2 are completed in March 2024, card 4 in May, and cards 3 and 5
            // carry no completion date. Card 1 names builder '2;', cards 3 and 4 '2', card 5 '3',
            // card 2 none. @p0 is the current local time as a yyyyMMddHHmmssfff number, so three
            // clients are created now and one at a fixed 2020 stamp.
            TestDb.Scalar(
                "INSERT INTO employee (id, employee_name, employee_role, password) VALUES (2,'Bob Builder','Builder','x'),(3,'Ben Builder','Builder','x'),(4,'Sam Rep','Sales Rep','x'),(5,'Ray Rep','Sales Rep','x');" +
                "INSERT INTO jobcard (id, title, first_names, surname, completion_date, builders, sale_price, vat, contract_price, payment_made, payment_due, allocated_to, allocated_to_employee_id," +
                " builder_invoiced, sales_rep_invoiced, override_paid, override_amount, total_com, profit, complete, petrol_paid) VALUES" +
                " (1,'Mr','John','Smith','2024-03-10','2;',10000,1500,11500,5000,6500,'Sam Rep',4,0,0,0,300,600,2000,1,0)," +
                " (2,'Mrs','Jane','Jones','2024-03-20','',5000,750,5750,5750,0,'Sam Rep',4,1,0,0,100,300,800,1,0)," +
                " (3,'Mr','Tom','Brown','','2',8000,1200,9200,0,9200,'Sam Rep',4,0,0,0,200,200,1500,0,0)," +
                " (4,'Ms','Amy','Green','2024-05-01','2',7000,1050,8050,8050,0,'Sam Rep',4,1,1,1,0,0,0,1,1)," +
                " (5,'Mr','Rob','Ray','','3',6000,900,6900,0,6900,'Ray Rep',5,1,1,1,150,400,1000,0,0);" +
                "INSERT INTO jobs (id, `order`, quantity, rands_labour, rands_construction, rands_funds, rands_commission, rands_override, rands_profit, petrol_amount, stock_type) VALUES" +
                " (1,1,20,500,300,200,400,200,1200,50,1),(2,1,10,300,0,0,200,100,800,0,1),(3,2,12,250,0,0,300,100,800,0,2),(4,3,15,400,0,0,200,200,1500,80,1),(5,5,8,200,0,0,400,150,1000,30,1);" +
                "INSERT INTO order_stock (job_id, price, cartage, quantity) VALUES (1,2000,150,20),(3,1000,50,12);" +
                "INSERT INTO sand (jobcard, `load`, price) VALUES (1,2,50),(3,1,80),(2,1,70);" +
                "INSERT INTO lead_type (id, name) VALUES (1,'Flyer'),(2,'Website'); INSERT INTO to_clean (id, name) VALUES (1,'Driveway'),(2,'Patio');" +
                "INSERT INTO leads (title, first_names, surname, loaded_date, street_type, to_clean, area_to_pave, email_address) VALUES" +
                " ('Mr','Al','Adams','2024-03-05 10:00:00','Flyer','Driveway','','al@x.co'),('Ms','Bea','Baker','2024-03-06 11:00:00','Website','','Patio','bea@x.co')," +
                " ('Mr','Cy','Clark','2024-01-10 09:00:00','Website','Pool','','cy@x.co');" +
                "INSERT INTO client (created, deleted, title, name, surname, email) VALUES (@p0,'','Mr','Al','Adams','dup@x.co'),(@p0,'','Ms','Zoe','Zulu','dup@x.co')," +
                " (@p0,'','Mr','Bo','Bing','bo@x.co'),(20200101000000000,'','Mr','Old','Timer','old@x.co')",
                long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssfff")));
            // The report forms and printBody read through AllafenCache, which this login loads.
            TestDb.LoginAsAdmin();
            // Marks every file already on disk as seen, so a test's first read returns only what
            // that test wrote.
            Output(null);
        }

        /// <summary>Text of the files written since the last call whose path holds part (null: none, only marks them seen).</summary>
        private string Output(string part)
        {
            string text = "";
            foreach (string f in Directory.GetFiles(".", "*", SearchOption.AllDirectories))
            {
                DateTime t = File.GetLastWriteTime(f);
                // Paths under ./home, the .dat files TestDb.Reset deletes, and any file whose
                // write time matches the recorded one are passed over.
                if (f.StartsWith("./home") || f.EndsWith(".dat") || (seen.ContainsKey(f) && seen[f] == t)) continue;
                // The time is recorded even when part does not match, so a file skipped here is
                // not returned by a later call unless it is written again.
                seen[f] = t;
                // An empty part matches every path, since Contains with an empty string is true.
                if (part != null && f.Contains(part)) text += File.ReadAllText(f) + "\n";
            }
            return text;
        }

        /// <summary>
        /// The form is shown before its dates are set, so its Load handler has already run and
        /// cannot reset them. Pickers are sorted by Top: the upper one gets from, the next gets to.
        /// A form with fewer than two pickers throws here.
        /// </summary>
        private static T Open<T>(string from, string to) where T : Form, new()
        {
            T form = new T();
            form.Show();
            DateTimePicker[] dates = form.Controls.OfType<DateTimePicker>().OrderBy(d => d.Top).ToArray();
            dates[0].Value = DateTime.Parse(from);
            dates[1].Value = DateTime.Parse(to);
            return form;
        }

        private static void Pick(Form form, string name)
        {
            ComboBox cb = Ui.Get<ComboBox>(form, "comboBox1");
            // First throws when no item's text equals name, so a missing employee fails the test
            // at once.
            cb.SelectedItem = cb.Items.Cast<ComboBoxItem>().First(i => i.text == name);
        }

        [Fact]
        public void TheReportsMenuOpensEachReport()
        {
            Form1 main = new Form1();
            main.Show();
            List<string> opened = new List<string>();
            foreach (ToolStripItem item in Ui.Get<ToolStripMenuItem>(main, "reportsToolStripMenuItem").DropDownItems)
            {
                // These two items are driven by their own tests: one is answered by clicking its
                // report button, the other writes a PDF without a dialog.
                if (item.Text == "Client E-mail Addresses" || item.Text == "Outstanding Petrol") continue;
                // Each report opens as a modal dialog, which the callback records by type name and
                // closes, so the expected list follows the menu's order.
                Ui.Answering(() => item.PerformClick(), f => { opened.Add(f.GetType().Name); f.Close(); });
            }
            Assert.Equal(new[] { "GrossProfit", "CompletedJobReport", "LeadByType", "PayBuilder", "PayOverride", "InvoiceSalesRep" }, opened);
            main.Close();
        }

        [Fact]
        public void GrossProfitDetailedAndSummary()
        {
            // A card with no sale price, whose line has rubble with no quantity, no loads ordered
            // on one row and two on the other: it costs nothing and adds nothing.
            TestDb.Scalar("INSERT INTO jobcard (id, title, surname, completion_date) VALUES (6,'Mr','Zero','2024-03-15');" +
                "INSERT INTO jobs (id, `order`, stock_type) VALUES (6,6,1); INSERT INTO order_stock (job_id, is_rubble, quantity, rubble_order) VALUES (6,1,0,0),(6,1,0,2)");
            // March 2024 covers cards 1, 2 and 6; card 4, completed in May, stays out, and cards 3
            // and 5 have no completion date.
            GrossProfit form = Open<GrossProfit>("2024-03-01", "2024-03-31");
            Ui.Get<CheckBox>(form, "cbShowDetails").Checked = true;
            Ui.Click(form, "button1");
            string detailed = Output("");
            Assert.Contains("Smith", detailed);
            Assert.Contains("Zero", detailed);
            Assert.DoesNotContain("Green", detailed);
            Assert.Contains("GROSS TURNOVER: 8850", detailed);
            Assert.Contains("GROSS PROFIT: 2800", detailed);

            Ui.Get<CheckBox>(form, "cbShowDetails").Checked = false;
            Ui.Click(form, "button1");
            // Sale prices 15000 (the SUM read back) less costs 6050 gives the profit.
            string summary = Output("");
            Assert.Contains("8950", summary);
            Assert.Contains("Zero", summary);

            // Jones alone has no brick, only extras: her sale less costs is still the profit.
            Ui.Get<DateTimePicker>(form, "dateTimePicker1").Value = DateTime.Parse("2024-03-16");
            Ui.Click(form, "button1");
            Assert.Contains("GROSS PROFIT: \t3300", Output(""));
            form.Close();
        }

        [Fact]
        public void CompletedJobsBetweenTwoDatesWithSums()
        {
            CompletedJobReport form = Open<CompletedJobReport>("2024-03-01", "2024-03-31");
            Ui.Click(form, "btnReport");
            string sheet = Output("");
            Assert.Contains("Smith", sheet);
            Assert.Contains("Jones", sheet);
            Assert.DoesNotContain("Green", sheet);
            // 15000 is the sale prices 10000 + 5000 of cards 1 and 2, and 17250 is their contract
            // prices 11500 + 5750.
            Assert.Contains("15000", sheet);
            Assert.Contains("17250", sheet);
            form.Close();
        }

        [Fact]
        public void ACardWithNoBuildersStaysInTheCompletedJobsAndTheirTotals()
        {
            CompletedJobReport form = new CompletedJobReport();
            Excel._Worksheet sheet = (Excel._Worksheet)new Excel.Application().Workbooks.Add(null).ActiveSheet;
            // Cards 1 and 2 are read straight from the database, then card 2's builders is set to
            // null to give a card with no builder value.
            System.Collections.ArrayList cards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id IN (1, 2) ORDER BY id");
            ((Jobcard)cards[1]).builders = null;
            // printBody is called by reflection with start row 6; the row it returns is read as
            // the totals: column 1 counts the two cards and column 6 sums their sale prices, 10000
            // + 5000.
            int row = (int)Ui.Call(form, "printBody", sheet, 6, cards);
            Assert.Equal(2.0, Convert.ToDouble(((Excel.Range)sheet.Cells[row, 1]).Value));
            Assert.Equal(15000.0, Convert.ToDouble(((Excel.Range)sheet.Cells[row, 6]).Value));
        }

        [Fact]
        public void LeadsByTypeCleanOrWordWithinTheDates()
        {
            LeadByType form = Open<LeadByType>("2024-03-01", "2024-03-31");
            // With no criterion set the report is refused with a message. Only this click is
            // wrapped in Answering, so the later ones must open no dialog or they would block.
            Ui.Answering(() => Ui.Click(form, "btnReport"));
            Assert.Equal(new[] { "At least one field needs a value" }, Ui.Messages);

            // Only the lead whose street_type is Flyer matches.
            Ui.Set(form, "cb_street_type", "Flyer");
            Ui.Click(form, "btnReport");
            string sheet = Output("");
            Assert.Contains("Adams", sheet);
            Assert.DoesNotContain("Baker", sheet);

            // Each criterion is cleared before the next is set, so only one applies at a time.
            Ui.Set(form, "cb_street_type", "");
            Ui.Set(form, "cb_area_to_pave", "Patio");
            Ui.Click(form, "btnReport");
            sheet = Output("");
            Assert.Contains("Baker", sheet);
            Assert.DoesNotContain("Adams", sheet);

            // Clark's lead type matches the word too, but he was loaded in January.
            Ui.Set(form, "cb_area_to_pave", "");
            Ui.Set(form, "textBox1", "Website");
            Ui.Click(form, "btnReport");
            sheet = Output("");
            Assert.Contains("Baker", sheet);
            Assert.DoesNotContain("Clark", sheet);
            form.Close();
        }

        [Fact]
        public void PayABuilderHisUninvoicedCardsLabourLessSand()
        {
            PayBuilder form = new PayBuilder();
            form.Show();
            // Builder id 2 is named on cards 1, 3 and 4; card 4 is already builder_invoiced and
            // card 2 names no builder, so cards 1 and 3 are paid.
            Pick(form, "Bob Builder");
            Ui.Answering(() => Ui.Click(form, "button1"));
            Assert.Empty(Ui.Messages);
            // The PDF's path holds the builder's name and today's date as yyyyMMdd.
            string pdf = Output("BuilderInvoices\\Bulk Bob Builder " + DateTime.Now.ToString("yyyyMMdd"));
            Assert.Contains("JHB1", pdf);
            // Labour of card 1's job lines (500 + 300) and card 3's line (400) is 1200. Less sand
            // at loads times price (2 x 50 on card 1, 1 x 80 on card 3) that gives 1200 - 180 =
            // 1020, and card 1's sand shows as -100.
            Assert.Contains("-100", pdf);
            Assert.Contains("JHB3", pdf);
            Assert.DoesNotContain("JHB2", pdf);
            Assert.Contains("R1020", pdf);
            form.Close();
        }

        [Fact]
        public void ABuilderWithNothingDueIsAskedInsteadOfGivenAnR0Pdf()
        {
            PayBuilder form = new PayBuilder();
            form.Show();
            // Builder id 3 is named only on card 5, which is already builder_invoiced.
            Pick(form, "Ben Builder");
            Ui.Answering(() => Ui.Click(form, "button1"));
            Assert.Equal(new[] { "There are no outstanding payments for Builder. Would you like to view Excel report?" }, Ui.Messages);
            // An empty read means no file was written under BuilderInvoices.
            Assert.Equal("", Output("BuilderInvoices"));
            form.Close();
        }

        [Fact]
        public void MonthlyOverrideAndSalesRepInvoicePdfs()
        {
            PayOverride over = new PayOverride();
            over.Show();
            // The rep with id 4 holds cards 1 to 4; card 4 has override_paid set, so the override
            // is 300 + 100 + 200 from cards 1 to 3.
            Pick(over, "Sam Rep");
            Ui.Answering(() => Ui.Click(over, "button1"));
            string pdf = Output("OverRidePaid\\Sam Rep");
            Assert.Contains("JHB3", pdf);
            Assert.Contains("R600.00", pdf);
            // The cards it pays are marked paid today, so the next run has none to pay.
            Assert.Equal(3L, TestDb.Scalar("SELECT COUNT(*) FROM jobcard WHERE id IN (1, 2, 3) AND override_paid = 1 AND override_paid_date = CURDATE()"));
            // The same form is clicked again; Answering clears Messages, so only this run's
            // question is compared.
            Ui.Answering(() => Ui.Click(over, "button1"));
            Assert.Equal(new[] { "There are no outstanding payments for sales rep. Would you like to view Excel report?" }, Ui.Messages);
            over.Close();

            InvoiceSalesRep invoice = new InvoiceSalesRep();
            invoice.Show();
            Pick(invoice, "Sam Rep");
            Ui.Answering(() => Ui.Click(invoice, "button1"));
            // Card 4 is already sales_rep_invoiced; each figure is total_com less the
            // petrol_amount of that card's job lines: 600 - 50, 300 - 0, 200 - 80.
            pdf = Output("salesRepInvoices\\Sam Rep");
            // Commission less each card's petrol: 550 + 300 + 120.
            Assert.Contains("R550.00", pdf);
            Assert.Contains("R970.00", pdf);
            invoice.Close();
        }

        [Fact]
        public void NothingDueGivesTheViewOnlySheets()
        {
            foreach (Form form in new Form[] { new PayOverride(), new InvoiceSalesRep() })
            {
                form.Show();
                // The rep with id 5 has only card 5, whose override is paid and sales rep invoice
                // done, so both forms ask the question.
                Pick(form, "Ray Rep");
                Ui.Answering(() => Ui.Click(form, "button1"));
                Assert.Equal(new[] { "There are no outstanding payments for sales rep. Would you like to view Excel report?" }, Ui.Messages);
                // Once Answering closes the question, a sheet listing card 5 is still written.
                string sheet = Output("");
                Assert.Contains("JHB5", sheet);
                Assert.Contains("for viewing only", sheet);
                // The read above has already marked this run's files seen, so this returns only
                // files written after it.
                Assert.Equal("", Output("Ray Rep"));
                form.Close();
            }
        }

        [Fact]
        public void ClientEmailListBetweenTwoDatesDropsDuplicates()
        {
            Form1 main = new Form1();
            main.Show();
            // The e-mail form is modal; the callback clicks its report button with whatever dates
            // the form opens with.
            Ui.Answering(() => Ui.Get<ToolStripMenuItem>(main, "emailAddressesToolStripMenuItem").PerformClick(),
                f => ((Button)f.Controls["btnReport"]).PerformClick());
            string sheet = Output("");
            // Splitting on the address and dropping the first piece leaves one piece per
            // occurrence, so Single asserts the shared address appears once.
            Assert.Single(sheet.Split(new[] { "dup@x.co" }, StringSplitOptions.None).Skip(1));
            Assert.Contains("Adams", sheet);
            Assert.Contains("bo@x.co", sheet);
            // The client stamped 2020 falls outside the range.
            Assert.DoesNotContain("old@x.co", sheet);
            main.Close();
        }

        [Fact]
        public void OutstandingPetrolPerSalesRepPdfNamedToTheMinute()
        {
            Form1 main = new Form1();
            main.Show();
            // Stamps taken on both sides of the click let the check hold if the minute turns
            // during it; 14:05 on 10 March 2024 gives 2024-03-101405.
            string before = DateTime.Now.ToString("yyyy-MM-ddHHmm");
            // Not wrapped in Answering, so this item must write its PDF without opening a modal
            // dialog.
            Ui.Get<ToolStripMenuItem>(main, "outstandingPetrolToolStripMenuItem").PerformClick();
            string after = DateTime.Now.ToString("yyyy-MM-ddHHmm");
            string pdf = Output("OutstandingPetrol\\OP");
            Assert.Contains("JHB5", pdf);
            // On cards with petrol_paid 0, job petrol of 50 (card 1) and 80 (card 3) gives 130 for
            // the rep with id 4, and card 5's 30 brings the whole to 160.
            Assert.Contains("R130", pdf);
            Assert.Contains("R160", pdf);
            // The newest path recorded in seen under OutstandingPetrol\OP is the file this click
            // wrote.
            string name = seen.Where(k => k.Key.Contains("OutstandingPetrol\\OP")).OrderBy(k => k.Value).Last().Key;
            Assert.True(name.Contains("OP" + before) || name.Contains("OP" + after), name);
            main.Close();
        }
    }
}
