using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace NSFtoPSTConverter.Tests
{
    public class ExportTests
    {
        private static string Export(Form1 form, string pst, out string status, out string title, params string[] expectedMessages)
        {
            string shownStatus = null, shownTitle = null;
            using (Dialogs dialogs = new Dialogs(dialog =>
            {
                shownTitle = dialog.Text;
                Ui.Find<TextBox>(dialog, "PathBox").Text = pst;
                Ui.Find<Button>(dialog, "ExportButton").PerformClick();
                shownStatus = Ui.Find<Label>(dialog, "StatusLabel").Text;
                dialog.Close();
            }))
            {
                Ui.Click(form, "ExportButton");
                Assert.Equal(expectedMessages, dialogs.Done());
            }
            status = shownStatus;
            title = shownTitle;
            return pst;
        }

        [Fact]
        public void ExportWritesTheCheckedFoldersMessagesToThePstFile()
        {
            string pst = Path.Combine(Path.GetTempPath(), "export-test.pst");
            File.Delete(pst);
            using (Form1 form = Ui.ShowMainWindow())
            {
                Ui.OpenSample(form);
                Ui.Node(form, "Inbox)").Checked = true;
                Ui.Node(form, "Projects\\2024").Checked = true;

                Export(form, pst, out string status, out string title);

                Assert.Equal("5 messages exported to " + pst, status);
                Assert.Contains(Strings.GetString("Trial"), title);
            }
            XElement[] folders = XDocument.Load(pst).Root.Elements("folder").ToArray();
            Assert.Equal(new[] { "Inbox)", "Projects\\2024" }, folders.Select(f => (string)f.Attribute("path")));
            XElement[] inbox = folders[0].Elements("message").ToArray();
            Assert.Equal(new[] { "Quarterly report", "Lunch on Friday?", "Holiday rota" }, inbox.Select(m => (string)m.Element("subject")));
            Assert.Equal("Bob Jones/Sales/Acme; Carol White/Finance/Acme", (string)inbox[0].Element("to"));
            Assert.Equal("Dave Brown/IT/Acme", (string)inbox[0].Element("cc"));
            Assert.Equal("Grace Hall/HR/Acme", (string)inbox[2].Element("bcc"));
            // A base64 MIME text part, a plain item and an unencoded MIME part.
            Assert.Equal("Hello Bob and Carol,\nthe quarterly report is attached.\nAlice", (string)inbox[0].Element("body"));
            Assert.Equal("Shall we meet at noon?", (string)inbox[1].Element("body"));
            Assert.Equal("Please fill in the attached rota by Monday.", (string)inbox[2].Element("body"));
            XElement report = inbox[0].Element("attachment");
            Assert.Equal("report.txt", (string)report.Attribute("name"));
            Assert.Equal("Q1 revenue: 120\nQ1 cost: 80\n", Encoding.UTF8.GetString(Convert.FromBase64String(report.Value)));
            XElement[] projects = folders[1].Elements("message").ToArray();
            Assert.Equal(new[] { "Server migration plan", "Migration done" }, projects.Select(m => (string)m.Element("subject")));
            Assert.Equal("Step 1: backup\nStep 2: move\n", Encoding.UTF8.GetString(Convert.FromBase64String(projects[0].Element("attachment").Value)));
            Assert.Empty(projects[1].Elements("attachment"));
        }

        [Fact]
        public void ExportRefusesWhatAUserCanGetWrongAndWritesNothing()
        {
            string pst = Path.Combine(Path.GetTempPath(), "refused.pst");
            File.Delete(pst);
            using (Form1 form = Ui.ShowMainWindow())
            {
                Export(form, pst, out string status, out string title, "Open a Lotus Notes database first.");
                Ui.OpenSample(form);
                Export(form, pst, out status, out title, "Check at least one folder to export.");
                Ui.Node(form, "Inbox)").Checked = true;
                Export(form, " ", out status, out title, "Choose the PST file to export to.");
            }
            Assert.False(File.Exists(pst));
        }

        [Fact]
        public void ANodePathLeadsToTheViewItWasNamedFrom()
        {
            using (Form1 form = Ui.ShowMainWindow())
            {
                Ui.OpenSample(form);
                ExportLoutusNotesData export = new ExportLoutusNotesData
                {
                    defolderlist = Ui.Get<ListOfFolder>(form, "_defaultFolders"),
                    sysdefolderlist = Ui.Get<ListOfFolder>(form, "_systemFolders"),
                    userdefolderlist = Ui.Get<ListOfFolder>(form, "_userFolders"),
                };

                Assert.Equal("Mail\\($Inbox)", export.FindViewName("Inbox)"));
                Assert.Equal("Projects\\2024", export.FindViewName("Projects\\2024"));
                Assert.Equal("Mail\\($Trash)", export.FindViewName("Trash)"));
                Assert.Null(export.FindViewName("Sent)"));
            }
        }
    }
}
