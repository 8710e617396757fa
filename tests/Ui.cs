/*
 * Test helpers that reach the main window's private fields by reflection and answer the modal
 * dialogs a click opens. A Dialogs object polls the open forms on a WinForms timer while a
 * blocking call such as PerformClick runs a modal loop. Message boxes are recognized by a
 * msgbox_text field, recorded and closed, while other dialogs get queued answers such as
 * FileDialog. Tests run one at a time, since Application.OpenForms is shared by every window in
 * the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NSFtoPSTConverter.Tests
{
    /// <summary>Reaches the window's parts the way a user sees them, and answers its dialogs.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Including non-public instance members lets Get and the msgbox_text lookup reach private
        /// designer fields.
        /// </summary>
        public const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static string Sample
        {
            // The path is resolved against the test output folder, so the sample must be copied
            // into Domino there.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Domino", "sample.nsf"); }
        }

        public static T Get<T>(object owner, string field)
        {
            // A wrong field name makes GetField return null and ends in a NullReferenceException,
            // and a wrong type ends in an InvalidCastException.
            return (T)owner.GetType().GetField(field, Any).GetValue(owner);
        }

        public static Form1 ShowMainWindow()
        {
            Form1 form = new Form1();
            form.Show();
            // DoEvents lets the window handle its pending show and layout messages before a test
            // touches it.
            Application.DoEvents();
            return form;
        }

        /// <summary>Brings the ribbon button's tab to the front and clicks the button.</summary>
        public static void Click(Form1 form, string button)
        {
            RibbonButton target = Get<RibbonButton>(form, button);
            Ribbon ribbon = Get<Ribbon>(form, "MainRibbon");
            // Single throws unless exactly one tab holds the button.
            ribbon.SelectedTab = ribbon.Tabs.Single(t => t.Contains(target));
            target.PerformClick();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searching with true includes all descendants, and Single demands exactly one match.
            return (T)root.Controls.Find(name, true).Single();
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                // Yields each parent before its children, depth first.
                yield return child;
                foreach (Control inner in All(child))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>Answers a file dialog by typing the path into its name box and pressing Open or Save.</summary>
        public static Action<Form> FileDialog(string path)
        {
            return dialog =>
            {
                // The name box is taken to be the first editable ComboBox whose type is exactly
                // ComboBox, so subclasses are skipped.
                ComboBox name = All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
                name.Text = path;
                // Ampersands mark mnemonics in button text, so removing them lets "&Open" match
                // "Open".
                All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
            };
        }

        /// <summary>The node of the main window's tree whose FullPath is path.</summary>
        public static TreeNode Node(Form1 form, string path)
        {
            // FullPath joins node texts with the tree's PathSeparator, backslash by default.
            // Single throws when no node or more than one node has the path.
            return Nodes(Get<TreeView>(form, "FolderView").Nodes).Single(n => n.FullPath == path);
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode inner in Nodes(node.Nodes))
                {
                    yield return inner;
                }
            }
        }

        public static List<string> OpenSample(Form1 form, string path = null)
        {
            // Dialogs is created before the click so that its timer is already running while the
            // modal file dialog blocks the click.
            using (Dialogs dialogs = new Dialogs(FileDialog(path ?? Sample)))
            {
                Click(form, "OpenButton");
                // Done runs inside the using block, so the timer still ticks during its DoEvents.
                return dialogs.Done();
            }
        }
    }

    /// <summary>
    /// While open, answers each modal dialog the program shows: a message box is read and closed,
    /// any other dialog gets the next answer in order.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Queue<Action<Form>> answers;
        /// <summary>
        /// A form stays open across several ticks, so this set makes sure each one is handled only
        /// once.
        /// </summary>
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly List<string> messages = new List<string>();
        private readonly Timer timer = new Timer();
        /// <summary>
        /// The 60 seconds count from when Dialogs is constructed.
        /// </summary>
        private readonly DateTime deadline = DateTime.Now.AddSeconds(60);
        private Exception failure;

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            // This WinForms timer ticks on the UI thread, including inside a modal dialog's
            // message loop, every 100 ms.
            timer.Interval = 100;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // seen.Add comes last, so only visible modal forms are recorded.
                if (!form.Visible || !form.Modal || !seen.Add(form))
                {
                    continue;
                }
                FieldInfo text = form.GetType().GetField("msgbox_text", Ui.Any);
                if (text != null)
                {
                    messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else
                {
                    // When the queue is empty, a null answer goes to Answer, which reports the
                    // form as an unexpected dialog.
                    Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : null;
                    // Answered after this tick returns, so that a dialog the answer opens is
                    // answered by a later tick.
                    form.BeginInvoke((MethodInvoker)delegate { Answer(form, answer); });
                }
            }
            // Once past the deadline, every tick closes all modal forms so that blocked calls can
            // return.
            if (DateTime.Now > deadline)
            {
                failure = failure ?? new TimeoutException("The dialogs were not all closed in time");
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    form.Close();
                }
            }
        }

        private void Answer(Form form, Action<Form> answer)
        {
            // Exceptions are stored rather than thrown from the BeginInvoke callback, so Done can
            // rethrow the first one on the test's own path. Closing the form lets the blocked call
            // return.
            try
            {
                if (answer == null)
                {
                    throw new InvalidOperationException("Unexpected dialog: " + form.Text);
                }
                answer(form);
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                form.Close();
            }
        }

        /// <summary>The texts of the message boxes shown; throws what an answer threw.</summary>
        public List<string> Done()
        {
            // DoEvents runs any pending BeginInvoke callbacks before failure is checked.
            Application.DoEvents();
            if (failure != null)
            {
                throw new Exception("A dialog could not be answered", failure);
            }
            // Every queued answer must have been used.
            Assert.Empty(answers);
            return messages;
        }

        public void Dispose()
        {
            // The timer is stopped before it is disposed, so no further Tick runs.
            timer.Stop();
            timer.Dispose();
        }
    }
}
