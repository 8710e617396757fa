/*
 * Reads every entry of a named Domino view into MailItem records, one MessageList row per entry,
 * and extracted attachment files. LoadMailEntries walks the view by 1-based index. For each entry
 * it pulls plain and HTML text out of the MIME body item, reads header fields through FirstValue,
 * and writes attachments into a per-entry folder checked by IsInsideFolder. It then adds a list
 * row and pushes the record onto _mailItems. Base64 parts pass through Base64Decode, list and
 * progress updates go through Invoke, and TraverseMimeEntity flattens a MIME tree into one string
 * by its own selection rule.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Domino;
using Hsw37Pfxi8skIDwl7o;
using MailModel;
using ListViewExtensions;

namespace NSFtoPSTConverter
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds one MailItem per view entry and pushes it onto _mailItems. Any exception outside
        /// the per-entry try blocks, such as a failed GetView or a null view, ends the whole load
        /// and is shown in a message box; rows and records already added stay.
        /// </summary>
        private void LoadMailEntries(string viewName)
        {
            NotesView view;
            List<AttachmentList> attachmentLists;
            try
            {
                // When _mailItems holds anything, RemoveTop is called once before the new entries
                // are pushed.
                if (_mailItems.GetCount() > 0)
                {
                    _mailItems.RemoveTop();
                }
                // The same string is written into the second column of every row added below.
                updateStatus(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10532));
                if (_db != null)
                {
                    // If GetView yields null, reading AllEntries on the next lines throws a
                    // NullReferenceException, which the outer catch reports.
                    view = _db.GetView(viewName);

                    // The list is assigned here so it has a value at the Count check further down
                    // even when an entry has no document.
                    attachmentLists = new List<AttachmentList>();
                    var allEntries = view.AllEntries;
                    // The progress maximum is only raised for more than 100 entries. With fewer,
                    // the bar keeps its existing maximum, and ProgressBar.Value = curEntryIdx must
                    // stay within it or the assignment throws.
                    if (allEntries.Count > 100)
                        FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Maximum = allEntries.Count; }));

                    // Domino collections are 1-based, so the index runs from 1 to Count inclusive.
                    // The same index names the attachment folder, fills the first list column and
                    // sets the record's Index.
                    for (var curEntryIdx = 1; curEntryIdx <= allEntries.Count; curEntryIdx++)
                    {
                        string textBody;
                        // These start empty for each entry, so an entry whose body fails to parse
                        // still gets a record with empty Body and Source.
                        var messageBody = "";
                        var htmlBody = "";
                        var messageBodyHtml = "";
                        var partText = "";
                        try
                        {
                            // The entry is fetched once here for the body and again further down
                            // for the fields. A failure while reading the body is swallowed by its
                            // own catch, so field reading still runs.
                            NotesViewEntry bodyEntry = allEntries.GetNthEntry(curEntryIdx);
                            if (bodyEntry != null)
                            {
                                var bodyDocument = bodyEntry.Document;
                                // If the document has no item of this name, bodyItem is null and
                                // Body and Source stay empty.
                                var bodyItem = bodyDocument.GetFirstItem(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11438));
                                textBody = "";
                                if (bodyItem != null)
                                {
                                    // When the item is not MIME, the entity is null, and textBody
                                    // stays "" and becomes the record's Body.
                                    var mimeEntity = bodyItem.GetMIMEEntity();
                                    if (mimeEntity != null)
                                    {
                                        // Only when the top entity's ContentType matches this
                                        // string are its child entities walked. Otherwise the top
                                        // entity itself is read as a single part.
                                        if (mimeEntity.ContentType.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(2598))
                                        {
                                            NotesMIMEEntity next;
                                            // Depth-first walk: the loop goes into a child's first
                                            // child if there is one, then to its next sibling, and
                                            // when both are missing, to the parent's next sibling.
                                            // It climbs only one level, so when that parent has no
                                            // next sibling, next is null and the loop ends.
                                            for (var child = mimeEntity.GetFirstChildEntity(); child != null; child = next)
                                            {
                                                // Base64-encoded parts are decoded before use, and
                                                // parts in other encodings are taken as text. Text
                                                // parts are appended to textBody and HTML parts to
                                                // htmlBody, so a multipart body with several parts
                                                // of one kind is joined in tree order.
                                                if (child.Encoding.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12780))
                                                {
                                                    if (child.ContentSubType.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12804))
                                                    {
                                                        partText = child.ContentAsText;
                                                        partText = Base64Decode(partText);
                                                        // Two steps in order: every occurrence of one string
                                                        // is replaced by a second, then that second string
                                                        // followed by Environment.NewLine is removed.
                                                        // Swapping the steps would leave the pairs made by
                                                        // the first replace.
                                                        partText = partText.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12816), eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12826));
                                                        partText = partText.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12826) + Environment.NewLine, "");

                                                        textBody += partText;
                                                    }
                                                    else
                                                    {
                                                        if (child.ContentSubType.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12832))
                                                        {
                                                            partText = child.ContentAsText;
                                                            // An invalid base64 part makes
                                                            // Convert.FromBase64String throw. In the multipart
                                                            // branch nothing catches this before the per-entry
                                                            // catch, so every later part of that body is lost.
                                                            htmlBody += Base64Decode(partText);
                                                        }
                                                    }
                                                }
                                                else if (child.ContentSubType.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12804))
                                                {
                                                    partText = child.ContentAsText;
                                                    partText = partText.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12816), eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12826));
                                                    partText = partText.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12826) + Environment.NewLine, "");

                                                    textBody += partText;
                                                }
                                                else if (child.ContentSubType.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12832))
                                                {
                                                    htmlBody += child.ContentAsText;
                                                }
                                                next = child.GetFirstChildEntity();
                                                if (next == null)
                                                {
                                                    next = child.GetNextSibling();
                                                    if (next == null)
                                                    {
                                                        next = child.GetParentEntity();
                                                        if (next != null)
                                                        {
                                                            next = next.GetNextSibling();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // This single-part branch has its own try blocks, so a
                                            // decoding error here only drops this part and
                                            // messageBody is still set from textBody.
                                            if (mimeEntity.Encoding.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12780))
                                            {
                                                try
                                                {
                                                    if (mimeEntity.ContentSubType.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12804))
                                                    {
                                                        partText = mimeEntity.ContentAsText;
                                                        partText = Base64Decode(partText);
                                                        partText = partText.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12816), eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12826));
                                                        // Unlike the multipart branch, the second removal
                                                        // here uses the J9oaEFTGhk(12846) string, not
                                                        // J9oaEFTGhk(12826) plus Environment.NewLine.
                                                        partText = partText.Replace(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12846), "");

                                                        textBody += partText;
                                                    }
                                                    else
                                                    {
                                                        if (mimeEntity.ContentSubType.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12832))
                                                        {
                                                            partText = mimeEntity.ContentAsText;
                                                            htmlBody += Base64Decode(partText);
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // In the non-multipart, non-base64 case the text
                                                    // part replaces textBody instead of being appended.
                                                    if (mimeEntity.ContentSubType.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12804))
                                                        textBody = mimeEntity.ContentAsText;
                                                    else
                                                    {
                                                        if (mimeEntity.ContentSubType.ToString() == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12832))
                                                            htmlBody += mimeEntity.ContentAsText;
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }
                                                // If ContentAsText yielded null for a text part, the
                                                // item's Text value is used instead.
                                                if (textBody == null)
                                                    textBody = bodyItem.Text;
                                            }
                                        }
                                    }
                                    // These are set only when bodyItem was found and no exception
                                    // came before them, and they are read into the record further
                                    // down.
                                    messageBody = textBody;
                                    messageBodyHtml = htmlBody;
                                }
                                bodyEntry = null;
                            }
                        }
                        catch (Exception)
                        {
                        }

                        var entry = allEntries.GetNthEntry(curEntryIdx);
                        var title = "";
                        var sentDate = "";
                        var category = "";
                        var url = "";
                        var cc = "";
                        var code = "";
                        var attachmentFlag = "";
                        var attachmentNames = "";
                        if (entry != null)
                        {
                            try
                            {
                                var doc = entry.Document;
                                // Each field is read in turn. If FirstValue throws, the catch
                                // skips the remaining fields and the attachments, and those fields
                                // keep "" or the values set so far.
                                title = FirstValue(doc.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12854)));
                                category = FirstValue(doc.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12872)));
                                url = FirstValue(doc.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12888)));
                                cc = FirstValue(doc.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12904)));
                                sentDate = FirstValue(doc.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12930)));
                                code = FirstValue(doc.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12730)));
                                // attachmentFlag defaults to one configured value and switches to
                                // another once the document has embedded objects, even if no
                                // attachment is extracted.
                                attachmentFlag = eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12942);
                                attachmentNames = "";
                                // A fresh list per entry, so attachments from one entry are not
                                // carried into the next when the document is read.
                                attachmentLists = new List<AttachmentList>();
                                if (doc.HasEmbedded)
                                {
                                    attachmentFlag = eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12956);
                                    // Every item of the document is scanned, and only items whose
                                    // name matches the string below are handled as attachments.
                                    var items = (object[])doc.Items;
                                    foreach (NotesItem item in items)
                                    {
                                        if (!item.Name.Equals(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11392))) continue;
                                        var values = (object[])item.Values;
                                        // attachmentNames collects every attachment name, each
                                        // followed by a configured separator.
                                        attachmentNames = attachmentNames + values[0] + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(7908);
                                        var fileName = values[0].ToString();
                                        // The folder is _attachmentFolderPrefix plus the index, with
                                        // no separator. Entry 1 with prefix "out" gives "out1".
                                        var attachmentFolder = _attachmentFolderPrefix + curEntryIdx;

                                        // CreateDirectory does nothing when the folder already
                                        // exists, so several attachments of one entry share it. It
                                        // runs before the path check, so the folder is made even
                                        // when the file is skipped.
                                        Directory.CreateDirectory(attachmentFolder);

                                        var filePath = attachmentFolder + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11406) + values[0];
                                        // A name that resolves outside the entry folder, for
                                        // example one containing "..", is skipped and gets no list
                                        // element and no extracted file.
                                        if (!IsInsideFolder(attachmentFolder, filePath)) continue;
                                        var attachmentList = new AttachmentList();
                                        attachmentList.fileName = fileName;
                                        attachmentList.filepath = filePath;
                                        attachmentLists.Add(attachmentList);
                                        // The list element is added before extraction. If
                                        // GetAttachment or ExtractFile throws, the element stays
                                        // in the list, and the catch ends processing of the
                                        // remaining attachments of this document.
                                        doc.GetAttachment(values[0].ToString()).ExtractFile(filePath);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        entry = null;
                        // Columns in order: index, the status string used above, sent date,
                        // category, title, code and the attachment flag.
                        var lvi = new ListViewItem(curEntryIdx.ToString());
                        lvi.SubItems.Add(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10532));
                        lvi.SubItems.Add(sentDate);
                        lvi.SubItems.Add(category);
                        lvi.SubItems.Add(title);
                        lvi.SubItems.Add(code);
                        lvi.SubItems.Add(attachmentFlag);
                        // The list view and the progress bar are updated through Invoke because this
                        // method may run off the UI thread.
                        MessageList.Invoke(new MethodInvoker(() => MessageList.Items.Add(lvi)));
                        MessageList.Invoke(new MethodInvoker(() => MessageList.LastAutoAdjustColmn()));

                        // _mailItem is replaced on every pass, so after the loop it refers to the
                        // last entry's record.
                        _mailItem = new MailItem();
                        _mailItem.Index = curEntryIdx;
                        _mailItem.SentDate = sentDate;
                        _mailItem.Category = category;
                        _mailItem.Url = url;
                        _mailItem.Title = title;
                        _mailItem.Cc = cc;
                        _mailItem.Code = code;
                        _mailItem.Body = messageBody;
                        _mailItem.Source = messageBodyHtml;
                        _mailItem.Tags = attachmentNames;
                        if (attachmentLists.Count > 0)
                        {
                            // The whole per-entry list goes in as one element of AttachmentGroups, and
                            // only when it is non-empty.
                            _mailItem.AttachmentGroups.Add(attachmentLists);
                        }
                        _mailItems.Push(_mailItem);

                        // Control.Invoke waits for the UI thread, so the bar reaches curEntryIdx
                        // before the next entry starts.
                        FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Value = curEntryIdx; }));
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Separators at the end are trimmed and exactly one is added, so folder "out1" does
            // not match a path in "out10". Both sides are resolved with GetFullPath, so relative
            // parts such as ".." are applied before the comparison.
            var baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path);
            // The comparison ignores case, so "OUT1\a.txt" counts as inside "out1".
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        private string Base64Decode(string base64Encoded)
        {
            // Input that is not valid base64 throws FormatException, and the caller's try block is
            // left to handle it. The bytes are read as UTF-8 whatever charset the part declares.
            var base64EncodedBytes = Convert.FromBase64String(base64Encoded);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Uses the same one-level-climb walk as LoadMailEntries. HTML parts are always
        /// appended. A text part is taken only while nothing has been collected yet, so a text part
        /// that comes before any HTML part also ends up in the result.
        /// </summary>
        private string TraverseMimeEntity(NotesMIMEEntity mimeEntity)
        {
            NotesMIMEEntity child;
            NotesMIMEEntity next;
            var messageBody = "";
            for (child = mimeEntity.GetFirstChildEntity(); child != null; child = next)
            {
                // Each matching part's text is followed by the J9oaEFTGhk(22) string.
                if (child.ContentSubType == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12832))
                {
                    messageBody = messageBody + child.ContentAsText + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(22);
                }
                if (messageBody == "" && child.ContentSubType == eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12804))
                {
                    messageBody = messageBody + child.ContentAsText + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(22);
                }
                next = child.GetFirstChildEntity();
                if (next == null)
                {
                    next = child.GetNextSibling();
                    if (next == null)
                    {
                        next = child.GetParentEntity();
                        if (next != null)
                        {
                            next = next.GetNextSibling();
                        }
                    }
                }
            }
            // Returns "" when the entity has no children or when no child matches either subtype.
            return messageBody;
        }

        private string GetAddressFromUserName(string usrName)
        {
            // Returns "" for every input, usrName included.
            return "";
        }

        private static string FirstValue(object values)
        {
            // A null value gives the J9oaEFTGhk(12968) string. Otherwise the value must be an
            // object array, and only its first element is used. An empty array throws
            // IndexOutOfRangeException, which the caller's catch handles.
            return values == null ? eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12968) :
                ((object[])values)[0].ToString();
        }
    }
}
