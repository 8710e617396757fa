#pragma warning disable
using System;
using System.Threading;
using System.Management;
namespace NSFtoPSTConverter
{
	using System;
	using System.Windows.Forms;
	using Domino;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Security.Cryptography;
	using System.Diagnostics;
	using NSFtoPSTConverter;

	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rewrites a Notes-rendered HTML body by applying a fixed chain of string and regex
		/// replacements in order. Later patterns match text produced by earlier ones, so reordering
		/// changes the output. Any exception shows a message box and returns the input unchanged.
		/// </summary>
		private string FixLotusNoteFormat(string o)
		{
			try
			{
				// Every "<tr>" and "</tr>" becomes "<row>" first, so the regexes below see "<row>"
				// rather than table-row tags.
				string Plaintex = o.Replace("<tr>", "<row>");
				Plaintex = Plaintex.Replace("</tr>", "<row>");
				Plaintex = Plaintex.Replace("<br>", string.Empty);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<td>", "<row>");
				// The lazy ".*?" stops at the first quote followed by a space, so only the
				// attribute up to that point is dropped.
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "onblur=.*?\" ", "\"", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, @"imgname=.*?\"" <a href=", "<a href=", RegexOptions.IgnoreCase);
				// Each match runs from the link's "<a href" to the closing "\">" of its tag, so the
				// text around the link is kept.
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "(<a href=\"javascript:ldvwin).*?(\">)", string.Empty, RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<a href=.*?cache.gif\" ", "<a href=\"http://local-image.PST-tbd\" ", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<a href=.*?p_orig_32x16\" ", "<a href=\"http://local-image.PST-tbd\" ", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "(<a href=\"CSXAttachment).*?(\">)", string.Empty, RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "src.*?CallRecipientToSelect\\([0-9]{1,11},[0-9]{1,11}\\)", "<a href=\"http://local-image.PST-tbd", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<a href=\"javascript:addRecipient\\(\".*?(\">)", "<a href=\"\">", RegexOptions.IgnoreCase);
				// This removes a link's opening tag that stands right before a "<h2>"; the heading
				// and any text between them are kept.
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<a href[^>]*>(<h2>)", "$1", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<a href=\"javascript:addRecipient\\(\\);\".*?(\">)", "<br>", RegexOptions.IgnoreCase);
				// Without Singleline, ".*" stops at the end of the line, so the rest of that line
				// after the image src becomes "<tr>".
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "src=\"/global/contentarea/images/mailbox.bmp\".*", "<tr>", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<font onblur.*?(onfocus=\"javascript:default)", "<tr>", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "</ps_rendition>", "</span>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition \"font-size = '12px'; font-family = 'Verdana, Lucida, Sans, Arial'; color = #000000\" editable=\"false\">", "</span>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition \"font-size = '10pt'; color = '#666666'\" editable=\"false\">", "</span>", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<a onclick=.*?>", string.Empty, RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<row>", "<row>", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition \"font-size = '1pt'; color = '#FFFFFF'\" editable=\"false\">", "<span style=\"display:none\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition style=\"color: #000000\" \"font-size = 'x-small';font-family = 'Helvetica'\" editable=\"false\">", "<p><span style=\"font-size: 14px\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition \"font-size = '12px'; font-family = 'Lucida Console'; color = #000000\" editable=\"false\">", "<span style=\"font-size: 12px;\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition \"font-size = '10px'; font-family = 'Lucida Console'; color = #000000\" editable=\"false\">", "<span style=\"font-size: 10px;\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition \"font-size = '14px'; font-family = 'Lucida Console'; color = #000000\" editable=\"false\">", "<span style=\"font-size: 14px;\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition \"font-size = '10pt'; font-family = 'Verdana'; color = '#000000'\" editable=\"false\">ps_rendition", "<p><span style=\"font-size: 14px\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition \"font-size = '10pt'; font-family = 'Verdana'; color = '#000000'\" editable=\"false\">", "<span style=\"font-size: 12px;\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition \"font-size = '12pt'; font-family = 'Verdana'; color = '#000000'\" editable=\"false\">", "<span style=\"font-size: 12pt; font-family: Verdana, sans-serif\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<li><p class=\"ls_bullet\">", "<li>", RegexOptions.IgnoreCase);
				// A lazy match that spans from any "class=" to the next onblur attribute removes
				// both and everything between them.
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "class=.*?(onblur=\")", string.Empty, RegexOptions.IgnoreCase);

				// Any "</tr>" left at this point comes from earlier replacements, because the
				// originals were already turned into "<row>".
				Plaintex = Plaintex.Replace("</tr>", "<tr>");

				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<PS_RENDITION STYLE=\"background-color: yellow\">", "</span>", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition style=\"color: blue this:fontSize=14  font:Lucida Console 14\" editable=\"false\">", "<font color=\"blue\"  font=\"size14\">", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition style=\"font:Arial 11 Regular; color: darkgreen; total_pitch:260\" editable=\"false\">", "<font color=\"darkgreen\">", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition style=\"color: blue\" editable=\"false\">", "<font color=\"blue\">", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition STYLE=\"text-decoration:underline\">", "</span>", RegexOptions.IgnoreCase);
				Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, "<ps_rendition style=\"text-decoration: underline\" editable=\"false\">", "<font color=\"blue\">", RegexOptions.IgnoreCase);

				// On each pass the search string grows by one more "<tr>". The loop bound is the
				// current length, which changes as replacements are made.
				string from = "CallRecipientToSelect";
				string ch = "&";
				for (int i = 0; i < Plaintex.Length; i++)
				{
					Plaintex = Plaintex.Replace(from, "</span>");
					// The first pass escapes every "&" that does not already start an entity such
					// as "&nbsp;" or "&#160;"; later passes find no bare "&" left.
					Plaintex = System.Text.RegularExpressions.Regex.Replace(Plaintex, ch + "(?!#?[0-9A-Za-z]+;)", "&amp;");
					from += "<tr>";
				}

				return Plaintex;

			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Html body not correct");
				return o;
			}

		}

		void ExitClick(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Returns the MD5 of the input as 32 uppercase hex characters. For example, the byte 0x0A
		/// becomes "0A". The bytes come from Encoding.Default, the machine's ANSI code page, so the
		/// same string can hash differently on machines with a different code page.
		/// </summary>
		private string CalculateMD5Hash(string input)
		{
			// step 1, calculate MD5 hash from input
			MD5 md5 = System.Security.Cryptography.MD5.Create();
			byte[] inputBytes = System.Text.Encoding.Default.GetBytes(input);
			byte[] hash = md5.ComputeHash(inputBytes);

			// step 2, convert byte array to hex string
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < hash.Length; i++)
			{
				sb.Append(hash[i].ToString("X2"));
			}
			return sb.ToString();
		}

		void FileAboutClick1(object sender, System.EventArgs e)
		{
		}

		void FileAboutClick(object sender, System.EventArgs e)
		{
			getLisenseClick(null, null);
		}

		/// <summary>
		/// Lets the user pick an .nsf file, opens it through a Notes session and sorts its views
		/// into default, user and system folder lists before building the tree.
		/// </summary>
		void FromFile(object sender, System.EventArgs e)
		{
			// This function will browser to poke the Notes DOC file into fn.text
			OpenFileDialog theDialog = new OpenFileDialog();
			// The dialog starts in the user's profile folder.
			theDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			theDialog.Filter = "Notes Database(*.nsf)|*.nsf";
			theDialog.RestoreDirectory = false;
			theDialog.ShowHelp = true;
			if (theDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				_nsfPath = theDialog.FileName;

				FolderView.Invoke(new MethodInvoker(delegate { FolderView.Nodes.Clear(); }));

				FolderView.Invoke(new MethodInvoker(delegate { FolderView.Nodes.Clear(); }));

				MessageList.Invoke(new MethodInvoker(delegate { MessageList.Items.Clear(); }));


				try
				{

					// The database and the three lists are emptied before the session opens, so a
					// failed open leaves no database and the loops after the catch add nothing to
					// the tree.
					_db = null;
					_defaultFolders = new ListOfFolder();
					_systemFolders = new ListOfFolder();
					_userFolders = new ListOfFolder();
					try
					{
						// A folder loader still at work on the previous database, running or waiting
						// on the window, is let finish first; the window keeps handling its calls.
						while (_loaderThread != null && !_loaderThread.Join(10))
						{
							Application.DoEvents();
						}
					}
					catch
					{


					}


					_session = new NotesSessionClass();
					// An empty string initialises the session with the current Notes user ID and
					// password prompt.
					_session.Initialize("");
					// With MIME conversion off, MIME bodies stay as MIME and are not converted to
					// rich text.
					_session.ConvertMime = false;
					// An empty server name opens the file from the local file system.
					_db = _session.GetDatabase("", _nsfPath, false);

					_defaultFolders = new ListOfFolder();
					_systemFolders = new ListOfFolder();
					_userFolders = new ListOfFolder();

					StatusMessage.Text = "Loading folders,please wait...";
					SummaryLabel.Visible = true;
					this.Enabled = false;

				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}


				if (_db != null)
				{
					// If Views is not an object array, this yields null and the foreach throws
					// outside any handler.
					object[] views = _db.Views as object[];
					int i = 0;
					foreach (object view in views)
					{
						i++;
						// The counter wraps at 99, so the progress bar only cycles to show
						// activity, not the share of views done.
						if (i > 99) i = 0;
						ProgressBar.Value = i;

						try
						{
							NotesView note = view as NotesView;
							string viewName = note.Name;
							_folder = new FolderList();
							_folder.foldername = note.Name;
							_folder.record = note.EntryCount;
							// These named views are skipped entirely and never reach any list.
							if (viewName != "MoveToFolder" && viewName != "$SocialActivityViewForProfile" && viewName != "$RoamProfilesForGateway" && viewName != "$GatewayForPeopleSearch" && viewName != "Mail\\($journal)" && viewName != "Mail\\($Sent)" && viewName != "Mail\\($Drafts)" && viewName != "Mail\\($Outbox)" && viewName != "Mail\\($Junk)" && viewName != "$PSUserOptions")
							{
								// A name with no "Mail\" part is a user folder. Every name gets
								// the " Inbox\" prefix, which is stripped again when the tree is
								// built.
								if (viewName.IndexOf("Mail\\") == -1)
								{
									_folder.type = "user";
									viewName = " Inbox\\" + viewName;
									_folder.folderpath = viewName;
									_userFolders.Add(_folder);
								}
								else if (viewName == "Mail\\(New)" || viewName == "Mail\\($All)" || viewName == "Mail\\($Conflict)" || viewName == "Mail\\($Done)" || viewName == "Mail\\($FollowUp)" || viewName == "Mail\\($Reminders)" || viewName == "Mail\\($Sentbox)" || viewName == "Mail\\($Snoozed)" || viewName == "Mail\\($Calendar)" || viewName == "Mail\\($Unread)" || viewName == "Mail\\($Inbox)")
								{
									viewName = " Inbox\\" + viewName;
									_folder.folderpath = viewName;
									_folder.type = "default";
									_defaultFolders.Add(_folder);

								}
								else
								{
									_folder.type = "system";
									viewName = " Inbox\\" + viewName;
									_folder.folderpath = viewName;
									_systemFolders.Add(_folder);

								}

							}


						}
						catch (Exception ex)
						{
							System.Windows.Forms.MessageBox.Show(ex.Message);
						}
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Can not get database view.");

				}
				// Default folders are added first, then user folders, then system ones. The order
				// of the tree follows this order.
				for (int k = 0; k < _defaultFolders.Count; k++)
				{

					FolderList d1 = _defaultFolders.Retrieve(k);
					string foldername1 = d1.folderpath;
					foldername1 = foldername1.Replace(" Inbox\\", "");
					foldername1 = foldername1.Replace("Mail\\", "");
					// Only "($" is removed and the closing ")" stays. For example, "
					// Inbox\Mail\($Inbox)" becomes "Inbox)".
					foldername1 = foldername1.Replace("($", "");

					AddPathToTree(FolderView, foldername1, '\\');
				}
				for (int k = 0; k < _userFolders.Count; k++)
				{

					FolderList d1 = _userFolders.Retrieve(k);
					string foldername1 = d1.folderpath;
					foldername1 = foldername1.Replace(" Inbox\\", "");
					foldername1 = foldername1.Replace("Mail\\", "");
					foldername1 = foldername1.Replace("($", "");
					AddPathToTree(FolderView, foldername1, '\\');
				}
				for (int k = 0; k < _systemFolders.Count; k++)
				{

					FolderList d1 = _systemFolders.Retrieve(k);
					string foldername1 = d1.folderpath;
					foldername1 = foldername1.Replace(" Inbox\\", "");
					foldername1 = foldername1.Replace("Mail\\", "");
					foldername1 = foldername1.Replace("($", "");
					// The marker is looked for in the stored path, as "($" is already gone from
					// foldername1.
					if (d1.folderpath.IndexOf("($ACL") != -1)
					{
						foldername1 = foldername1.Replace("($ARCHIVE", "");
						AddPathToTree(FolderView, foldername1, '\\');
					}
				}

				ProgressBar.Value = 0;
				StatusMessage.Text = "";
				FolderView.Invoke(new MethodInvoker(delegate { FolderView.Refresh(); MessageList.Refresh(); }));

				SummaryLabel.Invoke(new MethodInvoker(delegate { SummaryLabel.Visible = false; }));
				// The form is re-enabled only on this path. If a view fails, its exception is
				// reported per view and the loop continues.
				this.Enabled = true;

				System.Windows.Forms.MessageBox.Show("Load Lotus Notes mail database completed!");
			}
		}
		void ClickToExport(object sender, System.EventArgs e)
		{


			// The export dialog receives the open database, the tree and the three folder lists by
			// reference, so a later file load replaces what a new export sees.
			ExportLoutusNotesData SABForm = new ExportLoutusNotesData();
			SABForm.Owner = (System.Windows.Forms.Form)this;
			SABForm.database = _db;
			SABForm.tempPath = _attachmentFolderPrefix;
			SABForm.treeView = FolderView;
			SABForm.defolderlist = _defaultFolders;
			SABForm.sysdefolderlist = _systemFolders;
			SABForm.userdefolderlist = _userFolders;
			SABForm.SoftwareAs = ActivationStatus;


			SABForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			SABForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnActivationFormClosed);
			SABForm.ShowDialog();

		}

		void FileExitClick(object sender, System.EventArgs e)
		{
			Close();
		}
		void getLisenseClick(object sender, System.EventArgs e)
		{
			// The form is always null at this point, so every click opens a new modal dialog. The
			// licence is checked again after it closes.
			ActivationForm frmAbout = null;


			if (frmAbout == null)
			{
				this.Enabled = false;
				frmAbout = new ActivationForm();
				frmAbout.Owner = (System.Windows.Forms.Form)this;
				frmAbout.lc = lc;
				frmAbout.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

				ActivationEnableHandler enableHandler = new ActivationEnableHandler();
				enableHandler.abForm = frmAbout;
				enableHandler.owner = this;
				frmAbout.FormClosed += new System.Windows.Forms.FormClosedEventHandler(enableHandler.HandleEnableClosed);

				frmAbout.ShowDialog();
			}
			ApplyActivationState();
		}
		void activeClick(object sender, System.EventArgs e)
		{
			ActivationForm frmAbout = null;

			if (frmAbout == null)
			{
				frmAbout = new ActivationForm();
				frmAbout.Owner = (System.Windows.Forms.Form)this;
				frmAbout.MZb4Z6TG7F(p2OUrten0B);
				frmAbout.rbx4XtHE2P(KyHUNqUTic);
				frmAbout.fNv4ThDC68(ActivationStatus);
				frmAbout.lc = lc;
				frmAbout.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

				ActivationContext context = new ActivationContext();
				context.actFrm = frmAbout;
				frmAbout.FormClosed += new System.Windows.Forms.FormClosedEventHandler(context.HandleActivationClosed);

				frmAbout.ShowDialog();
			}
			ApplyActivationState();
		}

		void helpClick(object sender, System.EventArgs e)

		{
			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/help");
			}
			catch (Exception)
			{

			}


		}

	}
}
