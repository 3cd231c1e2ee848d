namespace Allafen.Orders
{
    /// <summary>
    /// An entry of a combo box or list: the record's id, the record itself (tag) and the text shown.
    /// </summary>
    public class ComboBoxItem
    {
        public int id;
        public object tag;
        public string text;

        public ComboBoxItem(int id, object tag, string text)
        {
            this.id = id;
            this.tag = tag;
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
