using System;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;

namespace Allafen.Orders
{
    /// <summary>
    /// Shown after an order is made for a contract client: lists the job cards of that client
    /// from AllafenWrapper.getContractJobs.
    /// </summary>
    public partial class Contract : Form
    {
        public Contract(Client client)
        {
            InitializeComponent();
            Text = "Contract: " + client.title + " " + client.name + " " + client.surname;
            foreach (Jobcard j in AllafenCache.getCache().AllafenWrapper.getContractJobs(client))
            {
                ListViewItem lvi = new ListViewItem(new string[] { j.id.ToString(), j.date_created, j.street_number + " " + j.street_name,
                    j.contract_price.ToString("N2"), j.payment_due.ToString("N2"), j.complete == 1 ? "Completed" : "" });
                lvi.Tag = j;
                listJobs.Items.Add(lvi);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
