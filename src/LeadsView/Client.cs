/*
 * Acts as a pick list that the lead screen fills through setclients. The choice goes back by a
 * call on the LeadsView passed to the constructor. Both a double-click on a row and the button run
 * btnSelect_Click.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Allafen.LeadsFolder
{
    /// <summary>
    /// Lists the clients found by the lead form's surname search; the chosen one fills the lead
    /// through LeadsView.setclient.
    /// </summary>
    public partial class Client : Form
    {
        /// <summary>
        /// Target of the setclient callback. It is kept from construction onward.
        /// </summary>
        private Allafen.LeadsView.LeadsView leadsView;

        public Client(Allafen.LeadsView.LeadsView leadsView)
        {
            InitializeComponent();
            this.leadsView = leadsView;
        }

        /// <summary>
        /// Clears first, so each call replaces the rows. Every element must be an
        /// Allafen.Objects.Client, or the foreach cast throws InvalidCastException.
        /// </summary>
        public void setclients(ArrayList clients)
        {
            listClients.Items.Clear();
            foreach (Allafen.Objects.Client c in clients)
            {
                // The address column joins number and street with one space, e.g. "12" and "Main"
                // give "12 Main".
                ListViewItem lvi = new ListViewItem(new string[] { c.surname, c.name, c.number + " " + c.street, c.area, c.suburb, c.telc });
                // The row's Tag holds the client object itself, and selection reads it back from
                // there.
                lvi.Tag = c;
                listClients.Items.Add(lvi);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing and the dialog stays open; MultiSelect
            // is off, so there is at most one selected row.
            if (listClients.SelectedItems.Count > 0)
            {
                leadsView.setclient(listClients.SelectedItems[0].Tag);
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
