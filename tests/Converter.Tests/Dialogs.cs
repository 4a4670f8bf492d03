using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Converter.Tests
{
    /// <summary>
    /// Answers the modal dialogs (forms and message boxes) that the code under test opens on the
    /// test's thread, one answer per dialog, in the order they open.
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Seen { get; } = new List<string>();

        public static void Answer(params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var timer = new Timer() { Interval = 50 };
            Form answered = null;
            Seen.Clear();
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f != answered);
                if (form == null)
                {
                    return;
                }
                answered = form;
                Seen.Add(form.Text + ": " + Texts(form));
                if (queue.Count == 1)
                {
                    timer.Stop();
                }
                // Answered from the message loop, so the timer goes on to answer the dialogs that the
                // answer itself opens.
                Action<Form> answer = queue.Dequeue();
                form.BeginInvoke((Action)(() => answer(form)));
            };
            timer.Start();
        }

        private static string Texts(Control control)
        {
            return string.Join(" ", control.Controls.Cast<Control>().Select(c => c.Text + " " + Texts(c)));
        }

        /// <summary>Clicks a button of a message box or sets the result of a dialog.</summary>
        public static Action<Form> Result(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>Runs one of the dialog's own event handlers.</summary>
        public static Action<Form> Handler(string name)
        {
            return form => form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }
    }
}
