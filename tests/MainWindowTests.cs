using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NSFtoPSTConverter.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ProgramMainShowsTheWindowAndExitClosesIt()
        {
            Exception failure = null;
            string[] tabs = null, buttons = null, pages = null;
            int columns = 0;
            string title = null;
            bool parts = false;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // The timer keeps ticking after the click, so the message loop wakes to see the
                // window gone.
                if (title != null || failure != null)
                {
                    return;
                }
                try
                {
                    Form1 form = Application.OpenForms.OfType<Form1>().Single();
                    Ribbon ribbon = Ui.Get<Ribbon>(form, "MainRibbon");
                    tabs = ribbon.Tabs.Select(t => t.Text).ToArray();
                    buttons = Ui.All(ribbon).OfType<RibbonButton>().Select(b => b.Text).ToArray();
                    columns = Ui.Get<ListView>(form, "MessageList").Columns.Count;
                    pages = Ui.Get<TabControl>(form, "MainTabs").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                    parts = Ui.Get<TreeView>(form, "FolderView").Visible && Ui.Get<StatusStrip>(form, "StatusBar").Visible;
                    title = form.Text;
                    Ui.Click(form, "ExitButton");
                }
                catch (Exception ex)
                {
                    failure = ex;
                    Application.Exit();
                }
            };
            timer.Start();

            typeof(Form1).Assembly.GetType("Startup.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            timer.Stop();
            timer.Dispose();

            Assert.Null(failure);
            Assert.Empty(Application.OpenForms.OfType<Form1>());
            Assert.Equal(new[] { "Lotus Notes Convertor", "PST" }, tabs);
            Assert.Equal(new[] { "Open NSF", "Open PST", "Create New NSF", "PST", "Exit", "ribbonButton1", "Calculate Dupes", "Merge PST", "Exit" }, buttons);
            Assert.Equal(7, columns);
            Assert.Equal(new[] { "HTML Body", "Text Body" }, pages);
            Assert.True(parts);
            Assert.Equal(Strings.GetString("Title2"), title);
        }
    }
}
