/*
 * Responds to a selection in MessageList by finding the matching entry in _mailItems and showing
 * it across the form: the labels, LogBox, the attachment list in ItemList, and a Core.html file in
 * the temp folder that PreviewBrowser loads. The selected row's first column supplies the entry's
 * Index, and its second column supplies the entry type, which picks one of four display branches:
 * Stickynotes, Mail, Document or MainDocument. The Stickynotes branch writes the entry's own
 * Source HTML after stripping wrapper tags, while the other three write a generated page of
 * HTML-encoded detail lines. Every call overwrites the same Core.html, so only the latest
 * selection's page stays on disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Management;
using System.Security.Principal;
using System.Net;
using MailModel;

namespace NSFtoPSTConverter
    {
    public partial class Form1 : Form
        {
        /// <summary>
        /// Reads only form state: MessageList's selection and the _mailItems collection. It writes
        /// to SizeLabel, DateLabel, StatusLabel, FolderLabel, LogBox, ItemList, MainTabs and
        /// PreviewBrowser. Neither the sender nor the event arguments are read, so calling it
        /// directly with any arguments refreshes the view for whatever row is currently selected.
        /// </summary>
        private void ShowSelectedMessage(object o, EventArgs e)
            {
            // Stays 0 when nothing is selected. The check further down also treats 0 as "no
            // entry", so only entries with a positive Index can ever be displayed.
            int selectedIndex = 0;
            // Holds the entry's Source markup. Only the Stickynotes branch transforms it and
            // writes it to the preview file.
            string html = "";
            // Holds the entry's Body text. The Stickynotes branch appends it to LogBox, or derives
            // it from the stripped markup when Body is empty.
            string text = "";
            // Recomputed on every call, so the preview file always lands in the current user's
            // temp directory. GetTempPath returns a path that ends in a separator, so joining it
            // with "\\Core.html" gives a path with a doubled backslash, for example
            // "C:\Temp\\Core.html". Windows path handling accepts this.
            _tempFolder = System.IO.Path.GetTempPath();
            // Cleared first so a previous entry's Tags text does not linger when the new selection
            // is empty or matches nothing. DateLabel, StatusLabel and FolderLabel are not reset
            // here, so they keep the last shown entry's values until a branch below overwrites
            // them.
            SizeLabel.Text = "";
            // Stays null until the scan below assigns an entry; every branch reads it only after
            // an Index match.
            MailItem mail = null;
            // Plain-text block of "Label: value" lines built per branch and placed in LogBox; it
            // is never written to the preview file.
            string details;
            // Starts empty so the Mail and Document branches can append the HTML header to it.
            // MainDocument assigns it afresh instead.
            string page = "";
            // Copy of Tags, normalised from null to "" so the later checks only need to compare
            // against the empty string.
            string attachedFiles = "";
            // Compared by exact, case-sensitive string match below. A type such as "mail" or any
            // unlisted value matches no branch, so only SizeLabel and ItemList change for that
            // row.
            string entryType = "";
            // Emptied before the selection check, so clearing the selection in MessageList also
            // clears the attachment icons from the previous entry.
            ItemList.Items.Clear();
            // SelectedItems is empty while the selection is being cleared or changed. In that case
            // only the resets above take effect and the method returns without touching the labels
            // or the browser.
            if (MessageList.SelectedItems.Count > 0)
                {
                // Only the first selected row is shown. With multi-select enabled, any further
                // selected rows are ignored.
                ListViewItem selectedRow = MessageList.SelectedItems[0];
                // The first column must hold integer text such as "12", which becomes 12.
                // Convert.ToInt32 throws FormatException for any other text, and nothing in this
                // handler catches it.
                selectedIndex = Convert.ToInt32(selectedRow.SubItems[0].Text);
                // The second column's text is the sole selector of which display branch runs for
                // the matched entry.
                entryType = selectedRow.SubItems[1].Text;
                // Rows whose first column parses to 0 or a negative number are treated as having
                // no entry, and nothing further is displayed.
                if (selectedIndex > 0)
                    {
                    // Linear scan through the collection using GetCount and GetAt, costing one
                    // pass per selection. The loop has no early exit, so if two entries share the
                    // same Index, each is displayed in turn and the last one's output is what
                    // remains on screen.
                    for (int i = 0; i < _mailItems.GetCount(); i++)
                        {
                        mail = _mailItems.GetAt(i);
                        // Matching is by the entry's Index property, not by its position in
                        // _mailItems. A row showing "5" finds the entry whose Index is 5 wherever
                        // it sits, even if that is position 0.
                        if (mail.Index == selectedIndex)
                            {
                            // Tags feeds two places: the SizeLabel caption and the "Attached
                            // Files" line written by the Stickynotes, Mail and Document branches.
                            if (mail.Tags != null)
                                {
                                SizeLabel.Text = mail.Tags;
                                attachedFiles = mail.Tags;
                                }
                            else
                                {
                                SizeLabel.Text = "";
                                attachedFiles = "";
                                }
                            // Stickynotes branch. Unlike the other branches, it previews the
                            // entry's own Source markup rather than a generated details page, and
                            // it appends the Body text to LogBox.
                            if (entryType == "Stickynotes")
                                {
                                // The header uses SentDate, Title and Category. All three are
                                // written even when empty, because none of them is tested before
                                // concatenation.
                                details = "";
                                details = details + "Date: " + mail.SentDate + System.Environment.NewLine;
                                details = details + "Title: " + mail.Title + System.Environment.NewLine;
                                details = details + "Category: " + mail.Category + System.Environment.NewLine;
                                // The attachment line appears only when Tags was non-null and
                                // non-empty.
                                if (attachedFiles != "")
                                    {
                                    details = details + "Attached Files: " + attachedFiles + System.Environment.NewLine;
                                    }
                                // The blank line separates the header from the body text appended
                                // to LogBox further down.
                                details = details + System.Environment.NewLine;
                                // Any exception while listing attachments is swallowed, for
                                // example a null AttachmentGroups or a failure inside AddFileIcon.
                                // ItemList then keeps whatever entries were added before the
                                // failure, and the rest of the branch still runs.
                                try
                                    {
                                    // Accessing Count on a null AttachmentGroups throws
                                    // NullReferenceException, which the empty catch below absorbs.
                                    // An empty outer list simply adds nothing.
                                    if (mail.AttachmentGroups.Count > 0)
                                        {
                                        // The outer list holds groups and each group holds
                                        // entries. Both levels are flattened into ItemList in
                                        // their stored order.
                                        List<List<AttachmentList>> attachLists = mail.AttachmentGroups;
                                        foreach (List<AttachmentList> list in attachLists)
                                            {
                                            foreach (AttachmentList item in list)
                                                {
                                                // The entry's fileName becomes the visible caption.
                                                // The value AddFileIcon returns for the entry's
                                                // filepath is passed as the list item's image
                                                // selector, so the icon shown depends on what
                                                // AddFileIcon registers for that path.
                                                ItemList.Items.Add(item.fileName, ImageList.AddFileIcon(item.filepath));
                                                }
                                            }
                                        }
                                    }
                                catch (Exception ex)
                                    {
                                    }
                                // DateLabel and StatusLabel show the same SentDate and Category
                                // values that head the LogBox text.
                                DateLabel.Text = mail.SentDate;
                                StatusLabel.Text = mail.Category;
                                // In this branch FolderLabel shows the Cc value; the Mail and
                                // Document branches put Url there instead.
                                FolderLabel.Text = mail.Cc;
                                // Replaces, rather than appends to, whatever LogBox held for the
                                // previous selection.
                                LogBox.Text = details;
                                html = mail.Source;
                                text = mail.Body;
                                // The preview tab is chosen here, but it may be switched to the
                                // log tab further down when the stripped markup turns out empty.
                                MainTabs.SelectedTab = PreviewPage;
                                // The raw Body follows the header and the blank line. If Body is
                                // null, nothing visible is appended, and the text check further
                                // down will not treat null as empty.
                                LogBox.Text += text;
                                // Every branch uses this same fixed file name, so each selection
                                // overwrites the previous preview.
                                String previewFile = _tempFolder + "\\Core.html";
                                // The file is created or truncated before the null check. When
                                // Source is null, Core.html ends up empty, and the browser loads a
                                // blank page rather than the previous entry's content.
                                StreamWriter writer = new StreamWriter(previewFile);
                                // A null Source skips all stripping and writing, leaving the empty
                                // file produced by the writer above.
                                if (html != null)
                                    {
                                    // Line breaks are turned into HTML breaks first, so text that
                                    // had CRLF line endings keeps its visible line structure once
                                    // loaded as HTML.
                                    html = html.Replace("\r\n", "<br />");
                                    // The tag removals below match only the exact lower-case and
                                    // upper-case spellings listed. A mixed-case tag such as
                                    // "<Html>" or a tag carrying attributes such as "<body
                                    // class=x>" passes through unchanged. For example,
                                    // "<html><body>Hi&nbsp;there</body></html>" reduces to "Hi
                                    // there".
                                    html = html.Replace("<html>", "");
                                    html = html.Replace("</html>", "");
                                    html = html.Replace("<HTML>", "");
                                    html = html.Replace("</HTML>", "");
                                    html = html.Replace("<body>", "");
                                    // Non-breaking space entities become ordinary spaces, so
                                    // "A&nbsp;&nbsp;B" becomes "A  B", which the browser then
                                    // collapses to a single space when rendering.
                                    html = html.Replace("&nbsp;", " ");
                                    html = html.Replace("</body>", "");
                                    html = html.Replace("<BODY>", "");
                                    html = html.Replace("</BODY>", "");
                                    // Removing only the head tags leaves any content that was
                                    // inside the head, such as a title or style text, in the
                                    // written markup.
                                    html = html.Replace("<HEAD>", "");
                                    html = html.Replace("</HEAD>", "");
                                    html = html.Replace("<head>", "");
                                    html = html.Replace("</head>", "");
                                    // Removes only bare "<font>" opening tags; any "</font>"
                                    // closing tags stay in the markup.
                                    html = html.Replace("<font>", "");
                                    html = html.Replace("<FONT color=\"#000000\">" + System.Environment.NewLine, "");
                                    // This fallback runs only when Body is exactly the empty
                                    // string. A null Body does not equal "", so it gets no derived
                                    // text.
                                    if (text == "")
                                        {
                                        // Passes the already-reduced markup, with <br /> breaks in
                                        // place of CRLF, to strip_final_html. Whatever it returns
                                        // is appended to LogBox after the header.
                                        text = strip_final_html(html);
                                        LogBox.Text += text;
                                        }
                                    // The written fragment has no html, head, body or charset
                                    // declaration left. The browser decides encoding and structure
                                    // for it on its own.
                                    writer.Write(html);
                                    }
                                // Closing flushes the buffered text and releases the file handle,
                                // so the browser can open the finished file in the navigation that
                                // follows.
                                writer.Close();
                                // Only an empty-string result switches the view to the log tab. A
                                // null Source leaves html null, so the preview tab stays selected
                                // showing the empty file.
                                if (html == "")
                                    {
                                    MainTabs.SelectedTab = LogPage;
                                    }
                                // The file was written just above, so this normally holds. It only
                                // guards the navigation against a file that is missing for some
                                // reason.
                                if (System.IO.File.Exists(previewFile))
                                    {
                                    // Navigates PreviewBrowser to a file URI built from the
                                    // absolute temp path.
                                    PreviewBrowser.Url = new System.Uri(previewFile);
                                    }
                                }
                            else if (entryType == "Mail")
                                {
                                // The Mail header always lists all five fields, including empty
                                // ones. MainDocument differs by skipping empty values.
                                details = "";
                                details = details + "Date: " + mail.SentDate + System.Environment.NewLine;
                                details = details + "Category: " + mail.Category + System.Environment.NewLine;
                                details = details + "Shared: " + mail.Sensitivity + System.Environment.NewLine;
                                // The Url value is shown under the "File Link" label in both the
                                // text and the HTML versions.
                                details = details + "File Link: " + mail.Url + System.Environment.NewLine;
                                details = details + "File Path: " + mail.FolderPath + System.Environment.NewLine;
                                if (attachedFiles != "")
                                    {
                                    details = details + "Attached Files: " + attachedFiles + System.Environment.NewLine;
                                    }
                                // Trailing blank line ends the header. In this branch nothing is
                                // appended after it, so LogBox shows only the header.
                                details += System.Environment.NewLine;
                                // Builds a complete HTML document from scratch, declaring UTF-8,
                                // so the preview does not depend on the entry's own Source markup.
                                page += "<html><head><meta charset=\"utf-8\"></head><body>";
                                page += "<h3>Mail Details</h3>";
                                // Each value is HTML-encoded before insertion so that markup
                                // characters display as text. For example, a Category of "R&D <x>"
                                // is written as "R&amp;D &lt;x&gt;" and renders literally as "R&D
                                // <x>".
                                page = page + "<p> Date: " + WebUtility.HtmlEncode(mail.SentDate) + "</p>";
                                page = page + "<p> Category: " + WebUtility.HtmlEncode(mail.Category) + "</p>";
                                page = page + "<p> Shared: " + WebUtility.HtmlEncode(mail.Sensitivity) + "</p>";
                                page = page + "<p> File Link: " + WebUtility.HtmlEncode(mail.Url) + "</p>";
                                page = page + "<p> File Path: " + WebUtility.HtmlEncode(mail.FolderPath) + "</p>";
                                // Mirrors the text header: the attachment paragraph appears only
                                // when Tags was non-empty. The Tags value is encoded the same way
                                // as the other fields.
                                if (attachedFiles != "")
                                    {
                                    page = page + "<p> Attached Files: " + WebUtility.HtmlEncode(attachedFiles) + "</p>";
                                    }
                                // Same attachment listing as the Stickynotes branch. Exceptions
                                // are swallowed and whatever was added before a failure stays in
                                // ItemList.
                                try
                                    {
                                    if (mail.AttachmentGroups.Count > 0)
                                        {
                                        List<List<AttachmentList>> attachLists = mail.AttachmentGroups;
                                        foreach (List<AttachmentList> list in attachLists)
                                            {
                                            foreach (AttachmentList item in list)
                                                {
                                                ItemList.Items.Add(item.fileName, ImageList.AddFileIcon(item.filepath));
                                                }
                                            }
                                        }
                                    }
                                catch (Exception ex)
                                    {
                                    }
                                DateLabel.Text = mail.SentDate;
                                StatusLabel.Text = mail.Category;
                                // FolderLabel shows Url here, while the Stickynotes branch uses
                                // Cc.
                                FolderLabel.Text = mail.Url;
                                // LogBox receives only the header. Unlike Stickynotes, no Body
                                // text is appended in this branch.
                                LogBox.Text = details;
                                html = mail.Source;
                                text = mail.Body;
                                // The preview tab is selected before the file is written. The
                                // browser content changes only once navigation to the new file
                                // happens below.
                                MainTabs.SelectedTab = PreviewPage;
                                String previewFile = _tempFolder + "\\Core.html";
                                StreamWriter writer = new StreamWriter(previewFile);
                                // Only the generated details page is written, so the entry's own
                                // Source markup never reaches the preview for Mail entries.
                                writer.Write(page);
                                writer.Close();
                                if (System.IO.File.Exists(previewFile))
                                    {
                                    PreviewBrowser.Url = new System.Uri(previewFile);
                                    }
                                }
                            else if (entryType == "Document")
                                {
                                // Follows the Mail layout but has no Shared line and uses the
                                // label "Path" instead of "File Path". All four fields are written
                                // even when empty.
                                details = "";
                                details = details + "Date: " + mail.SentDate + System.Environment.NewLine;
                                details = details + "Category: " + mail.Category + System.Environment.NewLine;
                                details = details + "File Link: " + mail.Url + System.Environment.NewLine;
                                details = details + "Path: " + mail.FolderPath + System.Environment.NewLine;
                                if (attachedFiles != "")
                                    {
                                    details = details + "Attached Files: " + attachedFiles + System.Environment.NewLine;
                                    }
                                // The HTML version heads with "Document Details" and labels the
                                // date "Document Date", while the text version in LogBox says just
                                // "Date".
                                page += "<html><head><meta charset=\"utf-8\"></head><body>";
                                page += "<h3>Document Details</h3>";
                                page = page + "<p> Document Date: " + WebUtility.HtmlEncode(mail.SentDate) + "</p>";
                                page = page + "<p> Category: " + WebUtility.HtmlEncode(mail.Category) + "</p>";
                                page = page + "<p> File Link: " + WebUtility.HtmlEncode(mail.Url) + "</p>";
                                page = page + "<p> Path: " + WebUtility.HtmlEncode(mail.FolderPath) + "</p>";
                                if (attachedFiles != "")
                                    {
                                    page = page + "<p> Attached Files: " + WebUtility.HtmlEncode(attachedFiles) + "</p>";
                                    }
                                // Same attachment listing as the other branches, with failures
                                // swallowed.
                                try
                                    {
                                    if (mail.AttachmentGroups.Count > 0)
                                        {
                                        List<List<AttachmentList>> attachLists = mail.AttachmentGroups;
                                        foreach (List<AttachmentList> list in attachLists)
                                            {
                                            foreach (AttachmentList item in list)
                                                {
                                                ItemList.Items.Add(item.fileName, ImageList.AddFileIcon(item.filepath));
                                                }
                                            }
                                        }
                                    }
                                catch (Exception ex)
                                    {
                                    }
                                // Appending the blank line after the attachment listing still
                                // yields the same LogBox text, because details is not shown until
                                // the assignment just below.
                                details += System.Environment.NewLine;
                                DateLabel.Text = mail.SentDate;
                                StatusLabel.Text = mail.Category;
                                FolderLabel.Text = mail.Url;
                                LogBox.Text = details;
                                html = mail.Source;
                                text = mail.Body;
                                // Document entries open on the log tab. The browser is still
                                // navigated to the details page below, so switching to the preview
                                // tab shows it.
                                MainTabs.SelectedTab = LogPage;
                                String previewFile = _tempFolder + "\\Core.html";
                                StreamWriter writer = new StreamWriter(previewFile);
                                writer.Write(page);
                                writer.Close();
                                if (System.IO.File.Exists(previewFile))
                                    {
                                    PreviewBrowser.Url = new System.Uri(previewFile);
                                    }
                                }
                            else if (entryType == "MainDocument")
                                {
                                // MainDocument branch. It never lists attachments or adds an
                                // "Attached Files" line, so ItemList stays empty for these
                                // entries, although SizeLabel still shows Tags. It also leaves
                                // DateLabel, StatusLabel and FolderLabel holding whatever the last
                                // other branch wrote.
                                details = "";
                                // Each field is included only when it is not the empty string. A
                                // null property still passes this test and produces a line with
                                // its label and nothing after it, for example "Date: " followed by
                                // a newline.
                                if (mail.CreatedDate != "")
                                    {
                                    details = details + "Date: " + mail.CreatedDate + System.Environment.NewLine;
                                    }
                                // ModifiedDate is shown under the label "FTDDate". The label text,
                                // not the property name, is what the user sees in both LogBox and
                                // the preview page.
                                if (mail.ModifiedDate != "")
                                    {
                                    details = details + "FTDDate: " + mail.ModifiedDate + System.Environment.NewLine;
                                    }
                                // Subject is displayed under the label "Title", and the same
                                // mapping is used in the HTML version further down.
                                if (mail.Subject != "")
                                    {
                                    details = details + "Title: " + mail.Subject + System.Environment.NewLine;
                                    }
                                // Keywords appear under the label "Category"; this branch never
                                // reads a Category property.
                                if (mail.Keywords != "")
                                    {
                                    details = details + "Category: " + mail.Keywords + System.Environment.NewLine;
                                    }
                                // Account is displayed under the label "Shared". The Mail branch
                                // uses the same label but fills it from Sensitivity instead.
                                if (mail.Account != "")
                                    {
                                    details = details + "Shared: " + mail.Account + System.Environment.NewLine;
                                    }
                                // From here on, each property is paired with a fixed label that
                                // differs from its name. The order of these checks sets the
                                // display order of the lines.
                                if (mail.Location != "")
                                    {
                                    details = details + "NotesURL: " + mail.Location + System.Environment.NewLine;
                                    }
                                if (mail.Kind != "")
                                    {
                                    details = details + "NimTyp: " + mail.Kind + System.Environment.NewLine;
                                    }
                                if (mail.Target != "")
                                    {
                                    details = details + "NimSpot: " + mail.Target + System.Environment.NewLine;
                                    }
                                if (mail.Mode != "")
                                    {
                                    details = details + "NimDrt: " + mail.Mode + System.Environment.NewLine;
                                    }
                                if (mail.Label != "")
                                    {
                                    details = details + "NimCat: " + mail.Label + System.Environment.NewLine;
                                    }
                                if (mail.Extension != "")
                                    {
                                    details = details + "Property: " + mail.Extension + System.Environment.NewLine;
                                    }
                                if (mail.Domain != "")
                                    {
                                    details = details + "Deptment: " + mail.Domain + System.Environment.NewLine;
                                    }
                                if (mail.Root != "")
                                    {
                                    details = details + "Div: " + mail.Root + System.Environment.NewLine;
                                    }
                                if (mail.Key != "")
                                    {
                                    details = details + "keys: " + mail.Key + System.Environment.NewLine;
                                    }
                                // Secret, and later Password and Salt, are treated like every
                                // other property: their text is written as-is whenever it is
                                // non-empty.
                                if (mail.Secret != "")
                                    {
                                    details = details + "keyryp: " + mail.Secret + System.Environment.NewLine;
                                    }
                                if (mail.Note != "")
                                    {
                                    details = details + "scriptur: " + mail.Note + System.Environment.NewLine;
                                    }
                                if (mail.Uid != "")
                                    {
                                    details = details + "Uniqu: " + mail.Uid + System.Environment.NewLine;
                                    }
                                if (mail.UserName != "")
                                    {
                                    details = details + "NameP: " + mail.UserName + System.Environment.NewLine;
                                    }
                                if (mail.Parent != "")
                                    {
                                    details = details + "thatMy: " + mail.Parent + System.Environment.NewLine;
                                    }
                                if (mail.MimeType != "")
                                    {
                                    details = details + "Medo: " + mail.MimeType + System.Environment.NewLine;
                                    }
                                // Adding or reordering a field here has to be repeated in the
                                // second text build below and in the HTML build. Otherwise LogBox
                                // and the preview page will list different fields.
                                if (mail.Timezone != "")
                                    {
                                    details = details + "Seasontx: " + mail.Timezone + System.Environment.NewLine;
                                    }
                                if (mail.Format != "")
                                    {
                                    details = details + "Formr: " + mail.Format + System.Environment.NewLine;
                                    }
                                if (mail.ReplyTo != "")
                                    {
                                    details = details + "RefrOn: " + mail.ReplyTo + System.Environment.NewLine;
                                    }
                                if (mail.Protocol != "")
                                    {
                                    details = details + "NimFTD: " + mail.Protocol + System.Environment.NewLine;
                                    }
                                if (mail.Priority != "")
                                    {
                                    details = details + "Priordel: " + mail.Priority + System.Environment.NewLine;
                                    }
                                if (mail.Revision != "")
                                    {
                                    details = details + "NimTime: " + mail.Revision + System.Environment.NewLine;
                                    }
                                if (mail.Organizer != "")
                                    {
                                    details = details + "Compan: " + mail.Organizer + System.Environment.NewLine;
                                    }
                                if (mail.Server != "")
                                    {
                                    details = details + "NimDept: " + mail.Server + System.Environment.NewLine;
                                    }
                                if (mail.Owner != "")
                                    {
                                    details = details + "NimManager: " + mail.Owner + System.Environment.NewLine;
                                    }
                                // Each value is copied as its raw string; no trimming or
                                // formatting is applied, so surrounding spaces or embedded line
                                // breaks from the property show up unchanged in LogBox.
                                if (mail.Importance != "")
                                    {
                                    details = details + "NimThreat: " + mail.Importance + System.Environment.NewLine;
                                    }
                                if (mail.Checksum != "")
                                    {
                                    details = details + "Redund: " + mail.Checksum + System.Environment.NewLine;
                                    }
                                if (mail.Encoding != "")
                                    {
                                    details = details + "NimEmFtr: " + mail.Encoding + System.Environment.NewLine;
                                    }
                                if (mail.ConversationTopic != "")
                                    {
                                    details = details + "RefrIn: " + mail.ConversationTopic + System.Environment.NewLine;
                                    }
                                if (mail.Author != "")
                                    {
                                    details = details + "Signor: " + mail.Author + System.Environment.NewLine;
                                    }
                                if (mail.Comments != "")
                                    {
                                    details = details + "Desctr: " + mail.Comments + System.Environment.NewLine;
                                    }
                                if (mail.Recipient != "")
                                    {
                                    details = details + "Represe: " + mail.Recipient + System.Environment.NewLine;
                                    }
                                // Notes is shown as "Reminde" and Reason as "Reminder", two
                                // distinct labels that differ by one letter.
                                if (mail.Notes != "")
                                    {
                                    details = details + "Reminde: " + mail.Notes + System.Environment.NewLine;
                                    }
                                if (mail.Reason != "")
                                    {
                                    details = details + "Reminder: " + mail.Reason + System.Environment.NewLine;
                                    }
                                if (mail.Flags != "")
                                    {
                                    details = details + "NimAlert: " + mail.Flags + System.Environment.NewLine;
                                    }
                                if (mail.Version != "")
                                    {
                                    details = details + "NimLife: " + mail.Version + System.Environment.NewLine;
                                    }
                                if (mail.Status != "")
                                    {
                                    details = details + "NimAlfrdk: " + mail.Status + System.Environment.NewLine;
                                    }
                                if (mail.Sender != "")
                                    {
                                    details = details + "Orgnis: " + mail.Sender + System.Environment.NewLine;
                                    }
                                if (mail.Size != "")
                                    {
                                    details = details + "Disk_on: " + mail.Size + System.Environment.NewLine;
                                    }
                                if (mail.Token != "")
                                    {
                                    details = details + "NimExp: " + mail.Token + System.Environment.NewLine;
                                    }
                                if (mail.Hash != "")
                                    {
                                    details = details + "NimHis: " + mail.Hash + System.Environment.NewLine;
                                    }
                                if (mail.MessageId != "")
                                    {
                                    details = details + "SendNumbr: " + mail.MessageId + System.Environment.NewLine;
                                    }
                                // The Prefix, Suffix, Guid, Salt, Password and Port properties are
                                // shown under the generic labels "Extra1" through "Extra6", in
                                // that order.
                                if (mail.Prefix != "")
                                    {
                                    details = details + "Extra1: " + mail.Prefix + System.Environment.NewLine;
                                    }
                                if (mail.Suffix != "")
                                    {
                                    details = details + "Extra2: " + mail.Suffix + System.Environment.NewLine;
                                    }
                                if (mail.Guid != "")
                                    {
                                    details = details + "Extra3: " + mail.Guid + System.Environment.NewLine;
                                    }
                                if (mail.Salt != "")
                                    {
                                    details = details + "Extra4: " + mail.Salt + System.Environment.NewLine;
                                    }
                                if (mail.Password != "")
                                    {
                                    details = details + "Extra5: " + mail.Password + System.Environment.NewLine;
                                    }
                                if (mail.Port != "")
                                    {
                                    details = details + "Extra6: " + mail.Port + System.Environment.NewLine;
                                    }
                                // First assignment of the assembled text to LogBox. The same text
                                // is built again below and assigned once more, so LogBox ends up
                                // with a single copy.
                                LogBox.Text = details;
                                // Resets details and rebuilds it from the same properties, with
                                // the same conditions and labels, in the same order as above.
                                details = "";
                                // As in the first build, a field is skipped only when it equals
                                // the empty string; a null field still yields a label with no
                                // value.
                                if (mail.CreatedDate != "")
                                    {
                                    details = details + "Date: " + mail.CreatedDate + System.Environment.NewLine;
                                    }
                                if (mail.ModifiedDate != "")
                                    {
                                    details = details + "FTDDate: " + mail.ModifiedDate + System.Environment.NewLine;
                                    }
                                if (mail.Subject != "")
                                    {
                                    details = details + "Title: " + mail.Subject + System.Environment.NewLine;
                                    }
                                if (mail.Keywords != "")
                                    {
                                    details = details + "Category: " + mail.Keywords + System.Environment.NewLine;
                                    }
                                if (mail.Account != "")
                                    {
                                    details = details + "Shared: " + mail.Account + System.Environment.NewLine;
                                    }
                                if (mail.Location != "")
                                    {
                                    details = details + "NotesURL: " + mail.Location + System.Environment.NewLine;
                                    }
                                if (mail.Kind != "")
                                    {
                                    details = details + "NimTyp: " + mail.Kind + System.Environment.NewLine;
                                    }
                                if (mail.Target != "")
                                    {
                                    details = details + "NimSpot: " + mail.Target + System.Environment.NewLine;
                                    }
                                if (mail.Mode != "")
                                    {
                                    details = details + "NimDrt: " + mail.Mode + System.Environment.NewLine;
                                    }
                                if (mail.Label != "")
                                    {
                                    details = details + "NimCat: " + mail.Label + System.Environment.NewLine;
                                    }
                                if (mail.Extension != "")
                                    {
                                    details = details + "Property: " + mail.Extension + System.Environment.NewLine;
                                    }
                                if (mail.Domain != "")
                                    {
                                    details = details + "Deptment: " + mail.Domain + System.Environment.NewLine;
                                    }
                                if (mail.Root != "")
                                    {
                                    details = details + "Div: " + mail.Root + System.Environment.NewLine;
                                    }
                                if (mail.Key != "")
                                    {
                                    details = details + "keys: " + mail.Key + System.Environment.NewLine;
                                    }
                                if (mail.Secret != "")
                                    {
                                    details = details + "keyryp: " + mail.Secret + System.Environment.NewLine;
                                    }
                                if (mail.Note != "")
                                    {
                                    details = details + "scriptur: " + mail.Note + System.Environment.NewLine;
                                    }
                                if (mail.Uid != "")
                                    {
                                    details = details + "Uniqu: " + mail.Uid + System.Environment.NewLine;
                                    }
                                if (mail.UserName != "")
                                    {
                                    details = details + "NameP: " + mail.UserName + System.Environment.NewLine;
                                    }
                                if (mail.Parent != "")
                                    {
                                    details = details + "thatMy: " + mail.Parent + System.Environment.NewLine;
                                    }
                                // MimeType is shown under the label "Medo" and Timezone under
                                // "Seasontx", matching the first build.
                                if (mail.MimeType != "")
                                    {
                                    details = details + "Medo: " + mail.MimeType + System.Environment.NewLine;
                                    }
                                if (mail.Timezone != "")
                                    {
                                    details = details + "Seasontx: " + mail.Timezone + System.Environment.NewLine;
                                    }
                                if (mail.Format != "")
                                    {
                                    details = details + "Formr: " + mail.Format + System.Environment.NewLine;
                                    }
                                if (mail.ReplyTo != "")
                                    {
                                    details = details + "RefrOn: " + mail.ReplyTo + System.Environment.NewLine;
                                    }
                                if (mail.Protocol != "")
                                    {
                                    details = details + "NimFTD: " + mail.Protocol + System.Environment.NewLine;
                                    }
                                if (mail.Priority != "")
                                    {
                                    details = details + "Priordel: " + mail.Priority + System.Environment.NewLine;
                                    }
                                if (mail.Revision != "")
                                    {
                                    details = details + "NimTime: " + mail.Revision + System.Environment.NewLine;
                                    }
                                if (mail.Organizer != "")
                                    {
                                    details = details + "Compan: " + mail.Organizer + System.Environment.NewLine;
                                    }
                                if (mail.Server != "")
                                    {
                                    details = details + "NimDept: " + mail.Server + System.Environment.NewLine;
                                    }
                                if (mail.Owner != "")
                                    {
                                    details = details + "NimManager: " + mail.Owner + System.Environment.NewLine;
                                    }
                                if (mail.Importance != "")
                                    {
                                    details = details + "NimThreat: " + mail.Importance + System.Environment.NewLine;
                                    }
                                if (mail.Checksum != "")
                                    {
                                    details = details + "Redund: " + mail.Checksum + System.Environment.NewLine;
                                    }
                                if (mail.Encoding != "")
                                    {
                                    details = details + "NimEmFtr: " + mail.Encoding + System.Environment.NewLine;
                                    }
                                if (mail.ConversationTopic != "")
                                    {
                                    details = details + "RefrIn: " + mail.ConversationTopic + System.Environment.NewLine;
                                    }
                                if (mail.Author != "")
                                    {
                                    details = details + "Signor: " + mail.Author + System.Environment.NewLine;
                                    }
                                if (mail.Comments != "")
                                    {
                                    details = details + "Desctr: " + mail.Comments + System.Environment.NewLine;
                                    }
                                if (mail.Recipient != "")
                                    {
                                    details = details + "Represe: " + mail.Recipient + System.Environment.NewLine;
                                    }
                                if (mail.Notes != "")
                                    {
                                    details = details + "Reminde: " + mail.Notes + System.Environment.NewLine;
                                    }
                                // Reason keeps the label "Reminder" here too, so the rebuilt text
                                // matches the first one line for line.
                                if (mail.Reason != "")
                                    {
                                    details = details + "Reminder: " + mail.Reason + System.Environment.NewLine;
                                    }
                                if (mail.Flags != "")
                                    {
                                    details = details + "NimAlert: " + mail.Flags + System.Environment.NewLine;
                                    }
                                if (mail.Version != "")
                                    {
                                    details = details + "NimLife: " + mail.Version + System.Environment.NewLine;
                                    }
                                if (mail.Status != "")
                                    {
                                    details = details + "NimAlfrdk: " + mail.Status + System.Environment.NewLine;
                                    }
                                if (mail.Sender != "")
                                    {
                                    details = details + "Orgnis: " + mail.Sender + System.Environment.NewLine;
                                    }
                                if (mail.Size != "")
                                    {
                                    details = details + "Disk_on: " + mail.Size + System.Environment.NewLine;
                                    }
                                if (mail.Token != "")
                                    {
                                    details = details + "NimExp: " + mail.Token + System.Environment.NewLine;
                                    }
                                if (mail.Hash != "")
                                    {
                                    details = details + "NimHis: " + mail.Hash + System.Environment.NewLine;
                                    }
                                if (mail.MessageId != "")
                                    {
                                    details = details + "SendNumbr: " + mail.MessageId + System.Environment.NewLine;
                                    }
                                if (mail.Prefix != "")
                                    {
                                    details = details + "Extra1: " + mail.Prefix + System.Environment.NewLine;
                                    }
                                if (mail.Suffix != "")
                                    {
                                    details = details + "Extra2: " + mail.Suffix + System.Environment.NewLine;
                                    }
                                if (mail.Guid != "")
                                    {
                                    details = details + "Extra3: " + mail.Guid + System.Environment.NewLine;
                                    }
                                if (mail.Salt != "")
                                    {
                                    details = details + "Extra4: " + mail.Salt + System.Environment.NewLine;
                                    }
                                if (mail.Password != "")
                                    {
                                    details = details + "Extra5: " + mail.Password + System.Environment.NewLine;
                                    }
                                if (mail.Port != "")
                                    {
                                    details = details + "Extra6: " + mail.Port + System.Environment.NewLine;
                                    }
                                // Assigned rather than appended, so the page begins with the
                                // header no matter what page held. Here page was still the empty
                                // string from its declaration.
                                page = "<html><head><meta charset=\"utf-8\"></head><body>";
                                page += "<h3>Main Details</h3>";
                                // The HTML build applies the same non-empty checks, labels and
                                // order as the two text builds. Each value goes through
                                // HtmlEncode, so markup characters in any field display as literal
                                // text.
                                if (mail.CreatedDate != "")
                                    {
                                    page = page + "<p> Date: " + WebUtility.HtmlEncode(mail.CreatedDate) + "</p>";
                                    }
                                if (mail.ModifiedDate != "")
                                    {
                                    page = page + "<p> FTDDate: " + WebUtility.HtmlEncode(mail.ModifiedDate) + "</p>";
                                    }
                                if (mail.Subject != "")
                                    {
                                    page = page + "<p> Title: " + WebUtility.HtmlEncode(mail.Subject) + "</p>";
                                    }
                                if (mail.Keywords != "")
                                    {
                                    // This paragraph has no space between "<p>" and its label,
                                    // unlike the others. In rendered HTML the leading space is
                                    // dropped anyway, so the displayed text looks the same.
                                    page = page + "<p>Category: " + WebUtility.HtmlEncode(mail.Keywords) + "</p>";
                                    }
                                if (mail.Account != "")
                                    {
                                    page = page + "<p> Shared: " + WebUtility.HtmlEncode(mail.Account) + "</p>";
                                    }
                                if (mail.Location != "")
                                    {
                                    page = page + "<p> NotesURL: " + WebUtility.HtmlEncode(mail.Location) + "</p>";
                                    }
                                if (mail.Kind != "")
                                    {
                                    page = page + "<p> NimTyp: " + WebUtility.HtmlEncode(mail.Kind) + "</p>";
                                    }
                                if (mail.Target != "")
                                    {
                                    page = page + "<p> NimSpot: " + WebUtility.HtmlEncode(mail.Target) + "</p>";
                                    }
                                if (mail.Mode != "")
                                    {
                                    page = page + "<p> NimDrt: " + WebUtility.HtmlEncode(mail.Mode) + "</p>";
                                    }
                                if (mail.Label != "")
                                    {
                                    page = page + "<p> NimCat: " + WebUtility.HtmlEncode(mail.Label) + "</p>";
                                    }
                                if (mail.Extension != "")
                                    {
                                    page = page + "<p> Property: " + WebUtility.HtmlEncode(mail.Extension) + "</p>";
                                    }
                                if (mail.Domain != "")
                                    {
                                    page = page + "<p> Deptment: " + WebUtility.HtmlEncode(mail.Domain) + "</p>";
                                    }
                                if (mail.Root != "")
                                    {
                                    page = page + "<p> Div: " + WebUtility.HtmlEncode(mail.Root) + "</p>";
                                    }
                                if (mail.Key != "")
                                    {
                                    page = page + "<p> keys: " + WebUtility.HtmlEncode(mail.Key) + "</p>";
                                    }
                                // Encoding is applied uniformly, so a value like "a<b" appears as
                                // "a&lt;b" in the file and renders as "a<b".
                                if (mail.Secret != "")
                                    {
                                    page = page + "<p> keyryp: " + WebUtility.HtmlEncode(mail.Secret) + "</p>";
                                    }
                                if (mail.Note != "")
                                    {
                                    page = page + "<p> scriptur: " + WebUtility.HtmlEncode(mail.Note) + "</p>";
                                    }
                                if (mail.Uid != "")
                                    {
                                    page = page + "<p> Uniqu: " + WebUtility.HtmlEncode(mail.Uid) + "</p>";
                                    }
                                if (mail.UserName != "")
                                    {
                                    page = page + "<p> NameP: " + WebUtility.HtmlEncode(mail.UserName) + "</p>";
                                    }
                                if (mail.Parent != "")
                                    {
                                    page = page + "<p> thatMy: " + WebUtility.HtmlEncode(mail.Parent) + "</p>";
                                    }
                                if (mail.MimeType != "")
                                    {
                                    page = page + "<p> Medo: " + WebUtility.HtmlEncode(mail.MimeType) + "</p>";
                                    }
                                if (mail.Timezone != "")
                                    {
                                    page = page + "<p> Seasontx: " + WebUtility.HtmlEncode(mail.Timezone) + "</p>";
                                    }
                                if (mail.Format != "")
                                    {
                                    page = page + "<p> Formr: " + WebUtility.HtmlEncode(mail.Format) + "</p>";
                                    }
                                if (mail.ReplyTo != "")
                                    {
                                    page = page + "<p> RefrOn: " + WebUtility.HtmlEncode(mail.ReplyTo) + "</p>";
                                    }
                                if (mail.Protocol != "")
                                    {
                                    page = page + "<p> NimFTD: " + WebUtility.HtmlEncode(mail.Protocol) + "</p>";
                                    }
                                if (mail.Priority != "")
                                    {
                                    page = page + "<p> Priordel: " + WebUtility.HtmlEncode(mail.Priority) + "</p>";
                                    }
                                if (mail.Revision != "")
                                    {
                                    page = page + "<p> NimTime: " + WebUtility.HtmlEncode(mail.Revision) + "</p>";
                                    }
                                if (mail.Organizer != "")
                                    {
                                    page = page + "<p> Compan: " + WebUtility.HtmlEncode(mail.Organizer) + "</p>";
                                    }
                                if (mail.Server != "")
                                    {
                                    page = page + "<p> NimDept: " + WebUtility.HtmlEncode(mail.Server) + "</p>";
                                    }
                                if (mail.Owner != "")
                                    {
                                    page = page + "<p> NimManager: " + WebUtility.HtmlEncode(mail.Owner) + "</p>";
                                    }
                                if (mail.Importance != "")
                                    {
                                    // Importance is rendered under the label "NimThreat", matching
                                    // both text builds.
                                    page = page + "<p> NimThreat: " + WebUtility.HtmlEncode(mail.Importance) + "</p>";
                                    }
                                if (mail.Checksum != "")
                                    {
                                    page = page + "<p> Redund: " + WebUtility.HtmlEncode(mail.Checksum) + "</p>";
                                    }
                                if (mail.Encoding != "")
                                    {
                                    page = page + "<p> NimEmFtr: " + WebUtility.HtmlEncode(mail.Encoding) + "</p>";
                                    }
                                if (mail.ConversationTopic != "")
                                    {
                                    page = page + "<p> RefrIn: " + WebUtility.HtmlEncode(mail.ConversationTopic) + "</p>";
                                    }
                                if (mail.Author != "")
                                    {
                                    page = page + "<p> Signor: " + WebUtility.HtmlEncode(mail.Author) + "</p>";
                                    }
                                if (mail.Comments != "")
                                    {
                                    page = page + "<p> Desctr: " + WebUtility.HtmlEncode(mail.Comments) + "</p>";
                                    }
                                if (mail.Recipient != "")
                                    {
                                    page = page + "<p> Represe: " + WebUtility.HtmlEncode(mail.Recipient) + "</p>";
                                    }
                                if (mail.Notes != "")
                                    {
                                    page = page + "<p> Reminde: " + WebUtility.HtmlEncode(mail.Notes) + "</p>";
                                    }
                                if (mail.Reason != "")
                                    {
                                    page = page + "<p> Reminder: " + WebUtility.HtmlEncode(mail.Reason) + "</p>";
                                    }
                                if (mail.Flags != "")
                                    {
                                    page = page + "<p> NimAlert: " + WebUtility.HtmlEncode(mail.Flags) + "</p>";
                                    }
                                if (mail.Version != "")
                                    {
                                    page = page + "<p> NimLife: " + WebUtility.HtmlEncode(mail.Version) + "</p>";
                                    }
                                if (mail.Status != "")
                                    {
                                    page = page + "<p> NimAlfrdk: " + WebUtility.HtmlEncode(mail.Status) + "</p>";
                                    }
                                if (mail.Sender != "")
                                    {
                                    page = page + "<p> Orgnis: " + WebUtility.HtmlEncode(mail.Sender) + "</p>";
                                    }
                                if (mail.Size != "")
                                    {
                                    page = page + "<p> Disk_on: " + WebUtility.HtmlEncode(mail.Size) + "</p>";
                                    }
                                if (mail.Token != "")
                                    {
                                    page = page + "<p> NimExp: " + WebUtility.HtmlEncode(mail.Token) + "</p>";
                                    }
                                if (mail.Hash != "")
                                    {
                                    page = page + "<p> NimHis: " + WebUtility.HtmlEncode(mail.Hash) + "</p>";
                                    }
                                // MessageId is shown under "SendNumbr", matching the text version.
                                if (mail.MessageId != "")
                                    {
                                    page = page + "<p> SendNumbr: " + WebUtility.HtmlEncode(mail.MessageId) + "</p>";
                                    }
                                if (mail.Prefix != "")
                                    {
                                    page = page + "<p> Extra1: " + WebUtility.HtmlEncode(mail.Prefix) + "</p>";
                                    }
                                if (mail.Suffix != "")
                                    {
                                    page = page + "<p> Extra2: " + WebUtility.HtmlEncode(mail.Suffix) + "</p>";
                                    }
                                if (mail.Guid != "")
                                    {
                                    page = page + "<p> Extra3: " + WebUtility.HtmlEncode(mail.Guid) + "</p>";
                                    }
                                if (mail.Salt != "")
                                    {
                                    page = page + "<p> Extra4: " + WebUtility.HtmlEncode(mail.Salt) + "</p>";
                                    }
                                // Password is encoded and shown like every other field when
                                // non-empty.
                                if (mail.Password != "")
                                    {
                                    page = page + "<p> Extra5: " + WebUtility.HtmlEncode(mail.Password) + "</p>";
                                    }
                                if (mail.Port != "")
                                    {
                                    page = page + "<p> Extra6: " + WebUtility.HtmlEncode(mail.Port) + "</p>";
                                    }
                                // Final LogBox assignment for this branch. It holds the rebuilt
                                // text, identical to what was assigned earlier.
                                LogBox.Text = details;
                                // Same fixed preview path as the other branches, overwritten with
                                // this entry's page.
                                String previewFile = _tempFolder + "\\Core.html";
                                // The generated page is written whole and then closed, so the file
                                // is complete before the browser is pointed at it.
                                StreamWriter writer = new StreamWriter(previewFile);
                                writer.Write(page);
                                writer.Close();
                                // Guards the navigation in the same way as the other branches; the
                                // file was just written, so the check normally holds.
                                if (System.IO.File.Exists(previewFile))
                                    {
                                    PreviewBrowser.Url = new System.Uri(previewFile);
                                    }
                                // The preview tab is selected after navigation has been started,
                                // so MainDocument entries open showing their generated details
                                // page.
                                MainTabs.SelectedTab = PreviewPage;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
