/*
 * Wraps one Leads record and keeps a shared six-entry brush table for drawing leads.
 */
using System;
using Allafen.Objects;
using System.Drawing;

namespace Allafen.Cache
{
    [Serializable]
    internal class LeadsWrapper
    {
        public Leads leads;
        public LeadsWrapper(Leads leads)
        {
            this.leads = leads;
        }
        /// <summary>
        /// Entry 0 is null, so index 0 paints nothing.
        /// </summary>
        public static Brush[] STAUTS_BRUSH = new Brush[6] { null, Brushes.LimeGreen, Brushes.Tomato, Brushes.Yellow, Brushes.Purple, Brushes.Blue };
    }
}
