/*
 * A dialog tied to one job card. The constructor fills the supplier list from the cache. OK
 * validates the inputs, saves a new Sand through the cache's connection, and sets DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;

namespace Allafen.Orders
{
    /// <summary>Records a sand delivery for the job card: the supplier, the loads and the price per load.</summary>
    public partial class AddSand : Form
    {
        Jobcard order;

        public AddSand(Jobcard order)
        {
            InitializeComponent();
            this.order = order;
            cbSupplier.Items.AddRange(AllafenCache.getCache().AllafenWrapper.getSuppliersCB());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            double load, price;
            // double.TryParse accepts zero and negative numbers, so only a missing supplier or
            // unparseable text is rejected.
            if (cbSupplier.SelectedItem == null || !double.TryParse(tbLoads.Text, out load) || !double.TryParse(tbPrice.Text, out price))
            {
                MessageBox.Show("Please choose a supplier and enter the loads and the price per load");
                return;
            }
            Sand sand = new Sand();
            sand.deleted = "no";
            sand.jobcard = order.id;
            sand.supplier = ((ComboBoxItem)cbSupplier.SelectedItem).id;
            sand.load = load;
            sand.price = price;
            AllafenCache.getCache().connect.save(sand);
            // Under ShowDialog, setting DialogResult closes the form. A failed check returns early
            // instead, so the form stays open with nothing saved.
            DialogResult = DialogResult.OK;
        }
    }
}
