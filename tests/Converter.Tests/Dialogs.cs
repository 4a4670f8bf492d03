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

        private static Timer timer;

        public static void Answer(params Action<Form>[] answers)
        {
            // Answers left from dialogs that did not come (the code under test broke) go unused.
            timer?.Stop();
            var queue = new Queue<Action<Form>>(answers);
            timer = new Timer() { Interval = 50 };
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
                // Mono's message box draws its text itself and keeps it in msgbox_text.
                Seen.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) + Texts(form));
                if (queue.Count == 1)
                {
                    timer.Stop();
                }
                // Answered from the message loop, so the timer goes on to answer the dialogs that the
                // answer itself opens.
                Action<Form> answer = queue.Dequeue();
                form.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        answer(form);
                    }
                    catch (Exception ex)
                    {
                        // An answer meant for another dialog: closed unanswered, so the test fails on what it checks.
                        Seen.Add(ex.ToString());
                        form.DialogResult = DialogResult.Cancel;
                    }
                }));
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
            return form => Run(form, name);
        }

        /// <summary>Runs one of the form's or screen's own event handlers, as its button does.</summary>
        public static void Run(Control control, string handler)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { control, EventArgs.Empty });
        }

        /// <summary>One of the form's or screen's own controls.</summary>
        public static T Field<T>(Control control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        /// <summary>The screen that the main window's menu item opens in its cell (0, 0).</summary>
        public static Control Open(Func<ConverterForm, ToolStripMenuItem> menuItem)
        {
            var converterForm = new ConverterForm();
            menuItem(converterForm).PerformClick();
            return converterForm.TableLayoutPanel.GetControlFromPosition(0, 0);
        }
    }
}
