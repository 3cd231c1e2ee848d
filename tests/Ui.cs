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

        public static void Click(object form, string name)
        {
            Get<Button>(form, name).PerformClick();
            Application.DoEvents();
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
            Timer timer = new Timer();
            timer.Interval = 100;
            HashSet<Form> seen = new HashSet<Form>();
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(ToForms(Application.OpenForms)))
                {
                    if (!f.Modal || seen.Contains(f)) continue;
                    seen.Add(f);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add(MessageText(f));
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                    else if (answer != null)
                    {
                        answer(f);
                    }
                    else
                    {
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
