using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Orders;
using Xunit;
using Timer = System.Windows.Forms.Timer;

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
            TestDb.Scalar("INSERT INTO employee (id, employee_name, employee_role, email, password) VALUES (2, 'RITA REP', 'Sales Rep', 'rita@example.com', 'x')");
            TestDb.Scalar("INSERT INTO lead_type (id, name) VALUES (1, 'Residential')");
            TestDb.Scalar("INSERT INTO to_clean (id, name) VALUES (1, 'Driveway')");
            TestDb.Scalar("INSERT INTO hear_about_us (id, name) VALUES (1, 'Web')");
            TestDb.Scalar("INSERT INTO area (id, name) VALUES (1, 'North')");
            TestDb.Scalar("INSERT INTO suburb (id, area, code, name) VALUES (1, 1, 2191, 'Eastpark')");
            TestDb.LoginAsAdmin();
            for (int i = 0; i < 50 && AllafenCache.getCache().AllafenWrapper.suburblist.Count == 0; i++)
            {
                Thread.Sleep(100);
            }
            main = new Form1();
            main.Show();
            Ui.Get<ToolStripMenuItem>(main, "ordersAndLeadsToolStripMenuItem").PerformClick();
            list = Application.OpenForms.OfType<OrdersMain>().Last();
            Ui.Get<TabControl>(list, "tabControl1").SelectedTab = Ui.Get<TabPage>(list, "tabLeads");
        }

        public void Dispose()
        {
            list.Close();
            main.Close();
        }

        /// <summary>
        /// Runs action while a timer answers what it opens: message boxes Yes (texts kept in
        /// Ui.Messages), other dialogs handed to answer, else closed. A timer of its own per call,
        /// as a timer does not tick while its tick runs a dialog.
        /// </summary>
        private static void answering(Action action, Action<Form> answer = null)
        {
            List<Form> seen = new List<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (!f.Modal || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Ui.Messages.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f) + "");
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                    }
                    else if (answer != null)
                    {
                        answer(f);
                    }
                    else
                    {
                        f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>Clicks a button on its tab, answering what it opens.</summary>
        private static void click(Form form, string button, Action<Form> answer = null)
        {
            Control c = Ui.Get<Control>(form, button);
            for (Control p = c; p != null; p = p.Parent)
            {
                if (p is TabPage)
                    ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            }
            answering(() => Ui.Click(form, button), answer);
        }

        private static void pick(Form f, string combo, string text)
        {
            ComboBox c = Ui.Get<ComboBox>(f, combo);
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

        private void openListed(int id, Action<Form> work)
        {
            foreach (ListViewItem item in Ui.Get<ListView>(list, "listLeads").Items)
            {
                item.Selected = item.Text == id.ToString();
            }
            answering(() => Ui.Call(list, "listLeads_DoubleClick", list, EventArgs.Empty), work);
        }

        [Fact]
        public void Explore()
        {
            Ui.Messages.Clear();
            answering(() => Ui.Click(list, "btnNewLead"), f =>
            {
                fill(f, "STONE");
                Ui.Get<ComboBox>(f, "cb_street_type").SelectedIndex = -1;
                Ui.Set(f, "cb_street_type", "GARDEN");
                Ui.Get<ComboBox>(f, "cb_area_to_pave").SelectedIndex = -1;
                Ui.Set(f, "cb_area_to_pave", "PATIO");
                Ui.Get<ComboBox>(f, "cb_lead_source").SelectedIndex = -1;
                Ui.Set(f, "cb_lead_source", "RADIO");
                answering(() => Ui.Click(f, "btn_save"));
            });
            Console.WriteLine("MSG1: " + string.Join("|", Ui.Messages));
            Console.WriteLine("ROW: " + TestDb.Scalar("SELECT CONCAT_WS('|', id, surname, allocated_to, street_type, area_to_pave, lead_source, hear_about_us, client, to_clean) FROM leads"));
            Ui.Messages.Clear();
            openListed(1, f =>
            {
                Console.WriteLine("OPEN: st=" + Ui.Get<ComboBox>(f, "cb_street_type").Text + " area=" + Ui.Get<ComboBox>(f, "cb_area_to_pave").Text);
                click(f, "btn_createOrder", w => { Console.WriteLine("DIALOG " + w.GetType().Name); w.Close(); });
                Console.WriteLine("MSG2: " + string.Join("|", Ui.Messages));
                Ui.Messages.Clear();
                click(f, "btnEmailLead");
                Console.WriteLine("MSG3: " + string.Join("|", Ui.Messages));
                Ui.Messages.Clear();
                click(f, "btnPrintToPDF");
                Console.WriteLine("MSG4: " + string.Join("|", Ui.Messages));
                Ui.Messages.Clear();
                Ui.Set(f, "tb_surname", "ST");
                click(f, "btnsearchsurname", c => { Console.WriteLine("PICK " + c.GetType().FullName + " " + Ui.Get<ListView>(c, "listClients").Items.Count); Ui.Get<ListView>(c, "listClients").Items[0].Selected = true; Ui.Click(c, "btnSelect"); });
                Console.WriteLine("AFTER PICK: " + Ui.Get<Control>(f, "tb_surname").Text + " " + Ui.Get<Control>(f, "tb_name").Text);
                f.Close();
            });
            Console.WriteLine("FILES: " + string.Join(" ; ", Directory.GetFiles(".").Where(x => x.Contains("mail") || x.Contains("Lead"))));
            Console.WriteLine("ROW2: " + TestDb.Scalar("SELECT CONCAT_WS('|', id, street_type, area_to_pave, complete) FROM leads"));
            Console.WriteLine("COUNTS: " + TestDb.Scalar("SELECT CONCAT_WS('|', (SELECT COUNT(*) FROM hear_about_us), (SELECT COUNT(*) FROM to_clean), (SELECT COUNT(*) FROM lead_type), (SELECT COUNT(*) FROM client), (SELECT COUNT(*) FROM jobcard))"));
        }
    }
}
