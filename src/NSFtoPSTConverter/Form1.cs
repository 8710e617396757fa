using System;
using System.Reflection.Emit;
using System.Windows.Forms;
using PXSkfMX9rFX71vOn1d;
using BaUXNLeQxj4IgWLmbP;
using kXHIkBgFhfnsyAQw1E;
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
                if (OBJUYbV4TO.iehNH9yI6i() > 0)
                {
                    OBJUYbV4TO.y0aN5yBZSR();
                }
                // This runs before the database check, so it happens even when JYnUTGOmiX is null
                // and nothing is loaded.
                r3UofD3Ryr(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10678));
                // With no database set the method does nothing more, and no entries are read.
                if (JYnUTGOmiX != null)
                {
                    // An unknown view name leaves nothing to enumerate. The resulting exception on
                    // AllEntries is caught by the outer handler, which ends the whole load with a
                    // message.
                    var view = JYnUTGOmiX.GetView(viewName);
                    var entries = view.AllEntries;

                    // The progress bar keeps its default Maximum of 100 unless there are more
                    // entries. Value is set to entryIndex further down, and entryIndex never
                    // exceeds Count, so Value stays within range. For example, 40 entries end at
                    // 40 of 100, while 250 entries give a Maximum of 250 and end at 250.
                    if (entries.Count > 100)
                    {
                        Ex0UJlljCh.Maximum = entries.Count;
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
                            var row = new f();
                            row.aw = this;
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
                                    primaryItemValue = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11438)));
                                    itemValue01 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11450)));
                                    itemValue02 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11472)));
                                    itemValue03 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11498)));
                                    itemValue04 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11518)));
                                    itemValue05 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(10646)));
                                    itemValue06 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11542)));
                                    itemValue07 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11560)));
                                    itemValue08 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11582)));
                                    itemValue09 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11600)));
                                    itemValue10 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11616)));
                                    itemValue11 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11636)));
                                    itemValue12 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11674)));
                                    itemValue13 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11718)));
                                    itemValue14 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11752)));
                                    itemValue15 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11782)));
                                    itemValue16 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11808)));
                                    itemValue17 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11848)));
                                    itemValue18 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11866)));
                                    itemValue19 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11888)));
                                    itemValue20 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11918)));
                                    itemValue21 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11928)));
                                    itemValue22 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11946)));
                                    itemValue23 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11966)));
                                    itemValue24 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(11978)));
                                    itemValue25 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12004)));
                                    itemValue26 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12024)));
                                    itemValue27 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12058)));
                                    itemValue28 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12082)));
                                    itemValue29 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12106)));
                                    itemValue30 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12130)));
                                    itemValue31 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12152)));
                                    itemValue32 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12178)));
                                    itemValue33 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12212)));
                                    itemValue34 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12236)));
                                    itemValue35 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12260)));
                                    itemValue36 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12294)));
                                    itemValue37 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12308)));
                                    itemValue38 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12324)));
                                    itemValue39 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12348)));
                                    itemValue40 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12390)));
                                    itemValue41 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12414)));
                                    itemValue42 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12440)));
                                    itemValue43 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12470)));
                                    itemValue44 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12482)));
                                    itemValue45 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12496)));
                                    itemValue46 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12518)));
                                    itemValue47 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12548)));
                                    itemValue48 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12568)));
                                    itemValue49 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12594)));
                                    itemValue50 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12620)));
                                    itemValue51 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12662)));
                                    itemValue52 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12696)));
                                    itemValue53 = vdPocDB6pV(document.GetItemValue(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12730)));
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

                            row.lvi = new ListViewItem(entryIndex.ToString());
                            row.lvi.SubItems.Add(eESAOUZPq7wkSQeyYb.J9oaEFTGhk(12760));
                            // The third column falls back to itemValue45 when itemValue25 is
                            // empty. If both are empty the column is blank.
                            if (itemValue25 == "")
                            {
                                row.lvi.SubItems.Add(itemValue45);
                            } else
                            {
                                row.lvi.SubItems.Add(itemValue25);
                            }
                            row.lvi.SubItems.Add(itemValue11);
                            row.lvi.SubItems.Add(itemValue02);
                            row.lvi.SubItems.Add(itemValue51);
                            row.lvi.SubItems.Add(itemValue53);
                            // Both callbacks go through Invoke, and this happens before the record
                            // is built and queued. The row must be filled in completely before
                            // this call.
                            JSUUFHrLxI.Invoke(new MethodInvoker(row.ax));
                            JSUUFHrLxI.Invoke(new MethodInvoker(AYvoQLEwsW));
                            // A new instance is created for each entry, so a record that is
                            // already queued is never changed by later passes through this field.
                            fGhUZB3cJe = new XPCaowTdp1FmopcVv4();
                            fGhUZB3cJe.Qq6DSLVDEM = entryIndex;
                            fGhUZB3cJe.yuGD7qSkRO = itemValue01;
                            fGhUZB3cJe.tm7D3oCjIm = itemValue02;
                            fGhUZB3cJe.Q5VDJ5qhMm = itemValue03;
                            fGhUZB3cJe.AXYDysPcLa = itemValue04;
                            fGhUZB3cJe.rvnDIRsOOp = itemValue05;
                            fGhUZB3cJe.rINDEu0wN6 = itemValue06;
                            fGhUZB3cJe.hVKDp51n7u = itemValue07;
                            fGhUZB3cJe.TOtDME6TSD = itemValue08;
                            fGhUZB3cJe.jpTDQMVZkM = itemValue09;
                            fGhUZB3cJe.xSIDB1IUit = itemValue10;
                            fGhUZB3cJe.qOUD0AQHhy = itemValue11;
                            fGhUZB3cJe.OexDsxaXl0 = itemValue12;
                            fGhUZB3cJe.aidDlHN7u0 = itemValue13;
                            fGhUZB3cJe.LIYDCDHISQ = itemValue14;
                            fGhUZB3cJe.HL8DzrbQO4 = itemValue15;
                            fGhUZB3cJe.gbeNbJZtDE = itemValue16;
                            fGhUZB3cJe.oYRN4bs5rJ = itemValue17;
                            fGhUZB3cJe.VxLNoZcAs4 = itemValue18;
                            fGhUZB3cJe.emiNUgP8tV = itemValue19;
                            fGhUZB3cJe.SfdNDkUk5U = itemValue20;
                            fGhUZB3cJe.Lw1NN4hEfG = itemValue21;
                            fGhUZB3cJe.aQlNdt7w3i = itemValue22;
                            fGhUZB3cJe.xcgNab1b0b = itemValue23;
                            fGhUZB3cJe.HC5NTQEyY5 = itemValue24;
                            // Fields are matched to properties by name, not by position.
                            // itemValue51 to itemValue53 are assigned here, before itemValue25, so
                            // keep each pairing intact when reordering.
                            fGhUZB3cJe.mplNKd1HiR = itemValue51;
                            fGhUZB3cJe.MgyNRd0ljx = itemValue52;
                            fGhUZB3cJe.NceDnjmhiT = itemValue53;
                            fGhUZB3cJe.nxUNe99Pto = itemValue25;
                            fGhUZB3cJe.HucN65hDSg = itemValue26;
                            fGhUZB3cJe.J0fNXcx0kY = itemValue27;
                            fGhUZB3cJe.pQ5NYmi5aR = itemValue28;
                            fGhUZB3cJe.m9wNmDuCmJ = itemValue29;
                            fGhUZB3cJe.lPXNZTvYvA = itemValue30;
                            fGhUZB3cJe.nqDNfWAuNb = itemValue31;
                            fGhUZB3cJe.DFVNwCR5Wp = itemValue32;
                            fGhUZB3cJe.CxdNhftXj2 = itemValue33;
                            fGhUZB3cJe.QXSNjbPyN5 = itemValue34;
                            fGhUZB3cJe.OykNPKQPcA = itemValue35;
                            fGhUZB3cJe.iWENihEm4P = itemValue36;
                            fGhUZB3cJe.LaHNOuYuLR = itemValue37;
                            fGhUZB3cJe.hkqNLHOuqn = itemValue38;
                            fGhUZB3cJe.daJNr4oKF1 = itemValue39;
                            fGhUZB3cJe.hsONvQcx2W = itemValue40;
                            fGhUZB3cJe.tqcN1DYGFN = itemValue41;
                            fGhUZB3cJe.X8aNgxlDtL = itemValue42;
                            fGhUZB3cJe.dTmNGqU3Ch = itemValue43;
                            fGhUZB3cJe.OpJNV9oBWc = itemValue44;
                            fGhUZB3cJe.GimNcZcO3f = itemValue45;
                            fGhUZB3cJe.txMNFxQ14O = itemValue46;
                            fGhUZB3cJe.fRgNSVuqIM = itemValue47;
                            fGhUZB3cJe.gynNqGGqtZ = itemValue48;
                            fGhUZB3cJe.HBsNtgAKrC = itemValue49;
                            fGhUZB3cJe.eGQNWOVPUT = itemValue50;
                            // primaryItemValue is read separately from the numbered fields and is
                            // not shown in the list row.
                            fGhUZB3cJe.g8JDkwGDWy = primaryItemValue;
                            fGhUZB3cJe.HcvD5b608w = secondaryItemValue;
                            fGhUZB3cJe.AuADxKWZpm = embeddedValues;
                            OBJUYbV4TO.rwSNxAy8Zd(fGhUZB3cJe);
                            // The progress bar advances only after the record is queued. A failed
                            // entry leaves it at the previous successful index until the next
                            // success jumps past it.
                            Ex0UJlljCh.Value = entryIndex;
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
