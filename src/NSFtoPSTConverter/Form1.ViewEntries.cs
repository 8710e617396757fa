/*
 * Loads every entry of one Notes view into the message list and into the _mailItems stack. For
 * each entry it reads a fixed set of items from the entry's document and builds a seven-column
 * list row and a MailItem from them. It then appends the row and pushes the item. List and
 * progress bar updates go through Invoke on FolderView and MessageList, which lets the method run
 * on a thread other than the one that owns those controls. An error in one entry is shown and the
 * loop moves on to the next entry. An error getting the view or its entries is shown once and ends
 * the load.
 */
using System;
using System.Reflection.Emit;
using System.Windows.Forms;
using CollectionModel;
using MailModel;
using System.Reflection;
using Domino;
using Hsw37Pfxi8skIDwl7o;

namespace NSFtoPSTConverter
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The view is looked up by name on _db. If getting it or its entries fails, the outer
        /// handler shows the message and no rows are added.
        /// </summary>
        private void LoadViewEntries(string viewName)
        {           
            try
            {
                // Removes one item, the top one, before loading. RemoveTop is called only when the
                // stack holds at least one item.
                if (_mailItems.GetCount() > 0)
                {
                    _mailItems.RemoveTop();
                }
                // This runs before the database check, so it happens even when _db is null
                // and nothing is loaded.
                updateStatus(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10678));
                // With _db null the method ends here, with no rows added and no message shown.
                if (_db != null)
                {
                    var view = _db.GetView(viewName);
                    var entries = view.AllEntries;

                    // Maximum is raised only for views of more than 100 entries. Smaller views
                    // keep whatever Maximum the bar already had.
                    if (entries.Count > 100)
                    {
                        // Invoke runs the assignment on FolderView's thread and waits for it, so
                        // Maximum is set before the loop starts writing Value.
                        FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Maximum = entries.Count; }));
                    }

                    for (int entryIndex = 1; entryIndex <= entries.Count; entryIndex++) //AllEntries index begins with 1
                    {
                        // Both start empty for each entry. body is filled from the document below,
                        // while source keeps its empty value and is stored that way in
                        // _mailItem.Source.
                        string source = "";
                        string body = "";

                        // This per-entry handler catches a failure anywhere in building this
                        // entry's row or item. It shows a message box and the loop continues with
                        // the next index, so one bad entry does not stop the rest of the view.
                        try
                        {
                            // A new ListItemAppender is made for each entry. It carries this form
                            // and the row that MessageList.Invoke appends below.
                            var row = new ListItemAppender();
                            row.owner = this;
                            // The entry is fetched by the same 1-based index the loop counts with.
                            var entry = entries.GetNthEntry(entryIndex);
                            // Every field defaults to an empty string. Any item that is not read,
                            // or not reached because of an exception, is stored as "".
                            string createdDate = "";
                            string modifiedDate = "";
                            string subject = "";
                            string keywords = "";
                            string account = "";
                            string location = "";
                            string kind = "";
                            string target = "";
                            string mode = "";
                            string label = "";
                            string extension = "";
                            string domain = "";
                            string root = "";
                            string key = "";
                            string secret = "";
                            string note = "";
                            string uid = "";
                            string userName = "";
                            string parent = "";
                            string mimeType = "";
                            string timezone = "";
                            string format = "";
                            string replyTo = "";
                            string protocol = "";
                            string priority = "";
                            string revision = "";
                            string organizer = "";
                            string server = "";
                            string owner = "";
                            string importance = "";
                            string checksum = "";
                            string encoding = "";
                            string conversationTopic = "";
                            string author = "";
                            string comments = "";
                            string recipient = "";
                            string notes = "";
                            string reason = "";
                            string flags = "";
                            string version = "";
                            string status = "";
                            string sender = "";
                            string size = "";
                            string token = "";
                            string hash = "";
                            string messageId = "";
                            string prefix = "";
                            string suffix = "";
                            string guid = "";
                            string salt = "";
                            string password = "";
                            string port = "";
                            string code = "";
                            string attachmentNames = "";

                            // A null entry still produces a row and a MailItem, both filled with
                            // the empty defaults.
                            if (entry != null)
                            {
                                // Exceptions while reading items are swallowed here. Fields read
                                // before the failure keep their values, later ones stay empty, and
                                // the row and MailItem are still built and pushed.
                                try
                                {
                                    // The document is fetched once and reused for every item read
                                    // that follows.
                                    var document = entry.Document;
                                    // Each item name comes from eESAOUZPq7wkSQeyYb.J9oaEFTGhk with
                                    // its own number. The value GetItemValue returns goes through
                                    // FirstValue before it is stored.
                                    body = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11438)));
                                    createdDate = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11450)));
                                    modifiedDate = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11472)));
                                    subject = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11498)));
                                    keywords = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11518)));
                                    account = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10646)));
                                    location = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11542)));
                                    kind = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11560)));
                                    target = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11582)));
                                    mode = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11600)));
                                    label = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11616)));
                                    extension = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11636)));
                                    domain = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11674)));
                                    root = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11718)));
                                    key = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11752)));
                                    secret = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11782)));
                                    note = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11808)));
                                    uid = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11848)));
                                    userName = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11866)));
                                    parent = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11888)));
                                    mimeType = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11918)));
                                    timezone = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11928)));
                                    format = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11946)));
                                    replyTo = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11966)));
                                    protocol = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11978)));
                                    priority = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12004)));
                                    revision = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12024)));
                                    organizer = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12058)));
                                    server = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12082)));
                                    owner = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12106)));
                                    importance = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12130)));
                                    checksum = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12152)));
                                    encoding = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12178)));
                                    conversationTopic = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12212)));
                                    author = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12236)));
                                    comments = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12260)));
                                    recipient = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12294)));
                                    notes = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12308)));
                                    reason = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12324)));
                                    flags = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12348)));
                                    version = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12390)));
                                    status = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12414)));
                                    sender = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12440)));
                                    size = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12470)));
                                    token = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12482)));
                                    hash = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12496)));
                                    messageId = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12518)));
                                    prefix = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12548)));
                                    suffix = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12568)));
                                    guid = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12594)));
                                    salt = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12620)));
                                    password = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12662)));
                                    port = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12696)));
                                    code = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12730)));
                                    // Reset before the attachment scan, so a document without
                                    // embedded objects leaves it empty.
                                    attachmentNames = "";
                                    // The document's items are scanned only when it reports
                                    // embedded objects.
                                    if (document.HasEmbedded)
                                    {
                                        // Items comes back as an object array. It is cast once,
                                        // and each element is then treated as a NotesItem.
                                        var items = (object[])document.Items;
                                        foreach (NotesItem item in items)
                                        {
                                            // Only items whose name equals the string from
                                            // J9oaEFTGhk(11392) contribute to attachmentNames.
                                            if (item.Name.Equals(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11392)))
                                            {
                                                // Only the first element of the value array is used.
                                                // An item with an empty array throws here, and the
                                                // surrounding handler keeps the names gathered so
                                                // far.
                                                var values = (object[])item.Values;
                                                // A separator follows every name, including the
                                                // last. Example: two matching items give name1,
                                                // separator, name2, separator.
                                                attachmentNames += values[0].ToString() + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(7908);
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }

                            }

                            // The entry reference is dropped here; from this point only the local
                            // strings are used.
                            entry = null;

                            // The first column is the 1-based entry index as text. The second is a
                            // fixed string from J9oaEFTGhk(12760), the same for every row.
                            row.listItem = new ListViewItem(entryIndex.ToString());
                            row.listItem.SubItems.Add(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12760));
                            // The third column falls back to hash when priority is
                            // empty. If both are empty the column is blank.
                            if (priority == "")
                            {
                                row.listItem.SubItems.Add(hash);
                            } else
                            {
                                row.listItem.SubItems.Add(priority);
                            }
                            // After the third column come extension, modifiedDate, password and
                            // code, giving seven columns in all. Reordering these lines changes
                            // which value appears under each of MessageList's columns.
                            row.listItem.SubItems.Add(extension);
                            row.listItem.SubItems.Add(modifiedDate);
                            row.listItem.SubItems.Add(password);
                            row.listItem.SubItems.Add(code);
                            // Both calls run on MessageList's thread and wait for it. The row is
                            // appended first, then RefreshListItems runs, once for every entry.
                            MessageList.Invoke(new MethodInvoker(row.AppendListItem));
                            MessageList.Invoke(new MethodInvoker(RefreshListItems));
                            // A fresh MailItem is made for each entry and held in the _mailItem
                            // field until the next one replaces it. The stack keeps every one of
                            // them.
                            _mailItem = new MailItem();
                            // The same number is shown in the row's first column, which ties each
                            // list row to its stack item.
                            _mailItem.Index = entryIndex;
                            _mailItem.CreatedDate = createdDate;
                            _mailItem.ModifiedDate = modifiedDate;
                            _mailItem.Subject = subject;
                            _mailItem.Keywords = keywords;
                            _mailItem.Account = account;
                            _mailItem.Location = location;
                            _mailItem.Kind = kind;
                            _mailItem.Target = target;
                            _mailItem.Mode = mode;
                            _mailItem.Label = label;
                            _mailItem.Extension = extension;
                            _mailItem.Domain = domain;
                            _mailItem.Root = root;
                            _mailItem.Key = key;
                            _mailItem.Secret = secret;
                            _mailItem.Note = note;
                            _mailItem.Uid = uid;
                            _mailItem.UserName = userName;
                            _mailItem.Parent = parent;
                            _mailItem.MimeType = mimeType;
                            _mailItem.Timezone = timezone;
                            _mailItem.Format = format;
                            _mailItem.ReplyTo = replyTo;
                            _mailItem.Protocol = protocol;
                            // The MailItem receives every field read above, including many that
                            // the list row never shows.
                            _mailItem.Password = password;
                            _mailItem.Port = port;
                            _mailItem.Code = code;
                            _mailItem.Priority = priority;
                            _mailItem.Revision = revision;
                            _mailItem.Organizer = organizer;
                            _mailItem.Server = server;
                            _mailItem.Owner = owner;
                            _mailItem.Importance = importance;
                            _mailItem.Checksum = checksum;
                            _mailItem.Encoding = encoding;
                            _mailItem.ConversationTopic = conversationTopic;
                            _mailItem.Author = author;
                            _mailItem.Comments = comments;
                            _mailItem.Recipient = recipient;
                            _mailItem.Notes = notes;
                            _mailItem.Reason = reason;
                            _mailItem.Flags = flags;
                            _mailItem.Version = version;
                            _mailItem.Status = status;
                            _mailItem.Sender = sender;
                            _mailItem.Size = size;
                            _mailItem.Token = token;
                            _mailItem.Hash = hash;
                            _mailItem.MessageId = messageId;
                            _mailItem.Prefix = prefix;
                            _mailItem.Suffix = suffix;
                            _mailItem.Guid = guid;
                            _mailItem.Salt = salt;
                            // The body is not shown in the list row.
                            _mailItem.Body = body;
                            _mailItem.Source = source;
                            // Tags holds the attachment-name string built above, trailing
                            // separator included.
                            _mailItem.Tags = attachmentNames;
                            // Entries are pushed in index order, so the top of the stack is the
                            // latest entry loaded.
                            _mailItems.Push(_mailItem);
                            // The for variable is shared across iterations, but Invoke runs the
                            // delegate and waits before the loop advances, so the bar gets this
                            // entry's index.
                            FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Value = entryIndex; }));
                        }
                        catch (Exception ex)
                        {
                            // The message does not include the entry index, and the loop continues
                            // with the next entry.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-entry handler, such as getting the view, its
                // entries or the entry count. The load stops there, and rows already appended stay
                // in the list.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
