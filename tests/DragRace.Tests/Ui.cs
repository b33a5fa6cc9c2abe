using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DragRace.Tests
{
    /// <summary>
    /// Runs a test's screens on a UI thread and answers the dialogs that they open, in order:
    /// each answer gets the next modal form (a message box or one of the program's dialogs).
    /// </summary>
    static class Ui
    {
        private static readonly HashSet<Action<Form>> optional = new HashSet<Action<Form>>();

        /// <summary>An answer for a dialog that may not open (the last ones in a run).</summary>
        public static Action<Form> Optional(Action<Form> answer)
        {
            optional.Add(answer);
            return answer;
        }

        public static void Run(Action body, params Action<Form>[] answers)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
                HashSet<Form> seen = new HashSet<Form>();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                    if (dialog == null)
                    {
                        return;
                    }
                    seen.Add(dialog);
                    if (queue.Count == 0)
                    {
                        error = error ?? new Exception("Unexpected dialog: " + dialog.Text + " " + Text(dialog));
                        dialog.Close();
                        return;
                    }
                    // Answer once the dialog's own loop idles, outside the tick: a timer does
                    // not tick again while its handler runs, and an answer may open a dialog.
                    Action<Form> answer = queue.Dequeue();
                    EventHandler idle = null;
                    idle = (sender, args) =>
                    {
                        Application.Idle -= idle;
                        try
                        {
                            answer(dialog);
                        }
                        catch (Exception ex)
                        {
                            error = error ?? ex;
                            dialog.Close();
                        }
                    };
                    Application.Idle += idle;
                };
                ThreadExceptionEventHandler handlerError = (sender, args) => error = error ?? args.Exception;
                Application.ThreadException += handlerError;
                timer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                }
                timer.Dispose();
                Application.ThreadException -= handlerError;
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Dispose();
                }
                if (error == null && queue.Any(answer => !optional.Contains(answer)))
                {
                    error = new Exception(queue.Count + " dialog(s) never opened");
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(20)))
            {
                throw new TimeoutException("The screens did not close");
            }
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>The message of a message box (Mono keeps it in a field of its form).</summary>
        public static string Text(Form dialog)
        {
            FieldInfo field = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? string.Empty : (string)field.GetValue(dialog);
        }

        /// <summary>Clicks the dialog's button whose text, without '&amp;', is the given one.</summary>
        public static void Click(Form dialog, string text)
        {
            Button button = All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == text);
            button.PerformClick();
        }

        public static Action<Form> Answer(string button, Action<string> message = null)
        {
            return dialog =>
            {
                message?.Invoke(Text(dialog));
                Click(dialog, button);
            };
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>Answers a file dialog with the given path and its Save or Open button.</summary>
        public static Action<Form> ChooseFile(string path, string button)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Click(dialog, button);
            };
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        /// <summary>Raises a control's Click handler as the designer wired it, by its field name.</summary>
        public static void Press(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }
    }
}
