using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Allafen.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: reaches their controls by name, clicks them,
    /// and answers the message boxes and dialogs they open.
    /// </summary>
    internal static class Ui
    {
        /// <summary>Texts of the message boxes closed by the last Answering block.</summary>
        public static List<string> Messages = new List<string>();

        public static T Get<T>(object form, string name)
        {
            FieldInfo f = form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(form);
        }

        public static void Set(object form, string name, string text)
        {
            Get<Control>(form, name).Text = text;
        }

        /// <summary>Clicks a button, bringing the tab that holds it forward first.</summary>
        public static void Click(object form, string name)
        {
            ShowTab(Get<Button>(form, name));
            Get<Button>(form, name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Brings forward each tab that holds the control.</summary>
        public static void ShowTab(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            }
        }

        /// <summary>Presses and releases the left button at a point of a grid, as the mouse would.</summary>
        public static void Press(SELTEZA.Grid.SELTEZAGrid grid, System.Drawing.Point p)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            Call(grid, "OnMouseDown", e);
            Call(grid, "OnMouseUp", e);
            Application.DoEvents();
        }

        /// <summary>Clicks a grid's row, so that it becomes the selected one.</summary>
        public static void ClickRow(SELTEZA.Grid.SELTEZAGrid grid, int row)
        {
            System.Drawing.Rectangle cell = grid.GetCellBounds(row, 0);
            Press(grid, new System.Drawing.Point(cell.X + 2, cell.Y + 2));
        }

        /// <summary>Points at a grid's cell and gives back the text of the popup it shows, or null.</summary>
        public static string Hover(SELTEZA.Grid.SELTEZAGrid grid, int row, int column)
        {
            System.Drawing.Rectangle cell = grid.GetCellBounds(row, column);
            Call(grid, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, cell.X + 2, cell.Y + 2, 0));
            string text = grid.pop.Visible ? Get<RichTextBox>(grid.pop, "richTextBox1").Text : null;
            grid.pop.Hide();
            return text;
        }

        /// <summary>Calls a private method of a form (an event handler) as its event would.</summary>
        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, args);
        }

        /// <summary>
        /// Runs an action while a timer answers each modal window it opens: message boxes are
        /// closed with their default button and their text kept in Messages; any other dialog is
        /// handed to answer (which fills it in and closes it), or cancelled when answer is null.
        /// </summary>
        public static void Answering(Action action, Action<Form> answer = null)
        {
            Messages.Clear();
            Answer(action, answer, DialogResult.OK, false);
        }

        /// <summary>
        /// As Answering, but message boxes are answered Yes, Messages keeps what earlier calls
        /// added, and a dialog closed unanswered adds its type name.
        /// </summary>
        public static void AnsweringYes(Action action, Action<Form> answer = null)
        {
            Answer(action, answer, DialogResult.Yes, true);
        }

        /// <summary>
        /// A timer of its own per call, as a timer does not tick while its tick runs a dialog; the
        /// windows already open (an outer call's dialog) are left alone.
        /// </summary>
        private static void Answer(Action action, Action<Form> answer, DialogResult boxAnswer, bool nameClosed)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            HashSet<Form> seen = new HashSet<Form>(ToForms(Application.OpenForms));
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(ToForms(Application.OpenForms)))
                {
                    if (!f.Modal || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(MessageText(f));
                        f.DialogResult = boxAnswer;
                        f.Close();
                    }
                    else if (answer != null)
                    {
                        answer(f);
                    }
                    else
                    {
                        if (nameClosed) Messages.Add(f.GetType().Name);
                        f.DialogResult = DialogResult.Cancel;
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
                timer.Stop();
                timer.Dispose();
            }
        }

        private static IEnumerable<Form> ToForms(FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        private static string MessageText(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f != null ? f.GetValue(box) + "" : box.Text;
        }
    }
}
