using System;
using System.Reflection.Emit;
using System.Windows.Forms;
using CollectionModel;
using MailModel;
using System.Reflection;
using Domino;
using System.Runtime.CompilerServices;
using Hsw37Pfxi8skIDwl7o;

namespace NSFtoPSTConverter
{
    public partial class Form1 : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadViewEntries(string viewName)
        {           
            try
            {
                // This call is made only when the count check is positive, and always before any
                // entry of the new view is queued.
                if (_mailItems.GetCount() > 0)
                {
                    _mailItems.RemoveTop();
                }
                // This runs before the database check, so it happens even when _db is null
                // and nothing is loaded.
                updateStatus(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10678));
                // With no database set the method does nothing more, and no entries are read.
                if (_db != null)
                {
                    // An unknown view name leaves nothing to enumerate. The resulting exception on
                    // AllEntries is caught by the outer handler, which ends the whole load with a
                    // message.
                    var view = _db.GetView(viewName);
                    var entries = view.AllEntries;

                    // The progress bar keeps its default Maximum of 100 unless there are more
                    // entries. Value is set to entryIndex further down, and entryIndex never
                    // exceeds Count, so Value stays within range. For example, 40 entries end at
                    // 40 of 100, while 250 entries give a Maximum of 250 and end at 250.
                    if (entries.Count > 100)
                    {
                        FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Maximum = entries.Count; }));
                    }

                    // Domino view entry collections are 1-based, so the loop runs from 1 up to and
                    // including Count. Count is re-read on each pass, and the same index goes into
                    // the list row, the record and the progress bar.
                    for (int entryIndex = 1; entryIndex <= entries.Count; entryIndex++) //AllEntries index begins with 1
                    {
                        // This is never assigned below, so the record always gets "" for it.
                        string secondaryItemValue = "";
                        string primaryItemValue = "";

                        // A failure while building or queueing this entry shows a message and
                        // moves on to the next index. If it happens after the row callback has
                        // run, the row is on screen but no record is queued for it and the
                        // progress bar does not advance.
                        try
                        {
                            var row = new ListItemAppender();
                            row.owner = this;
                            var entry = entries.GetNthEntry(entryIndex);
                            string itemValue01 = "";
                            string itemValue02 = "";
                            string itemValue03 = "";
                            string itemValue04 = "";
                            string itemValue05 = "";
                            string itemValue06 = "";
                            string itemValue07 = "";
                            string itemValue08 = "";
                            string itemValue09 = "";
                            string itemValue10 = "";
                            string itemValue11 = "";
                            string itemValue12 = "";
                            string itemValue13 = "";
                            string itemValue14 = "";
                            string itemValue15 = "";
                            string itemValue16 = "";
                            string itemValue17 = "";
                            string itemValue18 = "";
                            string itemValue19 = "";
                            string itemValue20 = "";
                            string itemValue21 = "";
                            string itemValue22 = "";
                            string itemValue23 = "";
                            string itemValue24 = "";
                            string itemValue25 = "";
                            string itemValue26 = "";
                            string itemValue27 = "";
                            string itemValue28 = "";
                            string itemValue29 = "";
                            string itemValue30 = "";
                            string itemValue31 = "";
                            string itemValue32 = "";
                            string itemValue33 = "";
                            string itemValue34 = "";
                            string itemValue35 = "";
                            string itemValue36 = "";
                            string itemValue37 = "";
                            string itemValue38 = "";
                            string itemValue39 = "";
                            string itemValue40 = "";
                            string itemValue41 = "";
                            string itemValue42 = "";
                            string itemValue43 = "";
                            string itemValue44 = "";
                            string itemValue45 = "";
                            string itemValue46 = "";
                            string itemValue47 = "";
                            string itemValue48 = "";
                            string itemValue49 = "";
                            string itemValue50 = "";
                            string itemValue51 = "";
                            string itemValue52 = "";
                            string itemValue53 = "";
                            string embeddedValues = "";

                            // A null entry skips all reads, so it still produces a row and a
                            // queued record with every field empty.
                            if (entry != null)
                            {
                                // Any failure while reading the document is swallowed here. Fields
                                // read before the failure keep their values and the rest stay "",
                                // and the entry is still listed and queued.
                                try
                                {
                                    var document = entry.Document;
                                    primaryItemValue = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11438)));
                                    itemValue01 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11450)));
                                    itemValue02 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11472)));
                                    itemValue03 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11498)));
                                    itemValue04 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11518)));
                                    itemValue05 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10646)));
                                    itemValue06 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11542)));
                                    itemValue07 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11560)));
                                    itemValue08 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11582)));
                                    itemValue09 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11600)));
                                    itemValue10 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11616)));
                                    itemValue11 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11636)));
                                    itemValue12 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11674)));
                                    itemValue13 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11718)));
                                    itemValue14 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11752)));
                                    itemValue15 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11782)));
                                    itemValue16 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11808)));
                                    itemValue17 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11848)));
                                    itemValue18 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11866)));
                                    itemValue19 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11888)));
                                    itemValue20 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11918)));
                                    itemValue21 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11928)));
                                    itemValue22 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11946)));
                                    itemValue23 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11966)));
                                    itemValue24 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11978)));
                                    itemValue25 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12004)));
                                    itemValue26 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12024)));
                                    itemValue27 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12058)));
                                    itemValue28 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12082)));
                                    itemValue29 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12106)));
                                    itemValue30 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12130)));
                                    itemValue31 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12152)));
                                    itemValue32 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12178)));
                                    itemValue33 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12212)));
                                    itemValue34 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12236)));
                                    itemValue35 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12260)));
                                    itemValue36 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12294)));
                                    itemValue37 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12308)));
                                    itemValue38 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12324)));
                                    itemValue39 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12348)));
                                    itemValue40 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12390)));
                                    itemValue41 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12414)));
                                    itemValue42 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12440)));
                                    itemValue43 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12470)));
                                    itemValue44 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12482)));
                                    itemValue45 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12496)));
                                    itemValue46 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12518)));
                                    itemValue47 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12548)));
                                    itemValue48 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12568)));
                                    itemValue49 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12594)));
                                    itemValue50 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12620)));
                                    itemValue51 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12662)));
                                    itemValue52 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12696)));
                                    itemValue53 = FirstValue(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12730)));
                                    embeddedValues = "";
                                    // Only the first value of each matching item is taken, and
                                    // every value is followed by the separator. The result
                                    // therefore ends with a trailing separator, or is "" when
                                    // nothing matches or the document has no embedded objects.
                                    if (document.HasEmbedded == true)
                                    {
                                        // Items comes back from COM as an untyped array and must
                                        // be cast before enumerating as NotesItem.
                                        var items = (object[])document.Items;
                                        foreach (NotesItem item in items)
                                        {
                                            if (item.Name.Equals(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11392)))
                                            {
                                                var values = (object[])item.Values;
                                                embeddedValues += (values[0].ToString()) + eESAOUZPq7wkSQeyYb.J9oaEFTGhk(7908);
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }

                            }

                            // The entry reference is dropped once its fields have been copied into
                            // locals. Nothing after this point touches the Domino entry.
                            entry = null;

                            row.listItem = new ListViewItem(entryIndex.ToString());
                            row.listItem.SubItems.Add(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12760));
                            // The third column falls back to itemValue45 when itemValue25 is
                            // empty. If both are empty the column is blank.
                            if (itemValue25 == "")
                            {
                                row.listItem.SubItems.Add(itemValue45);
                            } else
                            {
                                row.listItem.SubItems.Add(itemValue25);
                            }
                            row.listItem.SubItems.Add(itemValue11);
                            row.listItem.SubItems.Add(itemValue02);
                            row.listItem.SubItems.Add(itemValue51);
                            row.listItem.SubItems.Add(itemValue53);
                            // Both callbacks go through Invoke, and this happens before the record
                            // is built and queued. The row must be filled in completely before
                            // this call.
                            MessageList.Invoke(new MethodInvoker(row.AppendListItem));
                            MessageList.Invoke(new MethodInvoker(RefreshListItems));
                            // A new instance is created for each entry, so a record that is
                            // already queued is never changed by later passes through this field.
                            _mailItem = new MailItem();
                            _mailItem.Index = entryIndex;
                            _mailItem.CreatedDate = itemValue01;
                            _mailItem.ModifiedDate = itemValue02;
                            _mailItem.Subject = itemValue03;
                            _mailItem.Keywords = itemValue04;
                            _mailItem.Account = itemValue05;
                            _mailItem.Location = itemValue06;
                            _mailItem.Kind = itemValue07;
                            _mailItem.Target = itemValue08;
                            _mailItem.Mode = itemValue09;
                            _mailItem.Label = itemValue10;
                            _mailItem.Extension = itemValue11;
                            _mailItem.Domain = itemValue12;
                            _mailItem.Root = itemValue13;
                            _mailItem.Key = itemValue14;
                            _mailItem.Secret = itemValue15;
                            _mailItem.Note = itemValue16;
                            _mailItem.Uid = itemValue17;
                            _mailItem.UserName = itemValue18;
                            _mailItem.Parent = itemValue19;
                            _mailItem.MimeType = itemValue20;
                            _mailItem.Timezone = itemValue21;
                            _mailItem.Format = itemValue22;
                            _mailItem.ReplyTo = itemValue23;
                            _mailItem.Protocol = itemValue24;
                            // Fields are matched to properties by name, not by position.
                            // itemValue51 to itemValue53 are assigned here, before itemValue25, so
                            // keep each pairing intact when reordering.
                            _mailItem.Password = itemValue51;
                            _mailItem.Port = itemValue52;
                            _mailItem.Code = itemValue53;
                            _mailItem.Priority = itemValue25;
                            _mailItem.Revision = itemValue26;
                            _mailItem.Organizer = itemValue27;
                            _mailItem.Server = itemValue28;
                            _mailItem.Owner = itemValue29;
                            _mailItem.Importance = itemValue30;
                            _mailItem.Checksum = itemValue31;
                            _mailItem.Encoding = itemValue32;
                            _mailItem.ConversationTopic = itemValue33;
                            _mailItem.Author = itemValue34;
                            _mailItem.Comments = itemValue35;
                            _mailItem.Recipient = itemValue36;
                            _mailItem.Notes = itemValue37;
                            _mailItem.Reason = itemValue38;
                            _mailItem.Flags = itemValue39;
                            _mailItem.Version = itemValue40;
                            _mailItem.Status = itemValue41;
                            _mailItem.Sender = itemValue42;
                            _mailItem.Size = itemValue43;
                            _mailItem.Token = itemValue44;
                            _mailItem.Hash = itemValue45;
                            _mailItem.MessageId = itemValue46;
                            _mailItem.Prefix = itemValue47;
                            _mailItem.Suffix = itemValue48;
                            _mailItem.Guid = itemValue49;
                            _mailItem.Salt = itemValue50;
                            // primaryItemValue is read separately from the numbered fields and is
                            // not shown in the list row.
                            _mailItem.Body = primaryItemValue;
                            _mailItem.Source = secondaryItemValue;
                            _mailItem.Tags = embeddedValues;
                            _mailItems.Push(_mailItem);
                            // The progress bar advances only after the record is queued. A failed
                            // entry leaves it at the previous successful index until the next
                            // success jumps past it.
                            FolderView.Invoke(new MethodInvoker(delegate { ProgressBar.Value = entryIndex; }));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-entry handler, such as opening the view or reading the
                // collection, stop the load for every remaining entry.
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
