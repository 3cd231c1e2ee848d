/*
 * Runs the leads screens through the program's own menus against a reset database seeded with one
 * sales rep and one entry in each lookup list. Forms opened by a click are answered in callbacks,
 * and message boxes are recorded in Ui.Messages. The helpers fill and save a new lead, type text
 * into combo boxes that aren't in their lists, select and open a listed lead, and read the newest
 * lead's columns back as one delimited string. The tests cover the list's type filters and
 * searches, new and changed leads with their client and lookups, emailing and PDF printing, and
 * order creation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Orders;
using Xunit;

namespace Allafen.Tests
{
    /// <summary>
    /// Leads as the program reaches them: Form1's Orders and Leads menu opens OrdersMain, whose
    /// leads tab lists, searches and opens leads in LeadsView.
    /// </summary>
    public class LeadsTests : IDisposable
    {
        private Form1 main;
        private OrdersMain list;

        public LeadsTests()
        {
            TestDb.Reset();
            // The only employee with the Sales Rep role. Fill allocates every new lead to this
            // employee, and the email test expects the mail to reach this employee's address.
            TestDb.Scalar("INSERT INTO employee (id, employee_name, employee_role, email, password) VALUES (2, 'RITA REP', 'Sales Rep', 'rita@example.com', 'x')");
            TestDb.Scalar("INSERT INTO lead_type (id, name) VALUES (1, 'Residential')");
            TestDb.Scalar("INSERT INTO to_clean (id, name) VALUES (1, 'Driveway')");
            TestDb.Scalar("INSERT INTO hear_about_us (id, name) VALUES (1, 'Web')");
            TestDb.Scalar("INSERT INTO area (id, name) VALUES (1, 'North')");
            // Area 1 and suburb 1 are what fill picks as the suburb and the town, with postal code
            // 2191 ending the address.
            TestDb.Scalar("INSERT INTO suburb (id, area, code, name) VALUES (1, 1, 2191, 'Eastpark')");
            TestDb.LoginAsAdmin();
            // The cache's suburb list fills after login, so the constructor waits up to 50 × 100
            // ms for it before a form reads it.
            for (int i = 0; i < 50 && AllafenCache.getCache().AllafenWrapper.suburblist.Count == 0; i++)
            {
                Thread.Sleep(100);
            }
            main = new Form1();
            main.Show();
            Ui.Get<ToolStripMenuItem>(main, "ordersAndLeadsToolStripMenuItem").PerformClick();
            // The menu click opens the list form without returning it, so the newest open
            // OrdersMain is taken.
            list = Application.OpenForms.OfType<OrdersMain>().Last();
            Ui.Get<TabControl>(list, "tabControl1").SelectedTab = Ui.Get<TabPage>(list, "tabLeads");
        }

        /// <summary>
        /// Closes the list before the main window after each test.
        /// </summary>
        public void Dispose()
        {
            list.Close();
            main.Close();
        }

        /// <summary>Clicks a button on its tab, answering what it opens.</summary>
        private static void click(Form form, string button, Action<Form> answer = null)
        {
            // Every question the click raises is answered yes, and answer handles any form it
            // opens.
            Ui.AnsweringYes(() => Ui.Click(form, button), answer);
        }

        private static void pick(Form f, string combo, string text)
        {
            ComboBox c = Ui.Get<ComboBox>(f, combo);
            // FindStringExact returns −1 for text not in the list, which leaves the combo
            // unselected.
            c.SelectedIndex = c.FindStringExact(text);
        }

        private static void fill(Form f, string surname)
        {
            pick(f, "cb_title", "Mr");
            Ui.Set(f, "tb_name", "SAM");
            Ui.Set(f, "tb_surname", surname);
            Ui.Set(f, "tb_tel_cell", "0820000000");
            Ui.Set(f, "tb_number", "12");
            Ui.Set(f, "tb_street", "MAIN RD");
            Ui.Set(f, "tb_email", "SAM@EXAMPLE.COM");
            pick(f, "cb_suburb", "North");
            pick(f, "cb_town", "Eastpark");
            pick(f, "cb_residential_or_commercial", "Residential");
            pick(f, "cb_home_type", "Client");
            pick(f, "cb_street_type", "Residential");
            pick(f, "cb_area_to_pave", "Driveway");
            pick(f, "cb_lead_source", "Web");
            pick(f, "cb_allocated_to", "RITA REP");
        }

        /// <summary>Opens a new lead from the list, fills it, lets more change it, and saves it.</summary>
        private void newLead(string surname, Action<Form> more = null)
        {
            // Messages are cleared first so a test sees only what this lead's save reports.
            Ui.Messages.Clear();
            Ui.AnsweringYes(() => Ui.Click(list, "btnNewLead"), f =>
            {
                fill(f, surname);
                if (more != null) more(f);
                click(f, "btn_save");
                // The form is closed after saving so the next click on the list opens a fresh one.
                f.Close();
            });
        }

        /// <summary>Types text into a combo box without picking one of its items.</summary>
        private static void type(Form f, string combo, string text)
        {
            // Clearing the selection first makes the typed text a new value, not an edit of a
            // selected item's text.
            Ui.Get<ComboBox>(f, combo).SelectedIndex = -1;
            Ui.Set(f, combo, text);
        }

        private List<string> listed()
        {
            return Ui.Get<ListView>(list, "listLeads").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
        }

        private void openListed(int id, Action<Form> work)
        {
            foreach (ListViewItem item in Ui.Get<ListView>(list, "listLeads").Items)
            {
                // Only the wanted lead is left selected, since the double-click handler opens the
                // selected item.
                item.Selected = item.Text == id.ToString();
            }
            Ui.AnsweringYes(() => Ui.Call(list, "listLeads_DoubleClick", list, EventArgs.Empty), f =>
            {
                // The form is closed in finally so a failed assertion inside work doesn't leave it
                // open for later tests.
                try
                {
                    work(f);
                }
                finally
                {
                    f.Close();
                }
            });
        }

        private static string lead(string columns)
        {
            // Joins the newest lead's columns with |, and appending "" turns the returned object
            // into text.
            return TestDb.Scalar("SELECT CONCAT_WS('|', " + columns + ") FROM leads ORDER BY id DESC LIMIT 1") + "";
        }

        [Fact]
        public void LeadsOfAMonthAreListedByTypeSearchedByNumberAndSurnameAndRefreshed()
        {
            string month = DateTime.Today.ToString("yyyy-MM-dd HH:mm");
            string earlier = DateTime.Today.AddMonths(-2).ToString("yyyy-MM-dd HH:mm");
            TestDb.Scalar("INSERT INTO leads (id, surname, loaded_date, complete, deleted, non_lead) VALUES "
                + "(1, 'ADAMS', @p0, 0, 'no', 0), (2, 'BROWN', @p0, 1, 'no', 0), (3, 'CLARK', @p0, 0, 'yes', 0), "
                + "(4, 'DAVIS', @p0, 3, 'no', 0), (5, 'EVANS', @p0, 0, 'no', 1), (6, 'ADLER', @p1, 0, 'no', 0)", month, earlier);
            ComboBox type = Ui.Get<ComboBox>(list, "cbLeadType");
            // By index: current (not deleted, not non-lead), complete 1, deleted, everything
            // including the earlier month, complete 3, and non-lead.
            string[] expected = { "1,2,4", "2", "3", "1,2,4,5,6", "4", "5" };
            for (int i = 0; i < expected.Length; i++)
            {
                type.SelectedIndex = i;
                click(list, "btnLoadLeads");
                Assert.Equal(expected[i], string.Join(",", listed()));
            }
            Ui.Get<DateTimePicker>(list, "dtpLeadMonth").Value = DateTime.Today.AddMonths(-2);
            type.SelectedIndex = 0;
            click(list, "btnLoadLeads");
            // Index 0 for the month two back shows only ADLER, loaded then.
            Assert.Equal("6", string.Join(",", listed()));
            Ui.Set(list, "tbLeadSearch", "4");
            // Number search finds lead 4 whatever month is picked.
            click(list, "btnLeadNumber");
            Assert.Equal("4", string.Join(",", listed()));
            Ui.Set(list, "tbLeadSearch", "AD");
            click(list, "btnLeadSurname");
            // Surname search matches the start of the name across months, so ADAMS and ADLER both
            // appear.
            Assert.Equal("1,6", string.Join(",", listed()));
            TestDb.Scalar("UPDATE leads SET complete = 0 WHERE id = 4");
            click(list, "btnRefreshLeads");
            // Refresh reads the database again, so lead 4, whose complete was just set to 0
            // outside the form, is still listed.
            Assert.Equal("1,2,4,6", string.Join(",", listed()));
        }

        [Fact]
        public void ANewLeadIsSavedWithItsClientAndTypedNewLookupsAddedByName()
        {
            newLead("STONE", f =>
            {
                type(f, "cb_street_type", "GARDEN");
                type(f, "cb_area_to_pave", "PATIO");
                type(f, "cb_lead_source", "RADIO");
                Ui.Get<CheckBox>(f, "cbIsCompany").Checked = true;
                Ui.Set(f, "tbCompanyname", "STONE WORKS");
                Ui.Get<CheckBox>(f, "cbNonlead").Checked = true;
                Ui.Get<CheckBox>(f, "cbCouldNotSell").Checked = true;
            });
            // A lead saved without a chosen client first asks to create one, then reports Created.
            Assert.Equal(new[] { "Do you want to create a new client?", "Created" }, Ui.Messages);
            // The typed lookups are stored by name, and hear_about_us gets the new RADIO's id 2.
            // Could-not-sell stores complete as 3.
            Assert.Equal("STONE|SAM|RITA REP|GARDEN|PATIO|RADIO|2|1|STONE WORKS|1|3|admin|Driveway;",
                lead("surname, first_names, allocated_to, street_type, area_to_pave, lead_source, hear_about_us, is_company, company_name, non_lead, complete, loaded_by, to_clean"));
            // The address is the number, street, an empty line, the suburb and town picks, and the
            // suburb's code, separated by newlines.
            Assert.Equal("12\nMAIN RD\n\nNorth\nEastpark\n2191", lead("address"));
            Assert.Equal("STONE|SAM|0820000000|GARDEN", TestDb.Scalar("SELECT CONCAT_WS('|', surname, name, telc, street_type) FROM client WHERE id = @p0", int.Parse(lead("client"))));
            // Each typed value was added to its lookup table and got id 2, after the seeded id 1.
            Assert.Equal("GARDEN|PATIO|RADIO", TestDb.Scalar("SELECT CONCAT_WS('|', (SELECT name FROM lead_type WHERE id = 2), (SELECT name FROM to_clean WHERE id = 2), (SELECT name FROM hear_about_us WHERE id = 2))"));
        }

        [Fact]
        public void ASavedLeadIsChangedAndReopensAsSaved()
        {
            newLead("STONE", f => type(f, "cb_street_type", "GARDEN"));
            Assert.Equal("1", string.Join(",", listed()));
            openListed(1, f =>
            {
                Assert.Equal("SAM@EXAMPLE.COM", Ui.Get<ToolTip>(f, "ToolTip1").GetToolTip(Ui.Get<Control>(f, "tb_email")));
                Ui.Set(f, "tb_tel_cell", "0831111111");
                Ui.Set(f, "tb_comment", "Call after five");
                // The comment is appended to the comments box with the user's name and is saved
                // with the lead.
                click(f, "btn_add_comment");
                type(f, "cb_suburb", "WESTSIDE");
                Ui.Get<CheckBox>(f, "cbNonlead").Checked = true;
                click(f, "btn_save");
            });
            Assert.Equal("Updated", Ui.Messages.Last());
            // Index 5 lists non-leads, where lead 1 now belongs after the change.
            Ui.Get<ComboBox>(list, "cbLeadType").SelectedIndex = 5;
            click(list, "btnLoadLeads");
            Assert.Equal("0831111111", TestDb.Scalar("SELECT telc FROM client"));
            openListed(1, f =>
            {
                Assert.Equal("0831111111", Ui.Get<Control>(f, "tb_tel_cell").Text);
                Assert.Contains("(admin ) : Call after five", Ui.Get<Control>(f, "tb_comments").Text);
                Assert.Equal("GARDEN", Ui.Get<ComboBox>(f, "cb_street_type").SelectedItem + "");
                Assert.Equal("RITA REP", Ui.Get<ComboBox>(f, "cb_allocated_to").Text);
                Assert.True(Ui.Get<CheckBox>(f, "cbNonlead").Checked);
                Ui.Messages.Clear();
                click(f, "btn_save");
            });
            // A second save with nothing changed asks nothing and reports only Updated.
            Assert.Equal(new[] { "Updated" }, Ui.Messages);
            // Saving GARDEN again reuses the lookup instead of adding a second row.
            Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM lead_type WHERE name = 'GARDEN'"));
            Assert.Equal(1, TestDb.Scalar("SELECT non_lead FROM leads WHERE id = 1"));
            Assert.Equal("WESTSIDE", TestDb.Scalar("SELECT suburb FROM leads WHERE id = 1"));
        }

        [Fact]
        public void ALeadWhoseClientIsGoneOpensAndOffersANewClient()
        {
            // Client 99 doesn't exist, so the lead points at a missing client.
            TestDb.Scalar("INSERT INTO leads (id, surname, first_names, loaded_date, complete, deleted, non_lead, client) VALUES (1, 'GONE', 'GUS', @p0, 0, 'no', 0, 99)",
                DateTime.Today.ToString("yyyy-MM-dd HH:mm"));
            click(list, "btnLoadLeads");
            Ui.Messages.Clear();
            openListed(1, f =>
            {
                Assert.Equal("GUS", Ui.Get<Control>(f, "tb_name").Text);
                click(f, "btn_save");
            });
            // Saving offers to create a client and then links the lead to the new one.
            Assert.Equal(new[] { "Do you want to create a new client?", "Updated" }, Ui.Messages);
            Assert.Equal("GONE", TestDb.Scalar("SELECT surname FROM client WHERE id = (SELECT client FROM leads WHERE id = 1)"));
        }

        [Fact]
        public void AClientFoundBySurnameFillsTheLeadAndIsKeptOnIt()
        {
            TestDb.Scalar("INSERT INTO client (id, title, name, surname, number, street, area, suburb, telc, email) VALUES (7, 'Mrs', 'ANN', 'STONEHAM', '4', 'OAK ST', 'North', 'Eastpark', '0720000000', 'ANN@EXAMPLE.COM')");
            newLead("STONE", f =>
            {
                Ui.Set(f, "tb_surname", "STO");
                // STO matches only STONEHAM. Selecting it copies the client's details into the
                // lead form.
                click(f, "btnsearchsurname", c =>
                {
                    Assert.Equal(1, Ui.Get<ListView>(c, "listClients").Items.Count);
                    Ui.Get<ListView>(c, "listClients").Items[0].Selected = true;
                    Ui.Click(c, "btnSelect");
                });
                Assert.Equal("ANN", Ui.Get<Control>(f, "tb_name").Text);
                Assert.Equal("0720000000", Ui.Get<Control>(f, "tb_tel_cell").Text);
            });
            // With a client chosen from the search, no new-client question is asked.
            Assert.Equal(new[] { "Created" }, Ui.Messages);
            Assert.Equal("7|STONEHAM|ANN|OAK ST", lead("client, surname, first_names, street_name"));
            // The chosen client is reused, so no second client row appears.
            Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM client"));
        }

        [Fact]
        public void TheLeadIsEmailedToItsSalesRepAndPrintedToPdf()
        {
            newLead("STONE");
            openListed(1, f =>
            {
                click(f, "btnEmailLead");
                click(f, "btnPrintToPDF");
            });
            // Mail is written to mail-*.txt files in the working folder, and the newest one by
            // write time belongs to this test.
            string mail = File.ReadAllText(Directory.GetFiles(".", "mail-*.txt").OrderBy(File.GetLastWriteTime).Last());
            Assert.StartsWith("To: rita@example.com\nSubject: Lead# 1\n", mail);
            Assert.Contains("Customer: Mr SAM STONE", mail);
            // The PDF is read as plain text, so the assertions look for its uncompressed lines.
            string pdf = File.ReadAllText(@"C:\Solteren\Allafen\Leads\Lead 1.pdf");
            Assert.Contains("Lead: 1", pdf);
            Assert.Contains("Sales rep: RITA REP", pdf);
            Assert.Contains("Customer: Mr SAM STONE", pdf);
        }

        [Fact]
        public void CreateOrderNeedsASalesRepAndATypedLeadSourceMustBeNew()
        {
            newLead("STONE", f => Ui.Get<ComboBox>(f, "cb_allocated_to").SelectedIndex = -1);
            // Added elsewhere after this program loaded its lists.
            TestDb.Scalar("INSERT INTO hear_about_us (id, name) VALUES (2, 'RADIO')");
            openListed(1, f =>
            {
                Ui.Messages.Clear();
                click(f, "btn_createOrder");
                Assert.Equal(new[] { "Lead not allocated to sales rep" }, Ui.Messages);
                type(f, "cb_lead_source", "RADIO");
                Ui.Messages.Clear();
                click(f, "btn_save");
                // Typing a source that already exists in the database is refused, even though the
                // loaded list lacks it.
                Assert.Equal(new[] { "Lead source already exists\nPlease select it from the list" }, Ui.Messages);
            });
            Assert.Equal(2L, TestDb.Scalar("SELECT COUNT(*) FROM hear_about_us"));
            // Neither refused action wrote a job card, and the lookup still holds only the two
            // rows.
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM jobcard"));
        }

        [Fact]
        public void AnOrderIsCreatedFromTheLeadAndTheContractClientsJobCardsShown()
        {
            newLead("STONE");
            List<string> jobCards = null;
            openListed(1, f =>
            {
                type(f, "cb_area_to_pave", "POOL");
                Ui.Get<CheckBox>(f, "cbContractClient").Checked = true;
                // Creating the order opens the order window and, for a contract client, a list of
                // the client's job cards. The callback handles both.
                click(f, "btn_createOrder", w =>
                {
                    if (w is OrderWindow)
                    {
                        Assert.Equal("STONE", Ui.Get<Control>(w, "tb_surname").Text);
                        click(w, "btnbalance");
                        click(w, "btn_save");
                        // The window is closed here only if saving didn't already close it with
                        // OK.
                        if (w.DialogResult != DialogResult.OK) w.Close();
                    }
                    else
                    {
                        // Each entry is the job card id and the third column, the address.
                        jobCards = Ui.Get<ListView>(w, "listJobs").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToList();
                        w.Close();
                    }
                });
            });
            // Creating the order marks the lead complete and saves the newly typed area to pave.
            Assert.Equal("1|POOL", lead("complete, area_to_pave"));
            int card = Convert.ToInt32(TestDb.Scalar("SELECT id FROM jobcard WHERE lead = 1"));
            Assert.Equal(new[] { card + " 12 MAIN RD" }, jobCards);
        }
    }
}
