using System;
using System.Windows.Forms;

namespace Allafen.Reports
{
    /// <summary>
    /// Asks for the clients' creation dates and lists their e-mail addresses, both days included.
    /// </summary>
    public partial class EmailAddressDates : Form
    {
        public EmailAddressDates()
        {
            InitializeComponent();
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            // client.created is yyyyMMddHHmmssfff and the report compares it with > and <.
            new EmailAdresses().createReport(dtpFrom.Value.Date.AddMilliseconds(-1).ToString("yyyyMMddHHmmssfff"), dtpTo.Value.Date.AddDays(1).ToString("yyyyMMddHHmmssfff"));
            Close();
        }
    }
}
