using System.Threading;
using System.Windows.Forms;
using CollectionModel;
using MailModel;
using Xunit;

namespace NSFtoPSTConverter.Tests
{
    /// <summary>The records a folder loader keeps, the preview of a selected one, and its HTML body.</summary>
    public class MessageTests
    {
        [Fact]
        public void RemoveTopDropsTheLatestRecordUntilNoneIsLeft()
        {
            NodeStack stack = new NodeStack();
            stack.Push(new MailItem { Index = 1 });
            stack.Push(new MailItem { Index = 2 });

            Assert.True(stack.RemoveTop());
            Assert.Equal(1, stack.GetCount());
            Assert.Equal(1, stack.GetAt(0).Index);

            Assert.True(stack.RemoveTop());
            Assert.Equal(0, stack.GetCount());
            Assert.Null(stack.GetAt(0));
            Assert.False(stack.RemoveTop());
        }

        [Fact]
        public void AFolderLoaderWorksThroughTheWindowAndANewSelectionWaitsForIt()
        {
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                using (Form1 form = Ui.ShowMainWindow())
                {
                    Ui.OpenSample(form);
                    // The hidden strings keep a selection from matching its view, so the loader is
                    // started here the way FolderTree_AfterSelect starts it.
                    typeof(Form1).GetField("_selectedViewName", Ui.Any).SetValue(form, "Mail\\($Inbox)");
                    Thread loader = new Thread(() => typeof(Form1).GetMethod("LoadSelectedFolder", Ui.Any).Invoke(form, null));
                    typeof(Form1).GetField("_loaderThread", Ui.Any).SetValue(form, loader);
                    using (Dialogs dialogs = new Dialogs())
                    {
                        loader.Start();
                        Ui.Get<TreeView>(form, "FolderView").SelectedNode = Ui.Node(form, "Projects");

                        Assert.False(loader.IsAlive);
                        Assert.Empty(dialogs.Done());
                    }
                    Assert.Equal(3, Ui.Get<NodeStack>(form, "_mailItems").GetCount());
                    Assert.True(Ui.Get<TreeView>(form, "FolderView").Enabled);
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void SelectingAStickyNoteWithNoHtmlBodyShowsItsText()
        {
            using (Form1 form = Ui.ShowMainWindow())
            {
                Ui.Get<NodeStack>(form, "_mailItems").Push(new MailItem { Index = 1, Title = "Call Bob", Body = "Call Bob back", Tags = "" });
                ListView list = Ui.Get<ListView>(form, "MessageList");
                list.Items.Add(new ListViewItem(new[] { "1", "Stickynotes" }));

                list.Items[0].Selected = true;

                string text = Ui.Get<RichTextBox>(form, "LogBox").Text;
                Assert.Contains("Title: Call Bob", text);
                Assert.EndsWith("Call Bob back", text);
            }
        }

        [Fact]
        public void HtmlBodyKeepsTheTextAroundLinksAndItsEntities()
        {
            using (Form1 form = new Form1())
            {
                string html = "Intro <a href=\"javascript:ldvwin(1)\">view</a> middle <a href=\"CSXAttachment/a.txt\">a.txt</a> end&nbsp;R&D<a href=\"x\"><h2>Title</h2>";

                string result = (string)typeof(Form1).GetMethod("FixLotusNoteFormat", Ui.Any).Invoke(form, new object[] { html });

                Assert.Equal("Intro view</a> middle a.txt</a> end&nbsp;R&amp;D<h2>Title</h2>", result);
            }
        }
    }
}
