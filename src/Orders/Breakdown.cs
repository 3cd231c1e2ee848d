using System;
using System.Collections;
using System.Windows.Forms;
using Allafen.Cache;
using Allafen.Objects;
using Allafen.Reports;

namespace Allafen.Orders
{
    /// <summary>
    /// The order's cost breakdown: each stock line's share of labour, cartage, construction, funds,
    /// commission, override and profit, and the order's totals as the order window shows them.
    /// Print opens the breakdown report in Excel.
    /// </summary>
    public partial class Breakdown : Form
    {
        private Jobcard order;

        public Breakdown(double deductions, OrderWindow orderWindow, double contractPrice, double discountGiven, double totalComm, double totalProfit, double vat, ArrayList jobs, int orderId, Jobcard order, double totalOverride)
        {
            InitializeComponent();
            this.order = order;
            AllafenWrapper wrapper = AllafenCache.getCache().AllafenWrapper;
            Text = "Breakdown order " + orderId;
            foreach (Jobs job in jobs)
            {
                // As in the breakdown report, a line's actual commission and profit, once the
                // balance has set them, replace the quoted ones.
                lvJobs.Items.Add(new ListViewItem(new string[] { job.stock_code + (job.fu == 1 ? " FU" : ""), job.quantity.ToString(),
                    wrapper.returnPriceInRands(job.rands_labour.ToString()), wrapper.returnPriceInRands(job.rands_cartage.ToString()),
                    wrapper.returnPriceInRands(job.rands_construction.ToString()), wrapper.returnPriceInRands(job.rands_funds.ToString()),
                    wrapper.returnPriceInRands((job.actual_comm != 0 ? job.actual_comm : job.rands_commission).ToString()),
                    wrapper.returnPriceInRands((job.actual_override != 0 ? job.actual_override : job.rands_override).ToString()),
                    wrapper.returnPriceInRands((job.actual_profit != 0 ? job.actual_profit : job.rands_profit).ToString()) }));
            }
            addTotal("Contract price", wrapper.returnPriceInRands(contractPrice.ToString()));
            addTotal("VAT", wrapper.returnPriceInRands(vat.ToString()));
            addTotal("Sale price", wrapper.returnPriceInRands((contractPrice - vat).ToString()));
            addTotal("Discount given %", discountGiven.ToString());
            addTotal("Commission", wrapper.returnPriceInRands(totalComm.ToString()));
            addTotal("Override", wrapper.returnPriceInRands(totalOverride.ToString()));
            addTotal("Profit", wrapper.returnPriceInRands(totalProfit.ToString()));
            addTotal("Deductions", wrapper.returnPriceInRands(deductions.ToString()));
            // The pay slips pay commission and override less the deductions.
            addTotal("Commission less deductions", wrapper.returnPriceInRands((totalComm - deductions).ToString()));
            addTotal("Override less deductions", wrapper.returnPriceInRands((totalOverride - deductions).ToString()));
        }

        private void addTotal(string name, string amount)
        {
            lvTotals.Items.Add(new ListViewItem(new string[] { name, amount }));
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            new BreakDownReport().createReport(order);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
