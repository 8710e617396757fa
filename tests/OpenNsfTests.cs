/*
 * Drives the main window through its Open button and the Ui helpers, answering the file dialog
 * with the bundled sample database or with a temporary file that is not a database. The tests then
 * check the folder tree that results, how checking a node spreads to its sub-folders, and the
 * message box texts collected while the open ran. Each test creates and disposes its own window.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NSFtoPSTConverter.Tests
{
    public class OpenNsfTests
    {
        [Fact]
        public void OpenNsfBuildsTheFolderTreeFromTheSample()
        {
            using (Form1 form = Ui.ShowMainWindow())
            {
                // OpenSample returns only after the Open click has finished, giving the message
                // box texts in the order they were shown.
                var messages = Ui.OpenSample(form);

                Assert.Equal(new[] { "Load Lotus Notes mail database completed!" }, messages);
                TreeView tree = Ui.Get<TreeView>(form, "FolderView");
                // Default folders first, then user folders, then the system views marked "($ACL";
                // left-out and other system views are not shown.
                Assert.Equal(new[] { "Inbox)", "All)", "Calendar)", "Projects", "ACL)" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "2024" }, Ui.Node(form, "Projects").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Same(Ui.Get<ImageList>(form, "TreeIcons"), tree.ImageList);
                Assert.Equal(11, tree.ImageList.Images.Count);
                Assert.True(form.Enabled);
                Assert.False(Ui.Get<Label>(form, "SummaryLabel").Visible);
            }
        }

        [Fact]
        public void CheckingAFolderChecksItsSubFoldersAndUncheckingUnchecksThem()
        {
            using (Form1 form = Ui.ShowMainWindow())
            {
                Ui.OpenSample(form);
                TreeNode projects = Ui.Node(form, "Projects");

                // Setting Checked from code raises the tree's check events as a user click does,
                // so the sub-folder follows.
                projects.Checked = true;
                Assert.True(Ui.Node(form, "Projects\\2024").Checked);
                // A folder outside the checked branch stays unchecked.
                Assert.False(Ui.Node(form, "Inbox)").Checked);

                projects.Checked = false;
                Assert.False(Ui.Node(form, "Projects\\2024").Checked);
            }
        }

        [Fact]
        public void AFileThatIsNotADatabaseSaysSoAndLeavesTheWindowUsable()
        {
            string bad = Path.Combine(Path.GetTempPath(), "not-a-database.nsf");
            File.WriteAllText(bad, "this is not a Notes database");
            using (Form1 form = Ui.ShowMainWindow())
            {
                // The sample is opened first, so the empty tree asserted below shows the earlier
                // tree was cleared rather than never filled.
                Ui.OpenSample(form);
                var messages = Ui.OpenSample(form, bad);

                // Three message boxes are expected, but only the texts of the first two are
                // checked.
                Assert.Equal(3, messages.Count);
                Assert.Contains("could not be opened", messages[0]);
                Assert.Equal("Can not get database view.", messages[1]);
                // Nothing of the database opened before is shown again.
                Assert.Empty(Ui.Get<TreeView>(form, "FolderView").Nodes);
                Assert.True(form.Enabled);
            }
        }
    }
}
