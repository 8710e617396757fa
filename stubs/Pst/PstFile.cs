// Stand-in for a PST writer. No writer of Outlook data files can be had here, so this one writes
// the folders and messages handed to it into the .pst path as plain readable XML:
//   <pst><folder path="Inbox"><message><from/><to/><cc/><bcc/><subject/><date/><body/>
//   <attachment name="a.txt">base64 of the file</attachment></message></folder></pst>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Pst
{
    public class PstMessage
    {
        public string Sender;
        public string Recipient;
        public string Cc;
        public string Bcc;
        public string Subject;
        public string SentDate;
        public string Body;
        /// <summary>The files to attach, each by its name and the path it was extracted to.</summary>
        public List<KeyValuePair<string, string>> Attachments = new List<KeyValuePair<string, string>>();
    }

    public class PstFile
    {
        private readonly string path;
        private readonly List<KeyValuePair<string, PstMessage>> messages = new List<KeyValuePair<string, PstMessage>>();

        public PstFile(string path)
        {
            this.path = path;
        }

        public int MessageCount
        {
            get { return messages.Count; }
        }

        public void AddMessage(string folderPath, PstMessage message)
        {
            messages.Add(new KeyValuePair<string, PstMessage>(folderPath, message));
        }

        /// <summary>Writes every folder with its messages, in the order they were added.</summary>
        public void Save()
        {
            var root = new XElement("pst");
            foreach (var folder in messages.GroupBy(m => m.Key))
            {
                root.Add(new XElement("folder", new XAttribute("path", folder.Key),
                    folder.Select(m => Write(m.Value))));
            }
            new XDocument(root).Save(path);
        }

        private static XElement Write(PstMessage m)
        {
            return new XElement("message",
                new XElement("from", m.Sender ?? ""),
                new XElement("to", m.Recipient ?? ""),
                new XElement("cc", m.Cc ?? ""),
                new XElement("bcc", m.Bcc ?? ""),
                new XElement("subject", m.Subject ?? ""),
                new XElement("date", m.SentDate ?? ""),
                new XElement("body", m.Body ?? ""),
                m.Attachments.Select(a => new XElement("attachment", new XAttribute("name", a.Key),
                    Convert.ToBase64String(File.ReadAllBytes(a.Value)))));
        }
    }
}
