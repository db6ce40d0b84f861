using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ServoSuite.Tests
{
    /// <summary>
    /// Drives the suite's windows as a user would: menu clicks, and the texts on screen.
    /// </summary>
    public static class Ui
    {
        public static void ClickMenu(Form main, string text)
        {
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripItem>())
                .Single(i => i.Text == text).PerformClick();
            Application.DoEvents();
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Lets the windows' timers and events run for the given time.
        /// </summary>
        public static void Wait(int milliseconds)
        {
            var end = System.DateTime.Now.AddMilliseconds(milliseconds);
            while (System.DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Answers the next modal dialogs in order, as a user would: each step names the
        /// button to click and, for a file dialog, the file name to type first.
        /// </summary>
        public static void Answer(params string[][] steps)
        {
            var queue = new Queue<string[]>(steps);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    var step = queue.Peek();
                    var button = All(form).OfType<Button>().FirstOrDefault(b => b.Text == step[0] && b.Visible);
                    if (!form.Modal || button == null)
                        continue;
                    if (step.Length > 1)
                        All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = step[1];
                    queue.Dequeue();
                    if (queue.Count == 0)
                        timer.Stop();
                    button.PerformClick();
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Types a channel's name into a channel box and leaves the box for the next control.
        /// </summary>
        public static void TypeChannel(Form window, string name, string text, string next)
        {
            var box = Find<ComboBox>(window, name);
            Xunit.Assert.True(box.Focus());
            box.Text = text;
            Find<Control>(window, next).Focus();
            Application.DoEvents();
        }

        public static List<string> Texts(Control root)
        {
            return All(root).Select(c => c.Text).ToList();
        }
    }
}
