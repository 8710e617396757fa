/*
 * Handles the main window's commands for loading a Notes mail database and passing it to the
 * export dialog. FromFile lets the user pick an .nsf file, opens it through a Notes session, sorts
 * its views by name into default, user and system folder lists, and adds cleaned names from them
 * to the folder tree. ClickToExport hands that same database, those lists and the tree to the
 * export dialog, so export works on whatever FromFile last loaded. FixLotusNoteFormat rewrites an
 * HTML body through a fixed chain of text and regex replacements. The remaining handlers close the
 * window, open the activation dialog and re-apply activation state after it closes, or start the
 * help page.
 */
#pragma warning disable
using System;
using System.Threading;
using System.Management;
namespace NSFtoPSTConverter
{
	using System.Windows.Forms;
	using Domino;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Security.Cryptography;
	using System.Diagnostics;

	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each replacement works on the output of the one before, so the order matters: a later
		/// pattern may only match because an earlier one has already rewritten or removed text. If
		/// any step throws, the caller gets the untouched input back.
		/// </summary>
		private string FixLotusNoteFormat(string html)
		{
			try
			{
				// Plain String.Replace is case-sensitive, so only lowercase tags change here.
				// Worked through these three lines and the next, "<tr><td>x</td></tr>" becomes
				// "<row><row>x</td><row>".
				string fixedHtml = html.Replace("<tr>", "<row>");
				fixedHtml = fixedHtml.Replace("</tr>", "<row>");
				fixedHtml = fixedHtml.Replace("<br>", string.Empty);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<td>", "<row>");
				// The lazy ".*?" stops at the first quote followed by a space. For example, "a
				// onblur=\"f()\" b" becomes "a \"b": everything from onblur= through that quote
				// and space is replaced by a single quote.
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "onblur=.*?\" ", "\"", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, @"imgname=.*?\"" <a href=", "<a href=", RegexOptions.IgnoreCase);
				// Each match runs from the link's "<a href" to the closing "\">" of its tag, so the
				// text around the link is kept.
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "(<a href=\"javascript:ldvwin).*?(\">)", string.Empty, RegexOptions.IgnoreCase);
				// Matching starts at the earliest "<a href=" and runs to the first "cache.gif\" "
				// after it, so one match can span several tags. The whole span becomes one link to
				// the placeholder address.
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<a href=.*?cache.gif\" ", "<a href=\"http://local-image.PST-tbd\" ", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<a href=.*?p_orig_32x16\" ", "<a href=\"http://local-image.PST-tbd\" ", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "(<a href=\"CSXAttachment).*?(\">)", string.Empty, RegexOptions.IgnoreCase);
				// Each argument of the call may have 1 to 11 digits. The match runs from the first
				// "src" before it through the closing parenthesis.
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "src.*?CallRecipientToSelect\\([0-9]{1,11},[0-9]{1,11}\\)", "<a href=\"http://local-image.PST-tbd", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<a href=\"javascript:addRecipient\\(\".*?(\">)", "<a href=\"\">", RegexOptions.IgnoreCase);
				// This removes a link's opening tag that stands right before a "<h2>"; the heading
				// and any text between them are kept.
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<a href[^>]*>(<h2>)", "$1", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<a href=\"javascript:addRecipient\\(\\);\".*?(\">)", "<br>", RegexOptions.IgnoreCase);
				// Without the Singleline option "." does not match a newline, so this removes
				// everything from the image attribute to the end of that line only.
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "src=\"/global/contentarea/images/mailbox.bmp\".*", "<tr>", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<font onblur.*?(onfocus=\"javascript:default)", "<tr>", RegexOptions.IgnoreCase);
				// These steps turn closing rendition tags and two specific opening rendition
				// styles into "</span>".
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "</ps_rendition>", "</span>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition \"font-size = '12px'; font-family = 'Verdana, Lucida, Sans, Arial'; color = #000000\" editable=\"false\">", "</span>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition \"font-size = '10pt'; color = '#666666'\" editable=\"false\">", "</span>", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<a onclick=.*?>", string.Empty, RegexOptions.IgnoreCase);
				// Because the match ignores case, this rewrites any casing of the marker, for
				// example "<ROW>", to lowercase "<row>".
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<row>", "<row>", RegexOptions.IgnoreCase);
				// Each of these lines maps one exact opening rendition tag, attributes included,
				// to an equivalent span or paragraph. A tag that differs by even one space is left
				// as it is.
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition \"font-size = '1pt'; color = '#FFFFFF'\" editable=\"false\">", "<span style=\"display:none\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition style=\"color: #000000\" \"font-size = 'x-small';font-family = 'Helvetica'\" editable=\"false\">", "<p><span style=\"font-size: 14px\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition \"font-size = '12px'; font-family = 'Lucida Console'; color = #000000\" editable=\"false\">", "<span style=\"font-size: 12px;\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition \"font-size = '10px'; font-family = 'Lucida Console'; color = #000000\" editable=\"false\">", "<span style=\"font-size: 10px;\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition \"font-size = '14px'; font-family = 'Lucida Console'; color = #000000\" editable=\"false\">", "<span style=\"font-size: 14px;\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition \"font-size = '10pt'; font-family = 'Verdana'; color = '#000000'\" editable=\"false\">ps_rendition", "<p><span style=\"font-size: 14px\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition \"font-size = '10pt'; font-family = 'Verdana'; color = '#000000'\" editable=\"false\">", "<span style=\"font-size: 12px;\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition \"font-size = '12pt'; font-family = 'Verdana'; color = '#000000'\" editable=\"false\">", "<span style=\"font-size: 12pt; font-family: Verdana, sans-serif\">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<li><p class=\"ls_bullet\">", "<li>", RegexOptions.IgnoreCase);
				// Removes the text from a class attribute up to and including the next onblur="
				// that follows it, matching in any case.
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "class=.*?(onblur=\")", string.Empty, RegexOptions.IgnoreCase);

				fixedHtml = fixedHtml.Replace("</tr>", "<tr>");

				// These lines map a further set of exact rendition tags to closing spans or font
				// tags, again matching in any case.
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<PS_RENDITION STYLE=\"background-color: yellow\">", "</span>", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition style=\"color: blue this:fontSize=14  font:Lucida Console 14\" editable=\"false\">", "<font color=\"blue\"  font=\"size14\">", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition style=\"font:Arial 11 Regular; color: darkgreen; total_pitch:260\" editable=\"false\">", "<font color=\"darkgreen\">", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition style=\"color: blue\" editable=\"false\">", "<font color=\"blue\">", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition STYLE=\"text-decoration:underline\">", "</span>", RegexOptions.IgnoreCase);
				fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "<ps_rendition style=\"text-decoration: underline\" editable=\"false\">", "<font color=\"blue\">", RegexOptions.IgnoreCase);

				// On each pass the search string grows by one more "<tr>". The loop bound is the
				// current length, which changes as replacements are made.
				string from = "CallRecipientToSelect";
				for (int i = 0; i < fixedHtml.Length; i++)
				{
					fixedHtml = fixedHtml.Replace(from, "</span>");
					// The first pass escapes every "&" that does not already start an entity such
					// as "&nbsp;" or "&#160;"; later passes find no bare "&" left.
					fixedHtml = System.Text.RegularExpressions.Regex.Replace(fixedHtml, "&(?!#?[0-9A-Za-z]+;)", "&amp;");
					from += "<tr>";
				}

				return fixedHtml;

			}
			catch
			{
				// The partly rewritten text is discarded and the original html is returned.
				System.Windows.Forms.MessageBox.Show("Html body not correct");
				return html;
			}

		}

		void ExitClick(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Encoding.Default is the system's ANSI code page, so the same string can give different
		/// bytes, and a different hash, on machines set up with other code pages.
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
				// "X2" writes each byte as two uppercase hex digits, so the 16-byte MD5 result
				// becomes a 32-character string; a byte of 10 gives "0A".
				sb.Append(hash[i].ToString("X2"));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Nothing happens when this handler is raised.
		/// </summary>
		void FileAboutClick1(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The About command opens the same activation dialog as the license command, with null
		/// sender and arguments.
		/// </summary>
		void FileAboutClick(object sender, System.EventArgs e)
		{
			getLisenseClick(null, null);
		}

		/// <summary>
		/// Only runs when the user confirms a file in the dialog. The loading steps below run on
		/// the window's thread, so the window stays disabled until the tree has been built.
		/// </summary>
		void FromFile(object sender, System.EventArgs e)
		{
			OpenFileDialog theDialog = new OpenFileDialog();
			// The dialog starts in the user's profile folder.
			theDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			theDialog.Filter = "Notes Database(*.nsf)|*.nsf";
			theDialog.RestoreDirectory = false;
			theDialog.ShowHelp = true;
			if (theDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				_nsfPath = theDialog.FileName;

				// Invoke runs the clear on the thread that owns the control.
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


					// A new session is created on each load.
					_session = new NotesSessionClass();
					_session.Initialize("");
					// With this off, MIME items are not converted to rich text when they are read.
					_session.ConvertMime = false;
					_db = _session.GetDatabase("", _nsfPath, false);

					StatusMessage.Text = "Loading folders,please wait...";
					SummaryLabel.Visible = true;
					// The window stays disabled until loading finishes. If GetDatabase throws,
					// this line is never reached and the window stays enabled.
					this.Enabled = false;

				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}


				if (_db != null)
				{
					// Each view counts as one folder candidate.
					object[] views = _db.Views as object[];
					int i = 0;
					foreach (object view in views)
					{
						i++;
						// The counter cycles 1 to 99 and then back to 0, so the bar shows activity
						// rather than real progress.
						if (i > 99) i = 0;
						ProgressBar.Value = i;

						try
						{
							// A view that fails here only produces a message, and the loop moves
							// on to the next view.
							NotesView notesView = view as NotesView;
							string viewName = notesView.Name;
							_folder = new FolderList();
							_folder.foldername = notesView.Name;
							_folder.record = notesView.EntryCount;
							// Views with these names are skipped and go into no list.
							if (viewName != "MoveToFolder" && viewName != "$SocialActivityViewForProfile" && viewName != "$RoamProfilesForGateway" && viewName != "$GatewayForPeopleSearch" && viewName != "Mail\\($journal)" && viewName != "Mail\\($Sent)" && viewName != "Mail\\($Drafts)" && viewName != "Mail\\($Outbox)" && viewName != "Mail\\($Junk)" && viewName != "$PSUserOptions")
							{
								// Any name without "Mail\\" counts as a user folder. For example,
								// "Projects" is stored with the folder path " Inbox\\Projects".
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
				// The prefix, "Mail\\" and "($" are removed before a path is added. For example, "
				// Inbox\\Mail\\($Inbox)" becomes "Inbox)" and " Inbox\\Mail\\(New)" becomes
				// "(New)"; the closing parenthesis stays.
				for (int k = 0; k < _defaultFolders.Count; k++)
				{

					FolderList folder = _defaultFolders.Retrieve(k);
					string folderName = folder.folderpath;
					folderName = folderName.Replace(" Inbox\\", "");
					folderName = folderName.Replace("Mail\\", "");
					folderName = folderName.Replace("($", "");

					// Backslash is the path separator, so a name such as "Projects\\Old" becomes a
					// child node Old under Projects.
					AddPathToTree(FolderView, folderName, '\\');
				}
				// User folders are added after the default ones, so they appear in the tree in
				// that order.
				for (int k = 0; k < _userFolders.Count; k++)
				{

					FolderList folder = _userFolders.Retrieve(k);
					string folderName = folder.folderpath;
					folderName = folderName.Replace(" Inbox\\", "");
					folderName = folderName.Replace("Mail\\", "");
					folderName = folderName.Replace("($", "");
					AddPathToTree(FolderView, folderName, '\\');
				}
				for (int k = 0; k < _systemFolders.Count; k++)
				{

					FolderList folder = _systemFolders.Retrieve(k);
					string folderName = folder.folderpath;
					folderName = folderName.Replace(" Inbox\\", "");
					folderName = folderName.Replace("Mail\\", "");
					folderName = folderName.Replace("($", "");
					// The marker is looked for in the stored path, as "($" is already gone from
					// folderName.
					if (folder.folderpath.IndexOf("($ACL") != -1)
					{
						folderName = folderName.Replace("($ARCHIVE", "");
						// System views without the ACL marker stay in the system list for export
						// but get no tree node.
						AddPathToTree(FolderView, folderName, '\\');
					}
				}

				ProgressBar.Value = 0;
				StatusMessage.Text = "";
				FolderView.Invoke(new MethodInvoker(delegate { FolderView.Refresh(); MessageList.Refresh(); }));

				SummaryLabel.Invoke(new MethodInvoker(delegate { SummaryLabel.Visible = false; }));
				this.Enabled = true;

				// This message appears whenever a file was chosen, even when the database could
				// not be opened.
				System.Windows.Forms.MessageBox.Show("Load Lotus Notes mail database completed!");
			}
		}
		void ClickToExport(object sender, System.EventArgs e)
		{


			// The dialog gets references to this form's database, tree and lists, not copies made
			// here, so it sees the state left by the last load.
			ExportLoutusNotesData exportDialog = new ExportLoutusNotesData();
			exportDialog.Owner = this;
			exportDialog.database = _db;
			exportDialog.tempPath = _attachmentFolderPrefix;
			exportDialog.treeView = FolderView;
			exportDialog.defolderlist = _defaultFolders;
			exportDialog.sysdefolderlist = _systemFolders;
			exportDialog.userdefolderlist = _userFolders;
			exportDialog.SoftwareAs = ActivationStatus;


			exportDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			// OnActivationFormClosed runs when the export dialog closes.
			exportDialog.FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnActivationFormClosed);
			// The export dialog is modal, so this handler returns only after it closes.
			exportDialog.ShowDialog();

		}

		void FileExitClick(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// The local variable starts as null, so a new dialog is created on every call.
		/// </summary>
		void getLisenseClick(object sender, System.EventArgs e)
		{
			ActivationForm frmAbout = null;


			if (frmAbout == null)
			{
				// The main window is disabled before the dialog opens. The handler object holds
				// both forms so that its close handler can reach them.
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
			// Runs after the modal dialog has closed, so any change made in the dialog is applied
			// to this window.
			ApplyActivationState();
		}
		/// <summary>
		/// Unlike getLisenseClick, this does not disable the main window before the dialog opens,
		/// and it passes three values to the dialog through its methods.
		/// </summary>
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
			// Activation state is applied again once the dialog has closed.
			ApplyActivationState();
		}

		void helpClick(object sender, System.EventArgs e)

		{
			try
			{
				// Any error while starting the browser is caught and ignored, so the command then
				// does nothing.
				System.Diagnostics.Process.Start("http://www.vendor.example/help");
			}
			catch (Exception)
			{

			}


		}

	}
}
