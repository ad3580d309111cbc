using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NumericalAnalysis.Tests
{
    /// <summary>
    /// Reaches the program's private members and answers its dialogs (InputBox, MessageBox) the
    /// way a user does: a WinForms timer fills the open dialog's text box and clicks its button.
    /// </summary>
    static class TestUtil
    {
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Runs FrmNA's private command on the input as its menu item does, answering its prompts,
        /// closes the windows it opened (plots) and returns its output.
        /// </summary>
        public static string Command(string method, string input, params string[] answers)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            string result = null;
            using (var frm = new SelreVik.NA.Main.FrmNA(4))
                Answer(() => result = (string)Call(frm, method, input), answers);
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToList())
                f.Close();
            return result;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Runs action while answering each dialog it opens, in order: a string is typed into the
        /// dialog's text box before OK is clicked; null clicks Cancel (or the only button).
        /// Returns the texts the dialogs showed (their labels joined), in order.
        /// </summary>
        public static List<string> Answer(Action action, params string[] answers)
        {
            var shown = new List<string>();
            var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int next = 0;
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !known.Contains(f));
                if (dialog == null)
                    return;
                known.Add(dialog);
                // Mono's MessageBox draws its text itself and keeps it in a private field.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                shown.Add(text != null ? (string)text.GetValue(dialog) : string.Join("\n", All(dialog).OfType<Label>().Select(l => l.Text)));
                string answer = next < answers.Length ? answers[next] : null;
                next++;
                // A file dialog takes the file name in an editable combo box.
                Control box = All(dialog).FirstOrDefault(c => (c is TextBox && c.Visible)
                    || (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList));
                if (box != null && answer != null)
                    box.Text = answer;
                List<Button> buttons = All(dialog).OfType<Button>().ToList();
                Button button = answer == null && buttons.Count > 1
                    ? (dialog.CancelButton as Button ?? buttons.Last())
                    : (dialog.AcceptButton as Button ?? buttons.First());
                button.PerformClick();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }
    }
}
