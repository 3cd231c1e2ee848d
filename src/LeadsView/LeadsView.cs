/*
 * Edits a single lead in a Windows form and turns it into an order, a PDF sheet or an Outlook
 * email. The constructor fills the lookup lists from the cache and decides which buttons are
 * enabled, and Load then copies the lead, and any linked client, into the controls. Save and
 * Create Order both copy the controls back into the shared leadSet, resolve or create lookup rows,
 * rebuild the address text, create or update the client, and persist through the cache connection.
 * Create Order also runs checkFields first, then opens an order window and marks the lead complete
 * when that window returns OK. The PDF and email output read the controls directly rather than the
 * saved lead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Allafen.Objects;
using Allafen.Cache;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using Allafen.Orders;

namespace Allafen.LeadsView
{
    public partial class LeadsView : Form
    {
        /// <summary>
        /// The lead being edited; every handler reads and writes this one object, and a first save
        /// replaces it with the object the connection returns so later code sees its id.
        /// </summary>
        private Leads leadSet;
        /// <summary>
        /// True until the first save; it selects the insert path that stamps loaded_date, and it
        /// disables order creation in the constructor.
        /// </summary>
        private Boolean newLead = true;
        /// <summary>
        /// Client tied to this lead. It starts as a new object, so its id decides whether a save
        /// asks to create a client; setclient replaces it with a stored record so later saves
        /// update that record instead.
        /// </summary>
        private Client client = new Client();

        /// <summary>
        /// Order list form handed on to each order window; stays null unless setOrderForm is called
        /// before Create Order is used.
        /// </summary>
        private OrdersMain orderForm;
        /// <summary>
        /// Shows the full email address on hover; its text is set once in Load and does not follow
        /// later edits.
        /// </summary>
        private ToolTip ToolTip1 = new ToolTip();

        /// <summary>
        /// obj must be null or a Leads instance, because any other type throws at the cast. Button
        /// states are decided in sequence below, so a later rule can override an earlier one.
        /// </summary>
        public LeadsView(Object obj, Boolean newLead)
        {
            InitializeComponent();

           // Each list comes from the cache wrapper and is filled before loadLead runs, so
           // assigning Text in loadLead can match an existing item.
           cb_allocated_to.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getSalesRepEmployeesCB());
            cb_lead_source.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getHearAboutUsCB());
            cb_suburb.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getAreasCB());
            // Although named for street type, this box holds lead types, and the save path stores
            // the chosen type's name in street_type.
            cb_street_type.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getLeadTypeCB());
            cb_area_to_pave.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getToCleanCB());

            // A null obj starts a blank lead credited to the signed-in employee; a passed lead
            // keeps its own loader and shows its number.
            if (obj == null)
            {
                leadSet = new Leads();
                lbl_loaded_by.Text = "Loaded by: " + AllafenCache.getCache().employee.employee_name;
            }
            else
            {
                leadSet = (Leads)obj;
                lbl_loaded_by.Text = "Loaded by: " + leadSet.loaded_by;
                lbl_lead_number.Text = "Lead #: " + leadSet.id;
            }
            this.newLead = newLead;
            // A new lead has no id yet, so order creation starts disabled.
            if (newLead)
            {
                btn_createOrder.Enabled = false;
            }
            // When the wrapper's LeadTypeToCache is non-zero, editing is allowed only for a lead
            // with complete 0 and deleted "no". This re-enable step does not look at newLead, so
            // it can turn Create Order back on for a new lead.
            if (AllafenCache.getCache().AllafenWrapper.LeadTypeToCache != 0)
            {
                btn_save.Enabled = false;
                btn_add_comment.Enabled = false;
                btn_createOrder.Enabled = false;
                if (leadSet != null)
                {
                    if (leadSet.complete == 0 && leadSet.deleted == "no")
                    {
                        btn_save.Enabled = true;
                        btn_add_comment.Enabled = true;
                        btn_createOrder.Enabled = true;
                    }
                }
            }
            else
            {
                // With LeadTypeToCache at zero, only a lead with complete 1 is locked; a
                // could-not-sell lead (3) stays editable.
                if (leadSet.complete == 1)
                {
                    btn_save.Enabled = false;
                    btn_add_comment.Enabled = false;
                    btn_createOrder.Enabled = false;
                }
            }

            // Runs last, so an employee without lead rights gets all three buttons disabled
            // whatever the rules above decided.
            if (AllafenCache.getCache().employee.can_create_leads == 0)
            {
                btn_save.Enabled = false;
                btn_add_comment.Enabled = false;
                btn_createOrder.Enabled = false;
            }
            // complete carries several states: 1 is set once an order is created and 3 means the
            // lead could not sell; this checkbox mirrors only the value 3.
            cbCouldNotSell.Checked = (leadSet.complete == 3) ? true : false;

            // Delays are in milliseconds: the tip appears after one second, hides after five, and
            // reappears after half a second when moving between controls; ShowAlways keeps it
            // working while the form is inactive.
            ToolTip1.AutoPopDelay = 5000;
            ToolTip1.InitialDelay = 1000;
            ToolTip1.ReshowDelay = 500;
            ToolTip1.ShowAlways = true;


            
        }

        private void LeadsView_Load(object sender, EventArgs e)
        {
            // loadLead must run before the tool tip is set so the email box already holds the
            // stored address.
            loadLead();
            ToolTip1.SetToolTip(tb_email, tb_email.Text);
        }


        private void btn_save_Click(object sender, EventArgs e)
        {
            // Unlike order creation, saving runs no checkFields pass, so any field may be stored
            // empty.
            leadSet.is_company = cbIsCompany.Checked ? 1 : 0;
            leadSet.company_name = tbCompanyname.Text;
            leadSet.non_lead = cbNonlead.Checked ? 1 : 0; 
            // This copy of the address box is replaced further down by the rebuilt address.
            leadSet.address = tb_address.Text;
            leadSet.allocated_to = cb_allocated_to.Text;
            // Stored as text in year-month-day order with 24-hour time, the same format order
            // creation writes.
            leadSet.appointment_date = dtp_appointment_date.Value.ToString("yyyy-MM-dd HH:mm:ss");
            leadSet.cell_tel = tb_tel_cell.Text;
            leadSet.comment = tb_comments.Text;
            leadSet.complex_name = tb_complex_name.Text;
            leadSet.first_names = tb_name.Text;
            leadSet.home_tel = tb_tel_home.Text;
            leadSet.home_type = cb_home_type.Text;
            leadSet.street_number = tb_number.Text;
            leadSet.street_name = tb_street.Text;
            leadSet.suburb = cb_suburb.Text;
            leadSet.surname = tb_surname.Text;
            leadSet.title = cb_title.Text;
            leadSet.town = cb_town.Text;
            leadSet.vat_number = tb_vat_number.Text;
            leadSet.work_tel = tb_tel_work.Text;
            leadSet.lead_source = cb_lead_source.Text;
            leadSet.email_address = tb_email.Text;
            leadSet.residential_or_commercial = cb_residential_or_commercial.Text;
            // Joins each clean item's Tag with a trailing ";", e.g. tags "Roof" and "Wall" give
            // "Roof;Wall;". loadLead splits on ";" and drops empty pieces, so the trailing
            // separator does not create an extra item.
            String toclean = "";
            foreach (ListViewItem s in listViewClean.Items)
            {
                if (((String)s.Tag).Length > 0)
                {
                    toclean += ((String)s.Tag)+";";
                }
            }
            leadSet.to_clean = toclean;
            // A picked list item supplies the lookup row directly. Typed text that matches no item
            // is looked up by name: if no row exists one is created and used, and if a row exists
            // the save stops so the user picks it from the list. hear_about_us stores the row id,
            // while the two lookups below store the name.
            ComboBoxItem cbi = (ComboBoxItem)cb_lead_source.SelectedItem;
            if (cbi != null)
            {
                Hear_about_us cr = (Hear_about_us)cbi.tag;
                leadSet.hear_about_us = cr.id;
            }
            else
            {
                if (AllafenCache.getCache().connect.retrieveAll(new Hear_about_us(), "WHERE `name` like '" + escapeSql(cb_lead_source.Text) + "'").Count == 0)
                {
                    Hear_about_us cr = new Hear_about_us();
                    cr.deleted = "no";
                    cr.name = cb_lead_source.Text;
                    Hear_about_us res = (Hear_about_us)AllafenCache.getCache().connect.save(cr);
                    leadSet.hear_about_us = res.id;
                }
                else
                {
                    MessageBox.Show("Lead source already exists\nPlease select it from the list");
                    return;
                }
            }
            // Same resolution for the area to clean; the lead keeps only this single name in
            // area_to_pave, while the full selection already went into to_clean.
            cbi = (ComboBoxItem)cb_area_to_pave.SelectedItem;
            if (cbi != null)
            {
                To_clean cr = (To_clean)cbi.tag;
                leadSet.area_to_pave = cr.name;
            }
            else
            {
                // Because this runs after the lead-source step, a stop here keeps any lead-source
                // row that step just created, and leadSet keeps the values copied so far without
                // being saved.
                if (AllafenCache.getCache().connect.retrieveAll(new To_clean(), "WHERE `name` like '" + escapeSql(cb_area_to_pave.Text) + "'").Count == 0)
                {
                    To_clean cr = new To_clean();
                    cr.deleted = "no";
                    cr.name = cb_area_to_pave.Text;
                    To_clean res = (To_clean)AllafenCache.getCache().connect.save(cr);
                    leadSet.area_to_pave = res.name;
                 }
                else
                {
                    MessageBox.Show("To clean already exists\nPlease select it from the list");
                    return;
                }
                
            }
            // Same resolution for the lead type, stored by name in street_type.
            cbi = (ComboBoxItem)cb_street_type.SelectedItem;
            if (cbi != null)
            {
                Lead_type cr = (Lead_type)cbi.tag;
                leadSet.street_type = cr.name;
            }
            else
            {
                if (AllafenCache.getCache().connect.retrieveAll(new Lead_type(), "WHERE `name` like '" + escapeSql(cb_street_type.Text) + "'").Count == 0)
                {
                    Lead_type cr = new Lead_type();
                    cr.deleted = "no";
                    cr.name = cb_street_type.Text;
                    Lead_type res = (Lead_type)AllafenCache.getCache().connect.save(cr);
                    leadSet.street_type = res.name;
                }
                else
                {
                    MessageBox.Show("Lead type already exists\nPlease select it from the list");
                    return;
                }
            }

            // The postal code comes from the Suburb behind the selected item in the box labelled
            // Suburb; with no selected item, such as text typed but never matched, the address
            // ends in "0".
            ComboBoxItem cbi1 = (ComboBoxItem)cb_town.SelectedItem;

            string code = "0";
            if (cbi1 != null)
            {
                Suburb suburb = (Suburb)cbi1.tag;

                code = suburb.code.ToString();
            }

            // Rebuilt from the parts on every save as six lines in this order: number, street,
            // complex, area, suburb, code. For example number 12, street MAIN, an empty complex
            // and code 0 give "12", "MAIN", a blank line, the two place names and "0". The
            // read-only address box is then refreshed to match.
            leadSet.address = tb_number.Text + Environment.NewLine +
                            tb_street.Text + Environment.NewLine +
                            tb_complex_name.Text + Environment.NewLine +
                            cb_suburb.Text + Environment.NewLine +
                            cb_town.Text + Environment.NewLine + code;
            tb_address.Text = leadSet.address;

            // A null or empty loader is credited to the current employee; an existing loader is
            // never overwritten.
            if (leadSet.loaded_by == null)
            {
                leadSet.loaded_by = AllafenCache.getCache().employee.employee_name;
            }
            else if (leadSet.loaded_by == "")
            {
                leadSet.loaded_by = AllafenCache.getCache().employee.employee_name;
            }

            // A lead with no deleted flag is stored as not deleted.
            if (leadSet.deleted == null)
            {
                leadSet.deleted = "no";
            }
            // The client's area takes the box labelled Area (cb_suburb) and its suburb the box
            // labelled Suburb (cb_town); setclient reads them back the same way, so a round trip
            // keeps both values.
            client.title = cb_title.Text;
            client.name = tb_name.Text;
            client.number = tb_number.Text;
            client.address = tb_address.Text;
            client.complex = tb_complex_name.Text;
            client.email = tb_email.Text;
            client.street = tb_street.Text;
            client.surname = tb_surname.Text;
            client.telc = tb_tel_cell.Text;
            client.telh = tb_tel_home.Text;
            client.telw = tb_tel_work.Text;
            client.vat = tb_vat_number.Text;
            client.home_type = cb_home_type.Text;
            client.residential_commercial = cb_residential_or_commercial.Text;
            client.area = cb_suburb.Text;
            client.suburb = cb_town.Text;
            client.street_type = cb_street_type.Text;

            // A client without a positive id is created only if the user answers Yes; answering No
            // leaves leadSet.client as it was. A client that already has an id is updated without
            // asking.
            if (client.id <= 0)
            {
                if (MessageBox.Show("Do you want to create a new client?", "CREATE CLIENT", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Client c = (Client)AllafenCache.getCache().connect.save(client);
                    leadSet.client = c.id;
                }
            }
            else
            {
                AllafenCache.getCache().connect.save(client);
                leadSet.client = client.id;
            }
            // Checking Could not sell sets complete to 3; clearing it resets only a 3 back to 0,
            // so a lead with complete 1 keeps that value.
            if (cbCouldNotSell.Checked)
            {
                leadSet.complete = 3;
            }
            else if ( leadSet.complete == 3)
            {
                leadSet.complete = 0;
            }
            // A new lead is inserted with its loaded date, and the returned object replaces
            // leadSet so its new id can be shown; both paths then close the form.
            if (newLead)
            {
               
                leadSet.loaded_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                leadSet = (Leads)AllafenCache.getCache().connect.save(leadSet);
                newLead = false;
                lbl_lead_number.Text = "Lead #: " + leadSet.id;
                MessageBox.Show("Created");
                Close();
                
            }
            else
            {
                AllafenCache.getCache().connect.save(leadSet);
                MessageBox.Show("Updated");
                Close();
            }
        }

        private void loadLead()
        {
            // The stored list is split on ";" with empty pieces skipped; each piece becomes both
            // the item text and its Tag, which is what the save reads back.
            if (leadSet.to_clean != null)
            {
                try
                {
                    string[] items = leadSet.to_clean.Split(';');
                    foreach (string item in items)
                    {
                        if (item.Length > 0)
                        {
                            ListViewItem lvi = new ListViewItem(item);
                            lvi.Tag = item;
                            listViewClean.Items.Add(lvi);
                        }
                    }
                }
                catch { }
            }
            // Copied as stored; it is regenerated from the parts only when the lead is saved or an
            // order is created.
            tb_address.Text = leadSet.address;
            cb_allocated_to.Text = leadSet.allocated_to;
            try
            {
                // A null or unparsable date throws and is swallowed, leaving the picker at the
                // value it started with.
                dtp_appointment_date.Value = Convert.ToDateTime(leadSet.appointment_date);
            }
            catch { }
            // The clean list is already filled, so if this assignment selects an item and raises
            // the area-to-clean handler, the duplicate check keeps that name from being listed
            // twice.
            cb_area_to_pave.Text = leadSet.area_to_pave;
            tb_tel_cell.Text = leadSet.cell_tel;
            tb_complex_name.Text = leadSet.complex_name;
            tb_name.Text = leadSet.first_names;
            tb_tel_home.Text = leadSet.home_tel;
            cb_home_type.Text = leadSet.home_type;
            tb_number.Text = leadSet.street_number;
            tb_street.Text = leadSet.street_name;
            cb_residential_or_commercial.Text = leadSet.residential_or_commercial;
            // Area is set before suburb: four or more characters in the area box can select an
            // area, which refills the suburb list, so the suburb text set next can match an item
            // in the new list.
            cb_suburb.Text = leadSet.suburb;
            tb_surname.Text = leadSet.surname;
            cb_title.Text = leadSet.title;
            cb_town.Text = leadSet.town;
            tb_vat_number.Text = leadSet.vat_number;
            tb_tel_work.Text = leadSet.work_tel;
            tb_email.Text = leadSet.email_address;
            cb_lead_source.Text = leadSet.lead_source;
            tb_comments.Text = leadSet.comment;
            cb_street_type.Text = leadSet.street_type;
            cbIsCompany.Checked = leadSet.is_company == 1 ? true : false;
            cbNonlead.Checked = leadSet.non_lead == 1;
            tbCompanyname.Text = leadSet.company_name;
            
            // The linked client record is applied last, so its contact details replace the copies
            // stored on the lead. A client record that no longer exists leaves the lead's own
            // details, and the next save offers to create a client.
            if (leadSet.client > 0)
            {
                ArrayList clients = AllafenCache.getCache().connect.retrieveAll(new Client(), "WHERE id = " + leadSet.client);
                if (clients.Count > 0)
                {
                    setclient(clients[0]);
                }
            }
        }

        /// <summary>
        /// Appends a stamped line in the form "yyyy-MM-dd HH:mm - (Name ) : text" to the history,
        /// which reaches the lead only when Save or Create Order copies tb_comments into
        /// leadSet.comment. The entry box is cleared even when it was empty.
        /// </summary>
        private void btn_add_comment_Click(object sender, EventArgs e)
        {
            if (tb_comment.Text != "")
            {
                tb_comments.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " - (" + AllafenCache.getCache().employee.employee_name + " ) : " + tb_comment.Text + Environment.NewLine;
            }
            tb_comment.Text = "";
        }

        /// <summary>
        /// Auto-completes once the text has four or more characters by selecting the first item
        /// whose text starts with it. The match is case-sensitive and culture-sensitive, because
        /// IndexOf(string) is used without a comparison type.
        /// </summary>
        private void cb_suburb_TextChanged(object sender, EventArgs e)
        {
            if (cb_suburb.Text.Length > 3)
            {
                int i = 0;
                foreach (object o in cb_suburb.Items)
                {
                    ComboBoxItem cbi = (ComboBoxItem)cb_suburb.SelectedItem;
                    if (o.ToString().IndexOf(cb_suburb.Text) == 0)
                    {
                        // Selecting the item replaces the box text with the item's full text, so
                        // the caret position comes from that text: typing "ABCD" with "ABCDEFG"
                        // listed selects it and puts the caret after the sixth character.
                        cb_suburb.SelectedIndex = i;
                        cb_suburb.Select(cb_suburb.Text.Length - 1, 0);
                        return;
                    }
                    i++;

                }
            }
        }

        private void cb_suburb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An area that matches no item has no suburbs to list.
            ComboBoxItem cbi = (ComboBoxItem)cb_suburb.SelectedItem;
            // Cleared first so the suburb list holds only the suburbs of the area now selected,
            // fetched by that area item's id.
            cb_town.Items.Clear();
            if (cbi != null)
            {
                cb_town.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getSuburbsCB(cbi.id));
            }
        }

        /// <summary>
        /// Same auto-complete rule as the area box, applied to the suburb list that the area
        /// selection filled.
        /// </summary>
        private void cb_town_TextChanged(object sender, EventArgs e)
        {
            if (cb_town.Text.Length > 3)
            {
                int i = 0;
                foreach (object o in cb_town.Items)
                {
                    ComboBoxItem cbi = (ComboBoxItem)cb_town.SelectedItem;
                    if (o.ToString().IndexOf(cb_town.Text) == 0)
                    {
                        cb_town.SelectedIndex = i;
                        cb_town.Select(cb_town.Text.Length - 1, 0);
                        return;
                    }
                    i++;

                }
            }
        }
        /// <summary>
        /// Returns one missing or invalid field per line, named as on the form, or an empty string
        /// when everything passes; only order creation calls it. A lead marked Non Lead skips every
        /// check.
        /// </summary>
        private string checkFields()
        {
            string response = "";
            if (cbNonlead.Checked)
            {
                return response;
            }
            if (cb_title.Text == "")
            {
                response += "Title" + Environment.NewLine;

            }
            if (tb_name.Text == "")
            {
                response += "Name" + Environment.NewLine;

            }
            if (tb_surname.Text == "")
            {
                response += "Surname" + Environment.NewLine;

            }
            if (tb_tel_cell.Text == "")
            {
                response += "Tel(C)" + Environment.NewLine;

            }
            // The street number must be present and must pass the wrapper's isNumeric check with
            // NumberStyles.Integer.
            if (tb_number.Text == "")
            {
                response += "Number" + Environment.NewLine;

            }
            else if (!AllafenCache.getCache().AllafenWrapper.isNumeric(tb_number.Text, System.Globalization.NumberStyles.Integer))
            {
                response += "Number: Needs to be a numeric value";
            }
            if (tb_street.Text == "")
            {
                response += "Street" + Environment.NewLine;

            }
            // cb_suburb is the box labelled Area and cb_town the one labelled Suburb, hence the
            // names reported.
            if (cb_suburb.Text == "")
            {
                response += "Area" + Environment.NewLine;

            }
            if (cb_town.Text == "")
            {
                response += "Suburb" + Environment.NewLine;

            }
            if (cb_residential_or_commercial.Text == "")
            {
                response += "Residential or commercial" + Environment.NewLine;

            }
            if (cb_home_type.Text == "")
            {
                response += "Home type" + Environment.NewLine;

            }
            if (cb_street_type.Text == "")
            {
                response += "Street type" + Environment.NewLine;

            }
            if (cb_area_to_pave.Text == "")
            {
                response += "Area to clean" + Environment.NewLine;

            }
            // "NONE" and "none" are accepted as placeholders; any other non-empty text, including
            // other casings of that word, must pass the wrapper's IsValidEmail.
            if (tb_email.Text == "")
            {
                response += "Email (enter 'NONE' or valid email address)" + Environment.NewLine;

            }
            if (tb_email.Text != "" )
            {
                if ( tb_email.Text != "NONE" && tb_email.Text != "none")
                {
                    if (!AllafenCache.getCache().AllafenWrapper.IsValidEmail(tb_email.Text))
                    {
                        response += "Invalid email address" + Environment.NewLine;
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Null becomes an empty string; other text goes through MySqlHelper.EscapeString so quotes
        /// inside a name do not end the quoted literal in the WHERE strings built in this class.
        /// </summary>
        private static string escapeSql(string value)
        {
            if (value == null)
            {
                return "";
            }
            return global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Runs the save steps with validation, saves the lead, then opens an order window filled
        /// from it. The lead is saved before the window opens, so cancelling the order still keeps
        /// the edits; only an OK result marks the lead complete and closes this form.
        /// </summary>
        private void btn_createOrder_Click(object sender, EventArgs e)
        {
            // The combo box is consulted only when the stored rep is an empty string; if it is
            // empty too, the action stops before anything is saved.
            if (leadSet.allocated_to == "")
            {
                leadSet.allocated_to = cb_allocated_to.Text;
                if (leadSet.allocated_to == "")
                {
                    MessageBox.Show("Lead not allocated to sales rep");
                    return;
                }                    
            }
            string response = checkFields();
            if (response.Length > 0)
            {
                MessageBox.Show("Please enter the following data:\n" + response);
                return;
            }

            // Unlike the save path, this copy does not rebuild to_clean from the clean list, so
            // the lead keeps the to_clean it already had.
            leadSet.is_company = cbIsCompany.Checked ? 1 : 0;
            leadSet.company_name = tbCompanyname.Text;
            leadSet.non_lead = cbNonlead.Checked ? 1 : 0;
            leadSet.address = tb_address.Text;
            leadSet.allocated_to = cb_allocated_to.Text;
            leadSet.appointment_date = dtp_appointment_date.Value.ToString("yyyy-MM-dd HH:mm:ss");
            leadSet.cell_tel = tb_tel_cell.Text;
            leadSet.comment = tb_comments.Text;
            leadSet.complex_name = tb_complex_name.Text;
            leadSet.first_names = tb_name.Text;
            leadSet.home_tel = tb_tel_home.Text;
            leadSet.home_type = cb_home_type.Text;
            leadSet.street_number = tb_number.Text;
            leadSet.street_name = tb_street.Text;

            // Lookups resolve as in save but in this order: area to clean, lead type, lead source;
            // a stop in a later one leaves any row created by an earlier one in place.
            ComboBoxItem cbi = (ComboBoxItem)cb_area_to_pave.SelectedItem;
            if (cbi != null)
            {
                To_clean cr = (To_clean)cbi.tag;
                leadSet.area_to_pave = cr.name;
            }
            else
            {
                if (AllafenCache.getCache().connect.retrieveAll(new To_clean(), "WHERE `name` like '" + escapeSql(cb_area_to_pave.Text) + "'").Count == 0)
                {
                    To_clean cr = new To_clean();
                    cr.deleted = "no";
                    cr.name = cb_area_to_pave.Text;
                    To_clean res = (To_clean)AllafenCache.getCache().connect.save(cr);
                    leadSet.area_to_pave = res.name;
                }
                else
                {
                    MessageBox.Show("To clean already exists\nPlease select it from the list");
                    return;
                }

            }

            cbi = (ComboBoxItem)cb_street_type.SelectedItem;
            if (cbi != null)
            {
                Lead_type cr = (Lead_type)cbi.tag;
                leadSet.street_type = cr.name;
            }
            else
            {
                if (AllafenCache.getCache().connect.retrieveAll(new Lead_type(), "WHERE `name` like '" + escapeSql(cb_street_type.Text) + "'").Count == 0)
                {
                    Lead_type cr = new Lead_type();
                    cr.deleted = "no";
                    cr.name = cb_street_type.Text;
                    Lead_type res = (Lead_type)AllafenCache.getCache().connect.save(cr);
                    leadSet.street_type = res.name;
                }
                else
                {
                    MessageBox.Show("Lead type already exists\nPlease select it from the list");
                    return;
                }
            }

            leadSet.suburb = cb_suburb.Text;
            leadSet.surname = tb_surname.Text;
            leadSet.title = cb_title.Text;
            leadSet.town = cb_town.Text;
            leadSet.vat_number = tb_vat_number.Text;
            leadSet.work_tel = tb_tel_work.Text;
            leadSet.lead_source = cb_lead_source.Text;
            leadSet.email_address = tb_email.Text;
            leadSet.residential_or_commercial = cb_residential_or_commercial.Text;
            cbi = (ComboBoxItem)cb_lead_source.SelectedItem;
            if (cbi != null)
            {
                Hear_about_us cr = (Hear_about_us)cbi.tag;
                leadSet.hear_about_us = cr.id;
            }
            else
            {
                if (AllafenCache.getCache().connect.retrieveAll(new Hear_about_us(), "WHERE `name` like '" + escapeSql(cb_lead_source.Text) + "'").Count == 0)
                {
                    Hear_about_us cr = new Hear_about_us();
                    cr.deleted = "no";
                    cr.name = cb_lead_source.Text;
                    Hear_about_us res = (Hear_about_us)AllafenCache.getCache().connect.save(cr);
                    leadSet.hear_about_us = res.id;
                }
                else
                {
                    MessageBox.Show("Lead source already exists\nPlease select it from the list");
                    return;
                }

            }
            ComboBoxItem cbi1 = (ComboBoxItem)cb_town.SelectedItem;

            string code = "0";
            if (cbi1 != null)
            {
                Suburb suburb = (Suburb)cbi1.tag;

                code = suburb.code.ToString();
            }

            leadSet.address = tb_number.Text + Environment.NewLine +
                            tb_street.Text + Environment.NewLine +
                            tb_complex_name.Text + Environment.NewLine +
                            cb_suburb.Text + Environment.NewLine +
                            cb_town.Text + Environment.NewLine + code;
            tb_address.Text = leadSet.address;

            if (leadSet.loaded_by == null)
            {
                leadSet.loaded_by = AllafenCache.getCache().employee.employee_name;
            }
            else if (leadSet.loaded_by == "")
            {
                leadSet.loaded_by = AllafenCache.getCache().employee.employee_name;
            }

            if (leadSet.deleted == null)
            {
                leadSet.deleted = "no";
            }
            client.title = cb_title.Text;
            client.name = tb_name.Text;
            client.number = tb_number.Text;
            client.address = tb_address.Text;
            client.complex = tb_complex_name.Text;
            client.email = tb_email.Text;
            client.street = tb_street.Text;
            client.surname = tb_surname.Text;
            client.telc = tb_tel_cell.Text;
            client.telh = tb_tel_home.Text;
            client.telw = tb_tel_work.Text;
            client.vat = tb_vat_number.Text;
            client.home_type = cb_home_type.Text;
            client.residential_commercial = cb_residential_or_commercial.Text;
            client.area = cb_suburb.Text;
            client.suburb = cb_town.Text;
            client.street_type = cb_street_type.Text;
            if (client.id <= 0)
            {
                if (MessageBox.Show("Do you want to create a new client?", "CREATE CLIENT", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Client c = (Client)AllafenCache.getCache().connect.save(client);
                    leadSet.client = c.id;
                }
            }
            else
            {
                AllafenCache.getCache().connect.save(client);
                leadSet.client = client.id;
            }
            if (cbCouldNotSell.Checked)
            {
                leadSet.complete = 3;
            }
            else if (leadSet.complete == 3)
            {
                leadSet.complete = 0;
            }
            // The lead is persisted here, before the order window opens, with the complete value
            // chosen above.
            AllafenCache.getCache().connect.save(leadSet);
            // The order window starts empty, is filled from the saved lead, then receives the
            // order list form, which may be null.
            OrderWindow ordersWindow = new OrderWindow(null, null, 0, null);
            ordersWindow.populateFromlead(leadSet);
            ordersWindow.setOrderForm(orderForm);
            if (ordersWindow.ShowDialog() == DialogResult.OK)
            {
                // complete 1 locks Save, Add and Create Order the next time the lead is opened,
                // under either constructor rule.
                leadSet.complete = 1;
                AllafenCache.getCache().connect.save(leadSet);
                // The contract dialog receives the client object as edited here, whether or not
                // the user chose to save it.
                if (cbContractClient.Checked)
                {
                    Orders.Contract cc = new Orders.Contract(client);
                    cc.ShowDialog();
                }
                Close();
            }
        }

        /// <summary>
        /// Must be called before Create Order is clicked for the order window to receive the list
        /// form.
        /// </summary>
        public void setOrderForm(OrdersMain form)
        {
            orderForm = form;
        }

        private void btnEmailLead_Click(object sender, EventArgs e)
        {
            #region Outlook automation
            try
            {
                // The rep must be picked from the list; the item's id indexes the wrapper's
                // Employees, and a null entry ends the action without a message.
                ComboBoxItem cbi = (ComboBoxItem)cb_allocated_to.SelectedItem;
                if (cbi == null)
                {
                    MessageBox.Show("No sales rep selected");
                    return;
                }
                Cache.EmployeeWrapper ew = (EmployeeWrapper)AllafenCache.getCache().AllafenWrapper.Employees[cbi.id];
                if (ew == null)
                {
                    return;
                }

                DialogResult dr = MessageBox.Show("email lead?", "email lead", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr.Equals(DialogResult.No))
                {
                    return;
                }

                // Outlook is started through COM, and the message is only displayed for the user
                // to review and send. The body uses the controls as they stand, so the address
                // shown is the one last loaded or saved, not unsaved edits to its parts.
                Microsoft.Office.Interop.Outlook._Application _outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                Microsoft.Office.Interop.Outlook.MailItem mailItem = (Microsoft.Office.Interop.Outlook.MailItem)(_outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem));
                mailItem.To = ew.employee.email;
                mailItem.Subject = "Lead# " + leadSet.id;
                mailItem.Body = "Hi " + ew.employee.employee_name + Environment.NewLine + Environment.NewLine;
                mailItem.Body += "Lead info:" + Environment.NewLine + Environment.NewLine;
                mailItem.Body += "Customer: " + cb_title.Text + " " + tb_name.Text + " " + tb_surname.Text + Environment.NewLine + Environment.NewLine;
                mailItem.Body += "Tel (H): " + tb_tel_home.Text + " Tel (W): " + tb_tel_work.Text + " Tel (Cell): " + tb_tel_cell.Text + Environment.NewLine + Environment.NewLine;
                mailItem.Body += "Address: " + Environment.NewLine + Environment.NewLine;
                mailItem.Body += tb_address.Text + Environment.NewLine + Environment.NewLine;
                mailItem.Body += "Type: " + cb_street_type.Text + Environment.NewLine + Environment.NewLine;
                mailItem.Body += "Area to pave: " + cb_area_to_pave.Text + Environment.NewLine + Environment.NewLine;
                mailItem.Body += "Home type: " + cb_home_type.Text + Environment.NewLine + Environment.NewLine;
                mailItem.Body += "Appointment date: " + dtp_appointment_date.Value.ToString("yyyy-MM-dd") + Environment.NewLine + Environment.NewLine;
                mailItem.Body += "Comments: " + Environment.NewLine + tb_comments.Text;
                mailItem.Display(Type.Missing);
            }
            catch
            {
                // Any failure in the block, including Outlook not starting, ends here with the
                // same message.
                MessageBox.Show("Failed\n\nPlease check sales rep email address");
            }
            #endregion
        }

        private void btnPrintToPDF_Click(object sender, EventArgs e)
        {
            // An id of 0 means the lead has never been saved, and the PDF file name is built from
            // the id.
            if (leadSet.id == 0)
            {
                MessageBox.Show("Please save lead first as lead needs a number");
                return;
            }
            createReport();
        }
        private void createReport()
        {

            // Builds the report in a hidden Excel instance, exports it as PDF under the configured
            // folder and opens the file.
            Application excel = new Microsoft.Office.Interop.Excel.Application();
            _Workbook workbook = excel.Workbooks.Add(System.Reflection.Missing.Value);
            _Worksheet oSheet = (_Worksheet)workbook.ActiveSheet;
            try
            {
                // Zoom must be off for FitToPagesWide to apply; page setup errors are ignored so
                // the report still builds.
                oSheet.PageSetup.Zoom = false;
                oSheet.PageSetup.FitToPagesWide = 1;
                oSheet.PageSetup.Orientation = XlPageOrientation.xlPortrait;
                oSheet.PageSetup.PaperSize = XlPaperSize.xlPaperA4;
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }
            int row = 1;
            // Each printer returns the next free row: the headings return 7, and the body,
            // starting from there, writes row 8 and returns 9.
            row = printHeadings(oSheet, row);

            row = printBody(oSheet, row);

            // Excel stays hidden throughout.
            excel.Visible = false;
            excel.UserControl = true;

            try
            {
                Bitmap img = new Bitmap(Allafen.Properties.Resources.allafen_logo);
                // The logo is placed at 5,5 in a 180 by 60 point box only when the file exists;
                // any failure leaves the sheet without a logo.
                if (System.IO.File.Exists(@"C:\Solteren\Allafen\Logo.jpg"))
                {
                    oSheet.Shapes.AddPicture(@"C:\Solteren\Allafen\Logo.jpg",
                        Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, 5, 5, 180, 60);
                }
            }
            catch { }
            // Fits column widths over the first 100 rows and columns.
            oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[100, 100]).EntireColumn.AutoFit();
            // Protects the sheet with a password, leaving drawing-object and scenario protection
            // at their current values and protecting contents for the user interface only.
            oSheet.Protect("<sheet-protection-password>", oSheet.ProtectDrawingObjects, true,
                       oSheet.ProtectScenarios, true, Type.Missing,
                       Type.Missing, Type.Missing, Type.Missing,
                       Type.Missing, Type.Missing, Type.Missing,
                       Type.Missing, Type.Missing, Type.Missing,
                       Type.Missing);
            try
            {
                // FileLocations is joined without a separator, so it must end with one; the Leads
                // folder is created when missing.
                if (!System.IO.Directory.Exists(AllafenCache.getCache().AllafenWrapper.FileLocations + "Leads\\"))
                {
                    System.IO.Directory.CreateDirectory(AllafenCache.getCache().AllafenWrapper.FileLocations + "Leads");
                }
                
                // Excel adds the .pdf extension to the "Lead <id>" base name, which is why the
                // open step below appends it. Close and Quit run only when the export succeeds.
                workbook.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, AllafenCache.getCache().AllafenWrapper.FileLocations + "Leads\\" + "Lead " + leadSet.id);
                workbook.Close(false, Type.Missing, Type.Missing);
                excel.Quit();

                // Opens the PDF with the program associated with .pdf files.
                System.Diagnostics.Process.Start(AllafenCache.getCache().AllafenWrapper.FileLocations + "Leads\\" + "Lead " + leadSet.id.ToString() + ".pdf");
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }

        }
        /// <summary>
        /// Starting at row 1, this writes the lead number in row 2, the location in row 3 and the
        /// date and sales rep in row 4. It boxes and bolds A1:I5 and returns 7, leaving a blank gap
        /// before the body.
        /// </summary>
        private int printHeadings(_Worksheet oSheet, int row)
        {
            row++;

            int col = 1;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            // The saves keep the sales rep's name in allocated_to.
            string employee = leadSet.allocated_to;
            oSheet.Cells[row, 5] = "Lead: " + leadSet.id;
            row++;

            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).MergeCells = true;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).HorizontalAlignment = XlHAlign.xlHAlignCenter;
            oSheet.get_Range(oSheet.Cells[row, 5], oSheet.Cells[row, 9]).Font.Italic = true;
            // The location comes from the wrapper after a fixed prefix.
            oSheet.Cells[row, 5] = "NORTHWIND " + AllafenCache.getCache().AllafenWrapper.location;
            row++;
            // Row 4 holds the sales rep in E and the date in G and H; E4 is not merged, so a long
            // name can spill into F.
            oSheet.Cells[row, 7] = "Date: ";
            oSheet.Cells[row, 8] = DateTime.Today.ToShortDateString();
            oSheet.Cells[row, 5] = "Sales rep: " + employee;
            row++;
            Microsoft.Office.Interop.Excel.Range headings = oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[row, 9]);
            headings.BorderAround(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, 1);
            headings.Font.Bold = true;
            row++;
            row++;
            return row;
        }

        private int printBody(_Worksheet oSheet, int row)
        {
            // Starting at row 7, the body uses row 8 and returns 9; count only picks column A for
            // the single write below.
            int count = 1;
            row++;
            string message = "";
            Microsoft.Office.Interop.Excel.Range range1;
            // A8 through I40 is merged into one bordered cell, aligned top-left, that holds the
            // whole text.
            range1 = oSheet.get_Range(oSheet.Cells[row, 1],
                                      oSheet.Cells[40, 9]);
            range1.Select();
            range1.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range1.Borders.Weight = XlBorderWeight.xlThin;
            range1.Borders.LineStyle = XlLineStyle.xlContinuous;
            range1.MergeCells = true;
            range1.Cells.EntireColumn.AutoFit();
            range1.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            range1.VerticalAlignment = XlVAlign.xlVAlignTop;
            // Lines are separated with "\n", which Excel shows as line breaks within the cell; the
            // text is read from the controls, not from the saved lead.
            message += "\nLead info:\n\n";
            message += "Customer: " + cb_title.Text + " " + tb_name.Text + " " + tb_surname.Text + "\n\n";
            message += "Tel (H): " + tb_tel_home.Text + " Tel (W): " + tb_tel_work.Text + " Tel (Cell): " + tb_tel_cell.Text + "\n\n";
            message += "Address: \n\n";
            message += tb_address.Text + "\n\n";
            message += "Type: " + cb_street_type.Text + "\n";
            message += "Area to pave: " + cb_area_to_pave.Text+"\n";
            message += "Home type: " + cb_home_type.Text + "\n\n";
            message += "Appointment date: " + dtp_appointment_date.Value.ToString("yyyy-MM-dd") + "\n\n";
            message += "Comments: \n" + tb_comments.Text;
            oSheet.Cells[row++, count++] = message;


            return row;
        }

        /// <summary>
        /// Looks up clients whose surname starts with the typed text, so "SMI" also finds "SMITH";
        /// an empty box does nothing.
        /// </summary>
        private void btnsearchsurname_Click(object sender, EventArgs e)
        {
            if (tb_surname.Text != "")
            {
                ArrayList clients = AllafenCache.getCache().connect.retrieveAll(new Client(), "WHERE surname like '" + escapeSql(tb_surname.Text) + "%'");
                if (clients.Count == 0)
                {
                    MessageBox.Show("Not found");
                }
                else
                {

                    // The picker is given this form and the matches, and is shown modally.
                    LeadsFolder.Client picker = new LeadsFolder.Client(this);
                    picker.setclients(clients);
                    picker.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Copies a stored client into the controls and keeps it as client, so the next save
        /// updates that record instead of asking to create one. record must be an
        /// Allafen.Objects.Client or the cast throws. Area is set before suburb so the area can
        /// refill the suburb list first.
        /// </summary>
        public void setclient(object record)
        {
            Allafen.Objects.Client stored = (Allafen.Objects.Client)record;
            cb_title.Text = stored.title;
            tb_name.Text = stored.name;
            tb_number.Text = stored.number;
            tb_address.Text = stored.address;
            tb_complex_name.Text = stored.complex;
            tb_email.Text = stored.email;
            tb_street.Text = stored.street;
            tb_surname.Text = stored.surname;
            tb_tel_cell.Text = stored.telc;
            tb_tel_home.Text = stored.telh;
            tb_tel_work.Text = stored.telw;
            tb_vat_number.Text = stored.vat;
            cb_home_type.Text = stored.home_type;
            cb_residential_or_commercial.Text = stored.residential_commercial;
            cb_suburb.Text = stored.area;
            cb_town.Text = stored.suburb;
            cb_street_type.Text = stored.street_type;
            client = stored;
        }

        /// <summary>
        /// Attached to the residential-or-commercial box: Residential tints its panel beige and
        /// Commercial light blue; any other text leaves the colour unchanged.
        /// </summary>
        private void cb_street_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cb_residential_or_commercial.Text == "Residential")
            {
                panel2.BackColor = Color.Beige ;
            }
            if(cb_residential_or_commercial.Text == "Commercial")
            {
                panel2.BackColor = Color.LightBlue ;
            }
        }

        /// <summary>
        /// Adds the chosen area to clean to the clean list unless an item with the same Tag already
        /// exists; the match is exact and case-sensitive. The Tag carries the name that the save
        /// writes into to_clean.
        /// </summary>
        private void cb_area_to_pave_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool duplicate = false;
            foreach (ListViewItem lvi in listViewClean.Items)
            {
                if ((String)lvi.Tag == cb_area_to_pave.Text)
                {
                    duplicate = true;
                    break;
                }
            }
            if (!duplicate)
            {
                ListViewItem lvi = new ListViewItem(cb_area_to_pave.Text);
                lvi.Tag = cb_area_to_pave.Text;
                listViewClean.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Removes only the first selected item per click; nothing happens when nothing is
        /// selected.
        /// </summary>
        private void btnRemoveClean_Click(object sender, EventArgs e)
        {
            if (listViewClean.SelectedItems.Count > 0)
            {
                ListViewItem lvi = listViewClean.SelectedItems[0];
                listViewClean.Items.Remove(lvi);
            }
        }
    }
}
