using System;
using System.Windows.Forms;

namespace Allafen.Orders
{
    /// <summary>
    /// Borderless window that SELTEZAGrid shows beside the pointer with a cell's details
    /// (comments, jobs, petrol date, outstanding stock orders).
    /// </summary>
    public partial class Popup : Form
    {
        public Popup()
        {
            InitializeComponent();
        }

        public void setText(string text)
        {
            this.richTextBox1.Text = text;
        }

        // The grid keeps the focus while the popup shows.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
