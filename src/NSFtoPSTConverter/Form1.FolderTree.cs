/*
 * Builds and drives the form's folder tree and message list. AddPathToTree turns
 * separator-delimited paths into nested nodes keyed by their accumulated prefix, and checking a
 * node pushes its state down to every descendant. Selecting a node maps its tree path back to a
 * folder name by searching _defaultFolders, then _systemFolders, then _userFolders, and starts
 * LoadSelectedFolder on a worker thread. That worker picks a loader by the folder name; the two
 * loaders here walk every entry of the Notes view, extract attachments to disk, add a row to
 * MessageList through Invoke and push a MailItem onto _mailItems. A new selection first waits for
 * the previous worker, so one loader thread runs at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MailModel;
using Domino;
using CollectionModel;
using eESAOUZPq7wkSQeyYb = Hsw37Pfxi8skIDwl7o.eESAOUZPq7wkSQeyYb;

namespace NSFtoPSTConverter
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Walks the path one segment at a time and creates any missing node under the last node
		/// found or added. Each key is the whole prefix so far plus a trailing separator, so equal
		/// names under different parents stay distinct. For example, with separator '/' and path
		/// "A/B" the keys are "A/" then "A/B/"; if "A/" exists it is reused and "B" is added
		/// beneath it. An empty path still adds one root node with empty text and the separator as
		/// key.
		/// </summary>
		private void AddPathToTree(TreeView tree, string path, char separator)
		{
			TreeNode node = null;
			string key = string.Empty;
			int imageIndex = 0;
			char[] separators = new char[1] { separator };
			string[] parts = path.Split(separators);
			TreeNode[] found;
			foreach (string part in parts)
			{
				key += part;
				key += separator;
				// Find searches all levels, so an existing node is located by its full prefix key
				// at any depth; the first hit is used.
				found = tree.Nodes.Find(key, true);
				if (found.Length == 0)
				{
					// The image comes from comparing the segment with a fixed set of names; a
					// segment matching none gets image 10, as do several named ones. The same
					// index serves as the selected image.
					if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10780))
					{
						imageIndex = 0;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10844))
					{
						imageIndex = 3;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10858))
					{
						imageIndex = 10;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10870))
					{
						imageIndex = 9;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10914))
					{
						imageIndex = 7;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10934))
					{
						imageIndex = 5;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10948))
					{
						imageIndex = 10;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10970))
					{
						imageIndex = 4;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10986))
					{
						imageIndex = 2;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11006))
					{
						imageIndex = 1;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11026))
					{
						imageIndex = 10;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11036))
					{
						imageIndex = 9;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11052))
					{
						imageIndex = 9;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11070))
					{
						imageIndex = 10;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11090))
					{
						imageIndex = 10;
					}
					else if (part == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11114))
					{
						imageIndex = 10;
					}
					else
					{
						imageIndex = 10;
					}
					// node is still null only when the first segment was not found, so that node
					// goes at the root; afterwards node is the parent of the next segment.
					if (node == null)
					{
						node = tree.Nodes.Add(key, part, imageIndex, imageIndex);
					}
					else
					{
						node = node.Nodes.Add(key, part, imageIndex, imageIndex);
					}
				}
				else
				{
					node = found[0];
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread, so both Invoke calls execute synchronously around the subtree
		/// update. Setting Checked on a child raises AfterCheck again for that child, so this
		/// handler also runs for each descendant.
		/// </summary>
		private void FolderTree_AfterCheck(object sender, TreeViewEventArgs e)
		{
			FolderView.Invoke((MethodInvoker)BeginTreeUpdate);
			if (e.Node.Checked)
			{
				SetChildrenChecked(e.Node, true);
			}
			else
			{
				SetChildrenChecked(e.Node, false);
			}
			FolderView.Invoke((MethodInvoker)EndTreeUpdate);
		}

		/// <summary>
		/// Sets every descendant of parent to isChecked, depth first. Every path returns false, so
		/// the loop visits each child and its whole subtree in turn.
		/// </summary>
		private bool SetChildrenChecked(TreeNode parent, bool isChecked)
		{
			if (parent.Nodes.Count == 0)
			{
				return false;
			}
			foreach (TreeNode node in parent.Nodes)
			{
				node.Checked = isChecked;
				if (SetChildrenChecked(node, isChecked))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A loader thread that is still alive, running or waiting on the window, is let finish
		/// before a new one is started for the new selection; the window keeps handling its calls
		/// meanwhile.
		/// </summary>
		private void FolderTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				// Join(10) returns false while the old worker runs; DoEvents between tries lets
				// the worker's Invoke calls reach the window, since otherwise the worker would
				// wait on a UI thread that is itself waiting on the worker.
				while (_loaderThread != null && !_loaderThread.Join(10))
				{
					Application.DoEvents();
				}
			}
			catch
			{
			}
			try
			{
				TreeNode selectedNode = FolderView.SelectedNode;
				string selectedPath = "";
				_selectedViewName = "";
				// A null SelectedNode throws here and is shown by the catch below, with no worker
				// started.
				selectedPath = selectedNode.FullPath;
				// The list is cleared before matching, so a node that maps to no folder leaves it
				// empty.
				MessageList.Items.Clear();
				if (selectedPath != "")
				{
					// The three lists are searched in order, each later one only when nothing
					// matched yet. Within a list the loop does not stop at a match, so the last
					// entry whose cleaned path equals the tree path wins. Three fixed substrings
					// are removed from each stored path so it can equal the node's FullPath.
					for (int i = 0; i < _defaultFolders.Count; i++)
					{
						FolderList folder = _defaultFolders.Retrieve(i);
						string folderPath = folder.folderpath;
						folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11136), "");
						folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11142), "");
						folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11148), "");
						if (selectedPath == folderPath)
						{
							_selectedViewName = folder.foldername;
						}
					}
					if (_selectedViewName == "")
					{
						for (int j = 0; j < _systemFolders.Count; j++)
						{
							FolderList folder = _systemFolders.Retrieve(j);
							string folderPath = folder.folderpath;
							folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11136), "");
							folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11142), "");
							folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11148), "");
							// System paths containing the same string that AddPathToTree gives
							// image 9 and LoadSelectedFolder routes to LoadEntriesFromItems have
							// one more substring removed before the comparison.
							if (folderPath.IndexOf(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11052)) != -1)
							{
								folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11154), "");
							}
							if (selectedPath == folderPath)
							{
								_selectedViewName = folder.foldername;
							}
						}
					}
					if (_selectedViewName == "")
					{
						for (int k = 0; k < _userFolders.Count; k++)
						{
							FolderList folder = _userFolders.Retrieve(k);
							string folderPath = folder.folderpath;
							folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11136), "");
							folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11142), "");
							folderPath = folderPath.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11148), "");
							if (selectedPath == folderPath)
							{
								_selectedViewName = folder.foldername;
							}
						}
					}
				}
				// _loaderThread keeps this worker so the wait at the top of the handler can join
				// it on the next selection.
				if (_selectedViewName != "")
				{
					_loaderThread = new Thread(LoadSelectedFolder);
					_loaderThread.Start();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Runs on the worker thread started from FolderTree_AfterSelect and works on the folder
		/// name held in _selectedViewName. The first matching test below picks the loader, so their order
		/// matters: a name that matches two of them goes to the earlier branch.
		/// </summary>
		private void LoadSelectedFolder()
		{
			try
			{
				// The tree is disabled for the whole load so the user cannot pick another folder
				// meanwhile; it is re-enabled through EnableTreeAfterLoad on success or
				// EnableTreeAfterUpdate on failure.
				FolderView.Invoke(new MethodInvoker(delegate { FolderView.Enabled = false; }));
				updateStatus(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11186));
				try
				{
					// Old records are popped and the stack is then replaced, so each load fills a
					// fresh NodeStack.
					if (_mailItems.GetCount() > 0)
					{
						for (int i = 0; i < _mailItems.GetCount(); i++)
						{
							_mailItems.RemoveTop();
						}
					}
				}
				catch (Exception)
				{
				}
				_mailItems = new NodeStack();
				// Four tests look for a substring anywhere in the name; the third needs an exact
				// match.
				if (_selectedViewName.IndexOf(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11212)) != -1)
				{
					LoadViewEntries(_selectedViewName);
				}
				else if (_selectedViewName.IndexOf(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11006)) != -1)
				{
					LoadEntriesFromItemValues(_selectedViewName);
				}
				else if (_selectedViewName == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11230))
				{
					LoadEntriesFromItemValues(_selectedViewName);
				}
				else if (_selectedViewName.IndexOf(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11036)) != -1)
				{
					LoadEntriesFromItems(_selectedViewName);
				}
				else if (_selectedViewName.IndexOf(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11052)) != -1)
				{
					LoadEntriesFromItems(_selectedViewName);
				}
				else
				{
					LoadMailEntries(_selectedViewName);
				}
				updateStatus(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11114));
				FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Value = 0; }));
				FolderView.Invoke(new MethodInvoker(EnableTreeAfterLoad));
			}
			catch (Exception ex)
			{
				FolderView.Invoke(new MethodInvoker(EnableTreeAfterUpdate));
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Fills MessageList and _mailItems from every entry of the named view, finding each wanted
		/// field by scanning all the document's items by name. Nothing is read when _db is null; an
		/// exception ends the loop and is shown in a message box, keeping the rows and records
		/// added so far.
		/// </summary>
		private void LoadEntriesFromItems(string viewName)
		{
			try
			{
				if (_mailItems.GetCount() > 0)
				{
					_mailItems.RemoveTop();
				}
				updateStatus(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10666));
				if (_db != null)
				{
					ViewItemAdder listUpdater = new ViewItemAdder();
					listUpdater.owner = this;
					NotesView view = _db.GetView(viewName);
					NotesViewEntryCollection allEntries = view.AllEntries;
					string url = "";
					string folderPath = "";
					string category = "";
					string body = "";
					string attachmentNames = "";
					string code = "";
					string sentDate = "";
					string sensitivity = "";
					string title = "";
					int entryNumber = 0;
					List<AttachmentList> attachments = new List<AttachmentList>();
					// Maximum is raised only for more than 100 entries; with fewer, Value climbs
					// to at most the entry count against the Maximum already set.
					if (allEntries.Count > 100)
					{
						FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Maximum = allEntries.Count; }));
					}
					// Entries are numbered from 1, as GetNthEntry expects, and i also serves as
					// the progress value and the attachment subfolder number.
					for (int i = 1; i <= allEntries.Count; i++)
					{
						// The attachment names and text fields are reset for each entry, so a
						// document that lacks an item gets "" for it.
						attachmentNames = "";
						sentDate = category = code = url = folderPath = sensitivity = title = "";
						NotesViewEntry entry = allEntries.GetNthEntry(i);
						NotesDocument document = entry.Document;
						// Every item is compared with every wanted name; if a name occurs more
						// than once, the last item's text is kept.
						Array items = (Array)document.Items;
						for (int j = 0; j < items.Length; j++)
						{
							NotesItem item = (NotesItem)items.GetValue(j);
							if (item.Name == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10556))
							{
								sentDate = item.Text;
							}
							if (item.Name == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10576))
							{
								category = item.Text;
							}
							if (item.Name == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11280))
							{
								// The same item fills both Code and Url.
								code = item.Text;
								url = code;
							}
							if (item.Name == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11310))
							{
								folderPath = item.Text;
							}
							if (item.Name == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11336))
							{
								sensitivity = item.Text;
							}
							if (item.Name == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11366))
							{
								title = item.Text;
							}
						}
						attachments = new List<AttachmentList>();
						if (document.HasEmbedded)
						{
							// Only items whose name equals one fixed string are treated as
							// attachments, and values[0] is used as the file name for both listing
							// and extraction.
							object[] documentItems = (object[])document.Items;
							foreach (NotesItem attachmentItem in documentItems)
							{
								if (attachmentItem.Name.Equals(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11392)))
								{
									object[] values = (object[])attachmentItem.Values;
									// Each name is followed by a fixed separator, so the joined
									// string ends with one: two attachments give name1, sep,
									// name2, sep.
									attachmentNames = attachmentNames + values[0].ToString() + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(7908);
									string fileName = values[0].ToString();
									// Each entry gets its own subfolder named after its position.
									// For example, entry 3 goes to _attachmentFolderPrefix + "3", so
									// same-named attachments in different documents do not
									// overwrite each other.
									string folder = _attachmentFolderPrefix + i.ToString();
									Directory.CreateDirectory(folder);
									// Path.GetFileName drops any directory part of the stored name
									// before it is joined to the subfolder.
									string filePath = folder + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11406) + Path.GetFileName(fileName);
									AttachmentList attachment = new AttachmentList();
									attachment.fileName = fileName;
									attachment.filepath = filePath;
									attachments.Add(attachment);
									// If extraction throws, the loop ends before this entry gets a
									// row or a MailItem.
									document.GetAttachment(values[0].ToString()).ExtractFile(filePath);
								}
							}
						}
						entryNumber++;
						// One adder object is reused; its listItem is replaced before each Invoke,
						// and Invoke waits for AddViewItem to finish, so each call adds this
						// entry's row. Columns are number, a fixed label, date, category, code and
						// attachment names.
						listUpdater.listItem = new ListViewItem(entryNumber.ToString());
						listUpdater.listItem.SubItems.Add(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10666));
						listUpdater.listItem.SubItems.Add(sentDate);
						listUpdater.listItem.SubItems.Add(category);
						listUpdater.listItem.SubItems.Add(code);
						listUpdater.listItem.SubItems.Add(attachmentNames);
						MessageList.Invoke(new MethodInvoker(listUpdater.AddViewItem));
						MessageList.Invoke(new MethodInvoker(RepaintListItems));
						// A new record is made for each entry, so records already handed to
						// _mailItems are not changed later.
						_mailItem = new MailItem();
						_mailItem.Index = entryNumber;
						_mailItem.SentDate = sentDate;
						_mailItem.Category = category;
						_mailItem.Body = body;
						_mailItem.Code = code;
						_mailItem.Url = url;
						_mailItem.FolderPath = folderPath;
						// Attachment names go into Tags; the extracted files form one group, added
						// only when there is at least one.
						_mailItem.Tags = attachmentNames;
						if (attachments.Count > 0)
						{
							_mailItem.AttachmentGroups.Add(attachments);
						}
						_mailItem.Sensitivity = sensitivity;
						_mailItem.Title = title;
						_mailItems.Push(_mailItem);
						// The delegate captures i, but Invoke runs it before the loop advances, so
						// the bar shows this entry's number.
						FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Value = i; }));
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Same flow as LoadEntriesFromItems, but fields are read directly by name through
		/// GetItemValue and FirstValue, so every field is overwritten for each document.
		/// </summary>
		private void LoadEntriesFromItemValues(string viewName)
		{
			try
			{
				// Nothing is read when _db is null; an exception ends the loop and shows its
				// message, keeping whatever was added before it.
				if (_mailItems.GetCount() > 0)
				{
					_mailItems.RemoveTop();
				}
				updateStatus(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10636));
				if (_db != null)
				{
					// Rows go through ListItemAdder.AddListItem and RedrawListItems instead of the
					// view adder used by LoadEntriesFromItems.
					ListItemAdder listUpdater = new ListItemAdder();
					listUpdater.owner = this;
					NotesView view = _db.GetView(viewName);
					NotesViewEntryCollection allEntries = view.AllEntries;
					string body = "";
					string url = "";
					string folderPath = "";
					string category = "";
					string cc = "";
					string attachmentNames = "";
					string code = "";
					string sentDate = "";
					string sensitivity = "";
					string title = "";
					int entryNumber = 0;
					List<AttachmentList> attachments = new List<AttachmentList>();
					if (allEntries.Count > 100)
					{
						FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Maximum = allEntries.Count; }));
					}
					// As in LoadEntriesFromItems, i is the 1-based entry position, the progress
					// value and the attachment subfolder number.
					for (int i = 1; i <= allEntries.Count; i++)
					{
						attachmentNames = "";
						NotesViewEntry entry = allEntries.GetNthEntry(i);
						NotesDocument document = entry.Document;
						sentDate = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10556)));
						cc = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10646)));
						category = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10576)));
						url = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11280)));
						// The folder path is read from a different item name than the one
						// LoadEntriesFromItems scans for.
						folderPath = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11412)));
						sensitivity = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11336)));
						title = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11366)));
						attachments = new List<AttachmentList>();
						if (document.HasEmbedded)
						{
							object[] documentItems = (object[])document.Items;
							foreach (NotesItem attachmentItem in documentItems)
							{
								if (attachmentItem.Name.Equals(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11392)))
								{
									object[] values = (object[])attachmentItem.Values;
									attachmentNames = attachmentNames + values[0].ToString() + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(7908);
									string fileName = values[0].ToString();
									string folder = _attachmentFolderPrefix + i.ToString();
									Directory.CreateDirectory(folder);
									string filePath = folder + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11406) + Path.GetFileName(fileName);
									AttachmentList attachment = new AttachmentList();
									attachment.fileName = fileName;
									attachment.filepath = filePath;
									attachments.Add(attachment);
									document.GetAttachment(values[0].ToString()).ExtractFile(filePath);
								}
							}
						}
						entryNumber++;
						listUpdater.listItem = new ListViewItem(entryNumber.ToString());
						listUpdater.listItem.SubItems.Add(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10636));
						listUpdater.listItem.SubItems.Add(sentDate);
						// These rows have one more column than LoadEntriesFromItems builds: cc
						// sits between date and category.
						listUpdater.listItem.SubItems.Add(cc);
						listUpdater.listItem.SubItems.Add(category);
						// code is never assigned here, so this column and the record's Code
						// stay empty.
						listUpdater.listItem.SubItems.Add(code);
						listUpdater.listItem.SubItems.Add(attachmentNames);
						MessageList.Invoke(new MethodInvoker(listUpdater.AddListItem));
						// Invoke waits for each UI call, so listItem is not replaced until its row
						// has been added.
						MessageList.Invoke(new MethodInvoker(RedrawListItems));
						_mailItem = new MailItem();
						_mailItem.Index = entryNumber;
						_mailItem.SentDate = sentDate;
						_mailItem.Cc = cc;
						_mailItem.Category = category;
						_mailItem.Body = body;
						_mailItem.Code = code;
						_mailItem.Url = url;
						_mailItem.FolderPath = folderPath;
						_mailItem.Tags = attachmentNames;
						if (attachments.Count > 0)
						{
							_mailItem.AttachmentGroups.Add(attachments);
						}
						_mailItem.Sensitivity = sensitivity;
						_mailItem.Title = title;
						_mailItems.Push(_mailItem);
						FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Value = i; }));
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
