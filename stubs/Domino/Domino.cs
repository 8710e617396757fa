// Stand-in for the Lotus Notes COM classes that the program calls. Lotus Notes can't be had here,
// so a "database" is a plain XML file:
//   <database>
//     <view name="Mail\($Inbox)">
//       <document>
//         <item name="Subject">text</item>
//         <item name="SendTo"><value>a</value><value>b</value></item>
//         <item name="Body"><mime type="text" subtype="plain">text</mime></item>
//         <attachment name="a.txt">base64 of the file</attachment>
//       </document>
//     </view>
//   </database>
// A <mime> element may hold further <mime> elements (a multipart body) and may say
// encoding="base64". Each attachment shows as a "$FILE" item and as an embedded object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Domino
{
    public enum NotesMimeEncoding
    {
        None,
        Base64,
        QuotedPrintable,
        SevenBit,
        EightBit,
        Binary
    }

    public class NotesSessionClass
    {
        public bool ConvertMime { get; set; }

        public void Initialize(string password)
        {
        }

        /// <summary>Opens the XML database at path; a file that is not one fails to open.</summary>
        public NotesDatabase GetDatabase(string server, string path, bool createOnFail)
        {
            XDocument xml;
            try
            {
                xml = XDocument.Load(path);
            }
            catch (XmlException ex)
            {
                throw new IOException("Database " + path + " could not be opened: " + ex.Message, ex);
            }
            if (xml.Root == null || xml.Root.Name != "database")
            {
                throw new IOException("Database " + path + " could not be opened: it is not a Notes database.");
            }
            return new NotesDatabase(xml.Root);
        }
    }

    public class NotesDatabase
    {
        private readonly List<NotesView> views;

        internal NotesDatabase(XElement root)
        {
            views = root.Elements("view").Select(v => new NotesView(v)).ToList();
        }

        public object Views
        {
            get { return views.Cast<object>().ToArray(); }
        }

        /// <summary>The view of that name, or null as Notes gives for an unknown one.</summary>
        public NotesView GetView(string name)
        {
            return views.FirstOrDefault(v => v.Name == name);
        }
    }

    public class NotesView
    {
        private readonly List<NotesDocument> documents;

        internal NotesView(XElement view)
        {
            Name = (string)view.Attribute("name") ?? "";
            documents = view.Elements("document").Select(d => new NotesDocument(d)).ToList();
        }

        public string Name { get; private set; }

        public int EntryCount
        {
            get { return documents.Count; }
        }

        public NotesViewEntryCollection AllEntries
        {
            get { return new NotesViewEntryCollection(documents); }
        }
    }

    public class NotesViewEntryCollection
    {
        private readonly List<NotesDocument> documents;

        internal NotesViewEntryCollection(List<NotesDocument> documents)
        {
            this.documents = documents;
        }

        public int Count
        {
            get { return documents.Count; }
        }

        /// <summary>Entries count from 1; a position outside the collection gives null.</summary>
        public NotesViewEntry GetNthEntry(int n)
        {
            return n >= 1 && n <= documents.Count ? new NotesViewEntry(documents[n - 1]) : null;
        }
    }

    public class NotesViewEntry
    {
        internal NotesViewEntry(NotesDocument document)
        {
            Document = document;
        }

        public NotesDocument Document { get; private set; }
    }

    public class NotesDocument
    {
        private readonly List<NotesItem> items = new List<NotesItem>();
        private readonly List<NotesEmbeddedObject> attachments = new List<NotesEmbeddedObject>();

        internal NotesDocument(XElement document)
        {
            foreach (XElement item in document.Elements("item"))
            {
                items.Add(new NotesItem(item));
            }
            foreach (XElement attachment in document.Elements("attachment"))
            {
                var embedded = new NotesEmbeddedObject((string)attachment.Attribute("name"), attachment.Value);
                attachments.Add(embedded);
                items.Add(new NotesItem("$FILE", new List<string> { embedded.Name }));
            }
        }

        public bool HasEmbedded
        {
            get { return attachments.Count > 0; }
        }

        public object Items
        {
            get { return items.Cast<object>().ToArray(); }
        }

        public NotesItem GetFirstItem(string name)
        {
            return items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The item's values; an item the document lacks gives one empty text, as in Notes.</summary>
        public object GetItemValue(string name)
        {
            NotesItem item = GetFirstItem(name);
            return item == null ? new object[] { "" } : item.Values;
        }

        public NotesEmbeddedObject GetAttachment(string name)
        {
            return attachments.FirstOrDefault(a => a.Name == name);
        }
    }

    public class NotesItem
    {
        private readonly List<string> values;
        private readonly NotesMIMEEntity mime;

        internal NotesItem(XElement item)
        {
            Name = (string)item.Attribute("name") ?? "";
            XElement mimeElement = item.Element("mime");
            if (mimeElement != null)
            {
                mime = new NotesMIMEEntity(mimeElement, null);
                values = new List<string>();
            }
            else if (item.Elements("value").Any())
            {
                values = item.Elements("value").Select(v => v.Value).ToList();
            }
            else
            {
                values = new List<string> { item.Value };
            }
        }

        internal NotesItem(string name, List<string> values)
        {
            Name = name;
            this.values = values;
        }

        public string Name { get; private set; }

        public object Values
        {
            get { return values.Cast<object>().ToArray(); }
        }

        /// <summary>All values as one text, separated by semicolons.</summary>
        public string Text
        {
            get { return string.Join(";", values); }
        }

        public NotesMIMEEntity GetMIMEEntity()
        {
            return mime;
        }
    }

    public class NotesMIMEEntity
    {
        private readonly List<NotesMIMEEntity> children = new List<NotesMIMEEntity>();
        private readonly NotesMIMEEntity parent;

        internal NotesMIMEEntity(XElement element, NotesMIMEEntity parent)
        {
            this.parent = parent;
            ContentType = (string)element.Attribute("type") ?? "text";
            ContentSubType = (string)element.Attribute("subtype") ?? "plain";
            Encoding = string.Equals((string)element.Attribute("encoding"), "base64", StringComparison.OrdinalIgnoreCase)
                ? NotesMimeEncoding.Base64 : NotesMimeEncoding.None;
            ContentAsText = string.Concat(element.Nodes().OfType<XText>().Select(t => t.Value)).Trim();
            foreach (XElement child in element.Elements("mime"))
            {
                children.Add(new NotesMIMEEntity(child, this));
            }
        }

        public string ContentType { get; private set; }
        public string ContentSubType { get; private set; }
        public NotesMimeEncoding Encoding { get; private set; }

        /// <summary>The part's content as stored, still encoded when Encoding says so.</summary>
        public string ContentAsText { get; private set; }

        public NotesMIMEEntity GetFirstChildEntity()
        {
            return children.Count > 0 ? children[0] : null;
        }

        public NotesMIMEEntity GetNextSibling()
        {
            if (parent == null)
            {
                return null;
            }
            int index = parent.children.IndexOf(this);
            return index + 1 < parent.children.Count ? parent.children[index + 1] : null;
        }

        public NotesMIMEEntity GetParentEntity()
        {
            return parent;
        }
    }

    public class NotesEmbeddedObject
    {
        private readonly string base64;

        internal NotesEmbeddedObject(string name, string base64)
        {
            Name = name;
            this.base64 = base64;
        }

        public string Name { get; private set; }

        public void ExtractFile(string path)
        {
            File.WriteAllBytes(path, Convert.FromBase64String(base64));
        }
    }
}
