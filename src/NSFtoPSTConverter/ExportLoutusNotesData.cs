/*
 * Exports the checked folders of the main window's tree into a PST file. Before showing the form,
 * the owner sets the database, temp path, tree, three folder lists and product name. Export
 * collects the checked nodes and maps each node path to a view name with FindViewName. It then
 * reads every entry of that view into a MailItem on a single NodeStack, extracting attachments to
 * disk along the way. Finally it replays the stack oldest first into a PstFile and saves it.
 * Messages refer to their attachments by the file paths written during reading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CollectionModel;
using Domino;
using MailModel;
using Pst;

namespace NSFtoPSTConverter
{
	/// <summary>
	/// Exports the checked folders of the main window's tree to a .pst file. Each checked folder is
	/// matched to its view through the three folder lists, each entry of the view is read into a
	/// MailItem and pushed onto a NodeStack, and the stack is then written to the file.
	/// </summary>
	public class ExportLoutusNotesData : Form
	{
		/// <summary>
		/// The owning form sets these public fields before showing the dialog. SoftwareAs appears
		/// in the title only if it is set before OnLoad runs.
		/// </summary>
		public NotesDatabase database;
		/// <summary>
		/// tempPath is joined directly to "Export" and a number, so it needs its trailing directory
		/// separator for the attachment folders to land inside it.
		/// </summary>
		public string tempPath;
		public TreeView treeView;
		public ListOfFolder defolderlist;
		public ListOfFolder sysdefolderlist;
		public ListOfFolder userdefolderlist;
		public string SoftwareAs;

		private readonly TextBox pathBox = new TextBox();
		private readonly ProgressBar progress = new ProgressBar();
		private readonly Label statusLabel = new Label();

		public ExportLoutusNotesData()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(480, 150);
			pathBox.Name = "PathBox";
			statusLabel.Name = "StatusLabel";

			Label pathCaption = new Label();
			pathCaption.Text = "PST file:";
			pathCaption.SetBounds(10, 16, 60, 20);
			pathBox.SetBounds(75, 13, 300, 22);
			Button browseButton = new Button();
			browseButton.Text = "Browse...";
			browseButton.SetBounds(385, 11, 85, 26);
			browseButton.Click += Browse_Click;
			progress.SetBounds(10, 50, 460, 20);
			statusLabel.SetBounds(10, 78, 460, 34);
			Button exportButton = new Button();
			exportButton.Name = "ExportButton";
			exportButton.Text = "Export";
			exportButton.SetBounds(300, 115, 80, 26);
			exportButton.Click += Export_Click;
			Button closeButton = new Button();
			closeButton.Text = "Close";
			closeButton.SetBounds(390, 115, 80, 26);
			closeButton.Click += delegate { Close(); };
			Controls.AddRange(new Control[] { pathCaption, pathBox, browseButton, progress, statusLabel, exportButton, closeButton });
			CancelButton = closeButton;
		}

		protected override void OnLoad(EventArgs e)
		{
			Text = "Export to PST - " + SoftwareAs;
			base.OnLoad(e);
		}

		private void Browse_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "Outlook Data File (*.pst)|*.pst";
				dialog.DefaultExt = "pst";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					pathBox.Text = dialog.FileName;
				}
			}
		}

		private void Export_Click(object sender, EventArgs e)
		{
			// The tree is walked first. The checks then run in the order database, folders, path,
			// so only the first problem found is reported. A null treeView just leaves the folder
			// list empty.
			List<TreeNode> folders = new List<TreeNode>();
			if (treeView != null)
			{
				AddChecked(treeView.Nodes, folders);
			}
			string path = pathBox.Text.Trim();
			if (database == null)
			{
				MessageBox.Show(this, "Open a Lotus Notes database first.");
				return;
			}
			if (folders.Count == 0)
			{
				MessageBox.Show(this, "Check at least one folder to export.");
				return;
			}
			if (path == "")
			{
				MessageBox.Show(this, "Choose the PST file to export to.");
				return;
			}
			try
			{
				NodeStack stack = new NodeStack();
				foreach (TreeNode folder in folders)
				{
					// A folder with no matching view name, or whose view the database does not
					// return, is skipped without any message.
					string viewName = FindViewName(folder.FullPath);
					NotesView view = viewName == null ? null : database.GetView(viewName);
					if (view != null)
					{
						ReadView(view, folder.FullPath, stack);
					}
				}
				PstFile pst = new PstFile(path);
				// The stack gives the latest push first, so it is read from the bottom up to keep
				// each folder's order.
				for (int i = stack.GetCount() - 1; i >= 0; i--)
				{
					MailItem item = stack.GetAt(i);
					pst.AddMessage(item.FolderPath, ToMessage(item));
				}
				// Save is reached only after every message has been added. An exception anywhere
				// earlier jumps to the catch, shows its message, and no file is saved.
				pst.Save();
				// The count shown is taken from the PstFile, not from the stack.
				statusLabel.Text = pst.MessageCount + " messages exported to " + path;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message);
			}
		}

		private static void AddChecked(TreeNodeCollection nodes, List<TreeNode> folders)
		{
			// The walk is pre-order and depth-first: a checked node is listed before its
			// descendants. Checked children of an unchecked parent are still found, and a checked
			// parent and a checked child both appear.
			foreach (TreeNode node in nodes)
			{
				if (node.Checked)
				{
					folders.Add(node);
				}
				AddChecked(node.Nodes, folders);
			}
		}

		/// <summary>
		/// The name of the view behind a tree node, found by naming each folder the way FromFile
		/// named its node; null when no folder has that path.
		/// </summary>
		internal string FindViewName(string nodePath)
		{
			// The lists are searched in the order default, user, system, and the first folder
			// whose cleaned path matches wins. A null list is skipped by the inner loop's
			// condition.
			foreach (ListOfFolder list in new[] { defolderlist, userdefolderlist, sysdefolderlist })
			{
				for (int k = 0; list != null && k < list.Count; k++)
				{
					FolderList folder = list.Retrieve(k);
					// Example: a folderpath of "Mail\Projects" becomes "Projects" and matches a
					// root node with that text.
					string name = folder.folderpath.Replace(" Inbox\\", "").Replace("Mail\\", "").Replace("($", "");
					if (name == nodePath)
					{
						return folder.foldername;
					}
				}
			}
			return null;
		}

		private void ReadView(NotesView view, string folderPath, NodeStack stack)
		{
			NotesViewEntryCollection entries = view.AllEntries;
			// Taking the max with 1 keeps the bar's range positive for an empty view; in that case
			// the loop below does not run at all.
			progress.Maximum = Math.Max(entries.Count, 1);
			// View entries are numbered from 1, so item.Index is the entry's 1-based position
			// within this view, not within the whole export.
			for (int i = 1; i <= entries.Count; i++)
			{
				NotesDocument doc = entries.GetNthEntry(i).Document;
				MailItem item = new MailItem();
				item.Index = i;
				item.Sender = Joined(doc, "From");
				item.Recipient = Joined(doc, "SendTo");
				item.Cc = Joined(doc, "CopyTo");
				item.Bcc = Joined(doc, "BlindCopyTo");
				item.Subject = Joined(doc, "Subject");
				item.SentDate = Joined(doc, "PostedDate");
				item.Body = BodyText(doc.GetFirstItem("Body"));
				item.FolderPath = folderPath;
				if (doc.HasEmbedded)
				{
					// The folder number is the position this item will take once it is pushed,
					// counted across every folder read so far. Example: with 4 items already on
					// the stack, the attachments go to tempPath + "Export5".
					item.AttachmentGroups.Add(Extract(doc, stack.GetCount() + 1));
				}
				stack.Push(item);
				progress.Value = i;
			}
		}

		private static string Joined(NotesDocument doc, string name)
		{
			// Multi-valued items come back as an array and are joined into one string. Example:
			// recipients "a" and "b" become "a; b".
			return string.Join("; ", (object[])doc.GetItemValue(name));
		}

		/// <summary>The first plain-text MIME part, decoded, or else the item's text.</summary>
		private static string BodyText(NotesItem body)
		{
			if (body == null)
			{
				return "";
			}
			NotesMIMEEntity part = FindPlainText(body.GetMIMEEntity());
			if (part == null)
			{
				return body.Text;
			}
			// Base64 content is decoded and read as UTF-8. Content in any other encoding is
			// returned as given.
			if (part.Encoding == NotesMimeEncoding.Base64)
			{
				return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(part.ContentAsText));
			}
			return part.ContentAsText;
		}

		private static NotesMIMEEntity FindPlainText(NotesMIMEEntity entity)
		{
			// The search is depth-first: each entity's children are searched before its next
			// sibling, so the first text/plain part in that order is returned.
			for (; entity != null; entity = entity.GetNextSibling())
			{
				if (entity.ContentType == "text" && entity.ContentSubType == "plain")
				{
					return entity;
				}
				NotesMIMEEntity inner = FindPlainText(entity.GetFirstChildEntity());
				if (inner != null)
				{
					return inner;
				}
			}
			return null;
		}

		/// <summary>Writes the document's $FILE attachments into their own folder under tempPath.</summary>
		private List<AttachmentList> Extract(NotesDocument doc, int messageNumber)
		{
			List<AttachmentList> attachments = new List<AttachmentList>();
			string folder = tempPath + "Export" + messageNumber;
			Directory.CreateDirectory(folder);
			foreach (NotesItem item in (object[])doc.Items)
			{
				// Only items named $FILE are extracted. The first value of each is the stored
				// attachment name, used to fetch the attachment and to name the file on disk.
				if (item.Name != "$FILE")
				{
					continue;
				}
				string name = ((object[])item.Values)[0].ToString();
				AttachmentList attachment = new AttachmentList();
				attachment.fileName = name;
				// GetFileName drops any directory part of the stored name, so the file lands
				// directly in this message's folder.
				attachment.filepath = Path.Combine(folder, Path.GetFileName(name));
				doc.GetAttachment(name).ExtractFile(attachment.filepath);
				attachments.Add(attachment);
			}
			return attachments;
		}

		private static PstMessage ToMessage(MailItem item)
		{
			PstMessage message = new PstMessage();
			message.Sender = item.Sender;
			message.Recipient = item.Recipient;
			message.Cc = item.Cc;
			message.Bcc = item.Bcc;
			message.Subject = item.Subject;
			message.SentDate = item.SentDate;
			message.Body = item.Body;
			// The attachment groups are flattened into one list of (name, path) pairs on the
			// message.
			foreach (List<AttachmentList> group in item.AttachmentGroups)
			{
				foreach (AttachmentList attachment in group)
				{
					message.Attachments.Add(new KeyValuePair<string, string>(attachment.fileName, attachment.filepath));
				}
			}
			return message;
		}
	}
}
