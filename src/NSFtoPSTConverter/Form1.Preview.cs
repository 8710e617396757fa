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
using System.Runtime.CompilerServices;
using System.Net;
using MailModel;

namespace NSFtoPSTConverter
    {
    public partial class Form1 : Form
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowSelectedMessage(object o, EventArgs e)
            {
            int DocID = 0;
            string dxl = "";
            string dxl1 = "";
            _tempFolder = System.IO.Path.GetTempPath();
            SizeLabel.Text = "";
            MailItem doc = null;
            string filename;
            string Content = "";
            string Content1 = "";
            string Content2 = "";
            ItemList.Items.Clear();
            if (MessageList.SelectedItems.Count > 0)
                {
                ListViewItem first = MessageList.SelectedItems[0];
                DocID = Convert.ToInt32(first.SubItems[0].Text);
                Content2 = first.SubItems[1].Text;
                if (DocID > 0)
                    {
                    for (int i = 0; i < _mailItems.GetCount(); i++)
                        {
                        doc = _mailItems.GetAt(i);
                        if (doc.Index == DocID)
                            {
                            if (doc.Tags != null)
                                {
                                SizeLabel.Text = doc.Tags;
                                Content1 = doc.Tags;
                                }
                            else
                                {
                                SizeLabel.Text = "";
                                Content1 = "";
                                }
                            if (Content2 == "Stickynotes")
                                {
                                filename = "";
                                filename = filename + "Date: " + doc.SentDate + System.Environment.NewLine;
                                filename = filename + "Title: " + doc.Title + System.Environment.NewLine;
                                filename = filename + "Category: " + doc.Category + System.Environment.NewLine;
                                if (Content1 != "")
                                    {
                                    filename = filename + "Attached Files: " + Content1 + System.Environment.NewLine;
                                    }
                                filename = filename + System.Environment.NewLine;
                                try
                                    {
                                    if (doc.AttachmentGroups.Count > 0)
                                        {
                                        List<List<AttachmentList>> attachLists = new List<List<AttachmentList>>();
                                        attachLists = doc.AttachmentGroups;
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
                                DateLabel.Text = doc.SentDate;
                                StatusLabel.Text = doc.Category;
                                FolderLabel.Text = doc.Cc;
                                LogBox.Text = filename;
                                dxl = doc.Source;
                                dxl1 = doc.Body;
                                MainTabs.SelectedTab = PreviewPage;
                                LogBox.Text += dxl1;
                                String file = _tempFolder + "\\Core.html";
                                StreamWriter S_Core = new StreamWriter(file);
                                if (dxl != null)
                                    {
                                    dxl = dxl.Replace("\r\n", "<br />");
                                    dxl = dxl.Replace("<html>", "");
                                    dxl = dxl.Replace("</html>", "");
                                    dxl = dxl.Replace("<HTML>", "");
                                    dxl = dxl.Replace("</HTML>", "");
                                    dxl = dxl.Replace("<body>", "");
                                    dxl = dxl.Replace("&nbsp;", " ");
                                    dxl = dxl.Replace("</body>", "");
                                    dxl = dxl.Replace("<BODY>", "");
                                    dxl = dxl.Replace("</BODY>", "");
                                    dxl = dxl.Replace("<HEAD>", "");
                                    dxl = dxl.Replace("</HEAD>", "");
                                    dxl = dxl.Replace("<head>", "");
                                    dxl = dxl.Replace("</head>", "");
                                    dxl = dxl.Replace("<font>", "");
                                    dxl = dxl.Replace("<FONT color=\"#000000\">" + System.Environment.NewLine, "");
                                    if (dxl1 == "")
                                        {
                                        dxl1 = strip_final_html(dxl);
                                        LogBox.Text += dxl1;
                                        }
                                    S_Core.Write(dxl);
                                    }
                                S_Core.Close();
                                if (dxl == "")
                                    {
                                    MainTabs.SelectedTab = LogPage;
                                    }
                                if (System.IO.File.Exists(file))
                                    {
                                    PreviewBrowser.Url = new System.Uri(file);
                                    }
                                }
                            else if (Content2 == "Mail")
                                {
                                filename = "";
                                filename = filename + "Date: " + doc.SentDate + System.Environment.NewLine;
                                filename = filename + "Category: " + doc.Category + System.Environment.NewLine;
                                filename = filename + "Shared: " + doc.Sensitivity + System.Environment.NewLine;
                                filename = filename + "File Link: " + doc.Url + System.Environment.NewLine;
                                filename = filename + "File Path: " + doc.FolderPath + System.Environment.NewLine;
                                if (Content1 != "")
                                    {
                                    filename = filename + "Attached Files: " + Content1 + System.Environment.NewLine;
                                    }
                                filename += System.Environment.NewLine;
                                Content += "<html><head><meta charset=\"utf-8\"></head><body>";
                                Content += "<h3>Mail Details</h3>";
                                Content = Content + "<p> Date: " + WebUtility.HtmlEncode(doc.SentDate) + "</p>";
                                Content = Content + "<p> Category: " + WebUtility.HtmlEncode(doc.Category) + "</p>";
                                Content = Content + "<p> Shared: " + WebUtility.HtmlEncode(doc.Sensitivity) + "</p>";
                                Content = Content + "<p> File Link: " + WebUtility.HtmlEncode(doc.Url) + "</p>";
                                Content = Content + "<p> File Path: " + WebUtility.HtmlEncode(doc.FolderPath) + "</p>";
                                if (Content1 != "")
                                    {
                                    Content = Content + "<p> Attached Files: " + WebUtility.HtmlEncode(Content1) + "</p>";
                                    }
                                try
                                    {
                                    if (doc.AttachmentGroups.Count > 0)
                                        {
                                        List<List<AttachmentList>> attachLists = new List<List<AttachmentList>>();
                                        attachLists = doc.AttachmentGroups;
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
                                DateLabel.Text = doc.SentDate;
                                StatusLabel.Text = doc.Category;
                                FolderLabel.Text = doc.Url;
                                LogBox.Text = filename;
                                dxl = doc.Source;
                                dxl1 = doc.Body;
                                MainTabs.SelectedTab = PreviewPage;
                                String file2 = _tempFolder + "\\Core.html";
                                StreamWriter S_Email = new StreamWriter(file2);
                                S_Email.Write(Content);
                                S_Email.Close();
                                if (System.IO.File.Exists(file2))
                                    {
                                    PreviewBrowser.Url = new System.Uri(file2);
                                    }
                                }
                            else if (Content2 == "Document")
                                {
                                filename = "";
                                filename = filename + "Date: " + doc.SentDate + System.Environment.NewLine;
                                filename = filename + "Category: " + doc.Category + System.Environment.NewLine;
                                filename = filename + "File Link: " + doc.Url + System.Environment.NewLine;
                                filename = filename + "Path: " + doc.FolderPath + System.Environment.NewLine;
                                if (Content1 != "")
                                    {
                                    filename = filename + "Attached Files: " + Content1 + System.Environment.NewLine;
                                    }
                                Content += "<html><head><meta charset=\"utf-8\"></head><body>";
                                Content += "<h3>Document Details</h3>";
                                Content = Content + "<p> Document Date: " + WebUtility.HtmlEncode(doc.SentDate) + "</p>";
                                Content = Content + "<p> Category: " + WebUtility.HtmlEncode(doc.Category) + "</p>";
                                Content = Content + "<p> File Link: " + WebUtility.HtmlEncode(doc.Url) + "</p>";
                                Content = Content + "<p> Path: " + WebUtility.HtmlEncode(doc.FolderPath) + "</p>";
                                if (Content1 != "")
                                    {
                                    Content = Content + "<p> Attached Files: " + WebUtility.HtmlEncode(Content1) + "</p>";
                                    }
                                try
                                    {
                                    if (doc.AttachmentGroups.Count > 0)
                                        {
                                        List<List<AttachmentList>> attachLists = new List<List<AttachmentList>>();
                                        attachLists = doc.AttachmentGroups;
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
                                filename += System.Environment.NewLine;
                                DateLabel.Text = doc.SentDate;
                                StatusLabel.Text = doc.Category;
                                FolderLabel.Text = doc.Url;
                                LogBox.Text = filename;
                                dxl = doc.Source;
                                dxl1 = doc.Body;
                                MainTabs.SelectedTab = LogPage;
                                String file3 = _tempFolder + "\\Core.html";
                                StreamWriter S_Document = new StreamWriter(file3);
                                S_Document.Write(Content);
                                S_Document.Close();
                                if (System.IO.File.Exists(file3))
                                    {
                                    PreviewBrowser.Url = new System.Uri(file3);
                                    }
                                }
                            else if (Content2 == "MainDocument")
                                {
                                filename = "";
                                if (doc.CreatedDate != "")
                                    {
                                    filename = filename + "Date: " + doc.CreatedDate + System.Environment.NewLine;
                                    }
                                if (doc.ModifiedDate != "")
                                    {
                                    filename = filename + "FTDDate: " + doc.ModifiedDate + System.Environment.NewLine;
                                    }
                                if (doc.Subject != "")
                                    {
                                    filename = filename + "Title: " + doc.Subject + System.Environment.NewLine;
                                    }
                                if (doc.Keywords != "")
                                    {
                                    filename = filename + "Category: " + doc.Keywords + System.Environment.NewLine;
                                    }
                                if (doc.Account != "")
                                    {
                                    filename = filename + "Shared: " + doc.Account + System.Environment.NewLine;
                                    }
                                if (doc.Location != "")
                                    {
                                    filename = filename + "NotesURL: " + doc.Location + System.Environment.NewLine;
                                    }
                                if (doc.Kind != "")
                                    {
                                    filename = filename + "NimTyp: " + doc.Kind + System.Environment.NewLine;
                                    }
                                if (doc.Target != "")
                                    {
                                    filename = filename + "NimSpot: " + doc.Target + System.Environment.NewLine;
                                    }
                                if (doc.Mode != "")
                                    {
                                    filename = filename + "NimDrt: " + doc.Mode + System.Environment.NewLine;
                                    }
                                if (doc.Label != "")
                                    {
                                    filename = filename + "NimCat: " + doc.Label + System.Environment.NewLine;
                                    }
                                if (doc.Extension != "")
                                    {
                                    filename = filename + "Property: " + doc.Extension + System.Environment.NewLine;
                                    }
                                if (doc.Domain != "")
                                    {
                                    filename = filename + "Deptment: " + doc.Domain + System.Environment.NewLine;
                                    }
                                if (doc.Root != "")
                                    {
                                    filename = filename + "Div: " + doc.Root + System.Environment.NewLine;
                                    }
                                if (doc.Key != "")
                                    {
                                    filename = filename + "keys: " + doc.Key + System.Environment.NewLine;
                                    }
                                if (doc.Secret != "")
                                    {
                                    filename = filename + "keyryp: " + doc.Secret + System.Environment.NewLine;
                                    }
                                if (doc.Note != "")
                                    {
                                    filename = filename + "scriptur: " + doc.Note + System.Environment.NewLine;
                                    }
                                if (doc.Uid != "")
                                    {
                                    filename = filename + "Uniqu: " + doc.Uid + System.Environment.NewLine;
                                    }
                                if (doc.UserName != "")
                                    {
                                    filename = filename + "NameP: " + doc.UserName + System.Environment.NewLine;
                                    }
                                if (doc.Parent != "")
                                    {
                                    filename = filename + "thatMy: " + doc.Parent + System.Environment.NewLine;
                                    }
                                if (doc.MimeType != "")
                                    {
                                    filename = filename + "Medo: " + doc.MimeType + System.Environment.NewLine;
                                    }
                                if (doc.Timezone != "")
                                    {
                                    filename = filename + "Seasontx: " + doc.Timezone + System.Environment.NewLine;
                                    }
                                if (doc.Format != "")
                                    {
                                    filename = filename + "Formr: " + doc.Format + System.Environment.NewLine;
                                    }
                                if (doc.ReplyTo != "")
                                    {
                                    filename = filename + "RefrOn: " + doc.ReplyTo + System.Environment.NewLine;
                                    }
                                if (doc.Protocol != "")
                                    {
                                    filename = filename + "NimFTD: " + doc.Protocol + System.Environment.NewLine;
                                    }
                                if (doc.Priority != "")
                                    {
                                    filename = filename + "Priordel: " + doc.Priority + System.Environment.NewLine;
                                    }
                                if (doc.Revision != "")
                                    {
                                    filename = filename + "NimTime: " + doc.Revision + System.Environment.NewLine;
                                    }
                                if (doc.Organizer != "")
                                    {
                                    filename = filename + "Compan: " + doc.Organizer + System.Environment.NewLine;
                                    }
                                if (doc.Server != "")
                                    {
                                    filename = filename + "NimDept: " + doc.Server + System.Environment.NewLine;
                                    }
                                if (doc.Owner != "")
                                    {
                                    filename = filename + "NimManager: " + doc.Owner + System.Environment.NewLine;
                                    }
                                if (doc.Importance != "")
                                    {
                                    filename = filename + "NimThreat: " + doc.Importance + System.Environment.NewLine;
                                    }
                                if (doc.Checksum != "")
                                    {
                                    filename = filename + "Redund: " + doc.Checksum + System.Environment.NewLine;
                                    }
                                if (doc.Encoding != "")
                                    {
                                    filename = filename + "NimEmFtr: " + doc.Encoding + System.Environment.NewLine;
                                    }
                                if (doc.ConversationTopic != "")
                                    {
                                    filename = filename + "RefrIn: " + doc.ConversationTopic + System.Environment.NewLine;
                                    }
                                if (doc.Author != "")
                                    {
                                    filename = filename + "Signor: " + doc.Author + System.Environment.NewLine;
                                    }
                                if (doc.Comments != "")
                                    {
                                    filename = filename + "Desctr: " + doc.Comments + System.Environment.NewLine;
                                    }
                                if (doc.Recipient != "")
                                    {
                                    filename = filename + "Represe: " + doc.Recipient + System.Environment.NewLine;
                                    }
                                if (doc.Notes != "")
                                    {
                                    filename = filename + "Reminde: " + doc.Notes + System.Environment.NewLine;
                                    }
                                if (doc.Reason != "")
                                    {
                                    filename = filename + "Reminder: " + doc.Reason + System.Environment.NewLine;
                                    }
                                if (doc.Flags != "")
                                    {
                                    filename = filename + "NimAlert: " + doc.Flags + System.Environment.NewLine;
                                    }
                                if (doc.Version != "")
                                    {
                                    filename = filename + "NimLife: " + doc.Version + System.Environment.NewLine;
                                    }
                                if (doc.Status != "")
                                    {
                                    filename = filename + "NimAlfrdk: " + doc.Status + System.Environment.NewLine;
                                    }
                                if (doc.Sender != "")
                                    {
                                    filename = filename + "Orgnis: " + doc.Sender + System.Environment.NewLine;
                                    }
                                if (doc.Size != "")
                                    {
                                    filename = filename + "Disk_on: " + doc.Size + System.Environment.NewLine;
                                    }
                                if (doc.Token != "")
                                    {
                                    filename = filename + "NimExp: " + doc.Token + System.Environment.NewLine;
                                    }
                                if (doc.Hash != "")
                                    {
                                    filename = filename + "NimHis: " + doc.Hash + System.Environment.NewLine;
                                    }
                                if (doc.MessageId != "")
                                    {
                                    filename = filename + "SendNumbr: " + doc.MessageId + System.Environment.NewLine;
                                    }
                                if (doc.Prefix != "")
                                    {
                                    filename = filename + "Extra1: " + doc.Prefix + System.Environment.NewLine;
                                    }
                                if (doc.Suffix != "")
                                    {
                                    filename = filename + "Extra2: " + doc.Suffix + System.Environment.NewLine;
                                    }
                                if (doc.Guid != "")
                                    {
                                    filename = filename + "Extra3: " + doc.Guid + System.Environment.NewLine;
                                    }
                                if (doc.Salt != "")
                                    {
                                    filename = filename + "Extra4: " + doc.Salt + System.Environment.NewLine;
                                    }
                                if (doc.Password != "")
                                    {
                                    filename = filename + "Extra5: " + doc.Password + System.Environment.NewLine;
                                    }
                                if (doc.Port != "")
                                    {
                                    filename = filename + "Extra6: " + doc.Port + System.Environment.NewLine;
                                    }
                                LogBox.Text = filename;
                                filename = "";
                                if (doc.CreatedDate != "")
                                    {
                                    filename = filename + "Date: " + doc.CreatedDate + System.Environment.NewLine;
                                    }
                                if (doc.ModifiedDate != "")
                                    {
                                    filename = filename + "FTDDate: " + doc.ModifiedDate + System.Environment.NewLine;
                                    }
                                if (doc.Subject != "")
                                    {
                                    filename = filename + "Title: " + doc.Subject + System.Environment.NewLine;
                                    }
                                if (doc.Keywords != "")
                                    {
                                    filename = filename + "Category: " + doc.Keywords + System.Environment.NewLine;
                                    }
                                if (doc.Account != "")
                                    {
                                    filename = filename + "Shared: " + doc.Account + System.Environment.NewLine;
                                    }
                                if (doc.Location != "")
                                    {
                                    filename = filename + "NotesURL: " + doc.Location + System.Environment.NewLine;
                                    }
                                if (doc.Kind != "")
                                    {
                                    filename = filename + "NimTyp: " + doc.Kind + System.Environment.NewLine;
                                    }
                                if (doc.Target != "")
                                    {
                                    filename = filename + "NimSpot: " + doc.Target + System.Environment.NewLine;
                                    }
                                if (doc.Mode != "")
                                    {
                                    filename = filename + "NimDrt: " + doc.Mode + System.Environment.NewLine;
                                    }
                                if (doc.Label != "")
                                    {
                                    filename = filename + "NimCat: " + doc.Label + System.Environment.NewLine;
                                    }
                                if (doc.Extension != "")
                                    {
                                    filename = filename + "Property: " + doc.Extension + System.Environment.NewLine;
                                    }
                                if (doc.Domain != "")
                                    {
                                    filename = filename + "Deptment: " + doc.Domain + System.Environment.NewLine;
                                    }
                                if (doc.Root != "")
                                    {
                                    filename = filename + "Div: " + doc.Root + System.Environment.NewLine;
                                    }
                                if (doc.Key != "")
                                    {
                                    filename = filename + "keys: " + doc.Key + System.Environment.NewLine;
                                    }
                                if (doc.Secret != "")
                                    {
                                    filename = filename + "keyryp: " + doc.Secret + System.Environment.NewLine;
                                    }
                                if (doc.Note != "")
                                    {
                                    filename = filename + "scriptur: " + doc.Note + System.Environment.NewLine;
                                    }
                                if (doc.Uid != "")
                                    {
                                    filename = filename + "Uniqu: " + doc.Uid + System.Environment.NewLine;
                                    }
                                if (doc.UserName != "")
                                    {
                                    filename = filename + "NameP: " + doc.UserName + System.Environment.NewLine;
                                    }
                                if (doc.Parent != "")
                                    {
                                    filename = filename + "thatMy: " + doc.Parent + System.Environment.NewLine;
                                    }
                                if (doc.MimeType != "")
                                    {
                                    filename = filename + "Medo: " + doc.MimeType + System.Environment.NewLine;
                                    }
                                if (doc.Timezone != "")
                                    {
                                    filename = filename + "Seasontx: " + doc.Timezone + System.Environment.NewLine;
                                    }
                                if (doc.Format != "")
                                    {
                                    filename = filename + "Formr: " + doc.Format + System.Environment.NewLine;
                                    }
                                if (doc.ReplyTo != "")
                                    {
                                    filename = filename + "RefrOn: " + doc.ReplyTo + System.Environment.NewLine;
                                    }
                                if (doc.Protocol != "")
                                    {
                                    filename = filename + "NimFTD: " + doc.Protocol + System.Environment.NewLine;
                                    }
                                if (doc.Priority != "")
                                    {
                                    filename = filename + "Priordel: " + doc.Priority + System.Environment.NewLine;
                                    }
                                if (doc.Revision != "")
                                    {
                                    filename = filename + "NimTime: " + doc.Revision + System.Environment.NewLine;
                                    }
                                if (doc.Organizer != "")
                                    {
                                    filename = filename + "Compan: " + doc.Organizer + System.Environment.NewLine;
                                    }
                                if (doc.Server != "")
                                    {
                                    filename = filename + "NimDept: " + doc.Server + System.Environment.NewLine;
                                    }
                                if (doc.Owner != "")
                                    {
                                    filename = filename + "NimManager: " + doc.Owner + System.Environment.NewLine;
                                    }
                                if (doc.Importance != "")
                                    {
                                    filename = filename + "NimThreat: " + doc.Importance + System.Environment.NewLine;
                                    }
                                if (doc.Checksum != "")
                                    {
                                    filename = filename + "Redund: " + doc.Checksum + System.Environment.NewLine;
                                    }
                                if (doc.Encoding != "")
                                    {
                                    filename = filename + "NimEmFtr: " + doc.Encoding + System.Environment.NewLine;
                                    }
                                if (doc.ConversationTopic != "")
                                    {
                                    filename = filename + "RefrIn: " + doc.ConversationTopic + System.Environment.NewLine;
                                    }
                                if (doc.Author != "")
                                    {
                                    filename = filename + "Signor: " + doc.Author + System.Environment.NewLine;
                                    }
                                if (doc.Comments != "")
                                    {
                                    filename = filename + "Desctr: " + doc.Comments + System.Environment.NewLine;
                                    }
                                if (doc.Recipient != "")
                                    {
                                    filename = filename + "Represe: " + doc.Recipient + System.Environment.NewLine;
                                    }
                                if (doc.Notes != "")
                                    {
                                    filename = filename + "Reminde: " + doc.Notes + System.Environment.NewLine;
                                    }
                                if (doc.Reason != "")
                                    {
                                    filename = filename + "Reminder: " + doc.Reason + System.Environment.NewLine;
                                    }
                                if (doc.Flags != "")
                                    {
                                    filename = filename + "NimAlert: " + doc.Flags + System.Environment.NewLine;
                                    }
                                if (doc.Version != "")
                                    {
                                    filename = filename + "NimLife: " + doc.Version + System.Environment.NewLine;
                                    }
                                if (doc.Status != "")
                                    {
                                    filename = filename + "NimAlfrdk: " + doc.Status + System.Environment.NewLine;
                                    }
                                if (doc.Sender != "")
                                    {
                                    filename = filename + "Orgnis: " + doc.Sender + System.Environment.NewLine;
                                    }
                                if (doc.Size != "")
                                    {
                                    filename = filename + "Disk_on: " + doc.Size + System.Environment.NewLine;
                                    }
                                if (doc.Token != "")
                                    {
                                    filename = filename + "NimExp: " + doc.Token + System.Environment.NewLine;
                                    }
                                if (doc.Hash != "")
                                    {
                                    filename = filename + "NimHis: " + doc.Hash + System.Environment.NewLine;
                                    }
                                if (doc.MessageId != "")
                                    {
                                    filename = filename + "SendNumbr: " + doc.MessageId + System.Environment.NewLine;
                                    }
                                if (doc.Prefix != "")
                                    {
                                    filename = filename + "Extra1: " + doc.Prefix + System.Environment.NewLine;
                                    }
                                if (doc.Suffix != "")
                                    {
                                    filename = filename + "Extra2: " + doc.Suffix + System.Environment.NewLine;
                                    }
                                if (doc.Guid != "")
                                    {
                                    filename = filename + "Extra3: " + doc.Guid + System.Environment.NewLine;
                                    }
                                if (doc.Salt != "")
                                    {
                                    filename = filename + "Extra4: " + doc.Salt + System.Environment.NewLine;
                                    }
                                if (doc.Password != "")
                                    {
                                    filename = filename + "Extra5: " + doc.Password + System.Environment.NewLine;
                                    }
                                if (doc.Port != "")
                                    {
                                    filename = filename + "Extra6: " + doc.Port + System.Environment.NewLine;
                                    }
                                Content = "<html><head><meta charset=\"utf-8\"></head><body>";
                                Content += "<h3>Main Details</h3>";
                                if (doc.CreatedDate != "")
                                    {
                                    Content = Content + "<p> Date: " + WebUtility.HtmlEncode(doc.CreatedDate) + "</p>";
                                    }
                                if (doc.ModifiedDate != "")
                                    {
                                    Content = Content + "<p> FTDDate: " + WebUtility.HtmlEncode(doc.ModifiedDate) + "</p>";
                                    }
                                if (doc.Subject != "")
                                    {
                                    Content = Content + "<p> Title: " + WebUtility.HtmlEncode(doc.Subject) + "</p>";
                                    }
                                if (doc.Keywords != "")
                                    {
                                    Content = Content + "<p>Category: " + WebUtility.HtmlEncode(doc.Keywords) + "</p>";
                                    }
                                if (doc.Account != "")
                                    {
                                    Content = Content + "<p> Shared: " + WebUtility.HtmlEncode(doc.Account) + "</p>";
                                    }
                                if (doc.Location != "")
                                    {
                                    Content = Content + "<p> NotesURL: " + WebUtility.HtmlEncode(doc.Location) + "</p>";
                                    }
                                if (doc.Kind != "")
                                    {
                                    Content = Content + "<p> NimTyp: " + WebUtility.HtmlEncode(doc.Kind) + "</p>";
                                    }
                                if (doc.Target != "")
                                    {
                                    Content = Content + "<p> NimSpot: " + WebUtility.HtmlEncode(doc.Target) + "</p>";
                                    }
                                if (doc.Mode != "")
                                    {
                                    Content = Content + "<p> NimDrt: " + WebUtility.HtmlEncode(doc.Mode) + "</p>";
                                    }
                                if (doc.Label != "")
                                    {
                                    Content = Content + "<p> NimCat: " + WebUtility.HtmlEncode(doc.Label) + "</p>";
                                    }
                                if (doc.Extension != "")
                                    {
                                    Content = Content + "<p> Property: " + WebUtility.HtmlEncode(doc.Extension) + "</p>";
                                    }
                                if (doc.Domain != "")
                                    {
                                    Content = Content + "<p> Deptment: " + WebUtility.HtmlEncode(doc.Domain) + "</p>";
                                    }
                                if (doc.Root != "")
                                    {
                                    Content = Content + "<p> Div: " + WebUtility.HtmlEncode(doc.Root) + "</p>";
                                    }
                                if (doc.Key != "")
                                    {
                                    Content = Content + "<p> keys: " + WebUtility.HtmlEncode(doc.Key) + "</p>";
                                    }
                                if (doc.Secret != "")
                                    {
                                    Content = Content + "<p> keyryp: " + WebUtility.HtmlEncode(doc.Secret) + "</p>";
                                    }
                                if (doc.Note != "")
                                    {
                                    Content = Content + "<p> scriptur: " + WebUtility.HtmlEncode(doc.Note) + "</p>";
                                    }
                                if (doc.Uid != "")
                                    {
                                    Content = Content + "<p> Uniqu: " + WebUtility.HtmlEncode(doc.Uid) + "</p>";
                                    }
                                if (doc.UserName != "")
                                    {
                                    Content = Content + "<p> NameP: " + WebUtility.HtmlEncode(doc.UserName) + "</p>";
                                    }
                                if (doc.Parent != "")
                                    {
                                    Content = Content + "<p> thatMy: " + WebUtility.HtmlEncode(doc.Parent) + "</p>";
                                    }
                                if (doc.MimeType != "")
                                    {
                                    Content = Content + "<p> Medo: " + WebUtility.HtmlEncode(doc.MimeType) + "</p>";
                                    }
                                if (doc.Timezone != "")
                                    {
                                    Content = Content + "<p> Seasontx: " + WebUtility.HtmlEncode(doc.Timezone) + "</p>";
                                    }
                                if (doc.Format != "")
                                    {
                                    Content = Content + "<p> Formr: " + WebUtility.HtmlEncode(doc.Format) + "</p>";
                                    }
                                if (doc.ReplyTo != "")
                                    {
                                    Content = Content + "<p> RefrOn: " + WebUtility.HtmlEncode(doc.ReplyTo) + "</p>";
                                    }
                                if (doc.Protocol != "")
                                    {
                                    Content = Content + "<p> NimFTD: " + WebUtility.HtmlEncode(doc.Protocol) + "</p>";
                                    }
                                if (doc.Priority != "")
                                    {
                                    Content = Content + "<p> Priordel: " + WebUtility.HtmlEncode(doc.Priority) + "</p>";
                                    }
                                if (doc.Revision != "")
                                    {
                                    Content = Content + "<p> NimTime: " + WebUtility.HtmlEncode(doc.Revision) + "</p>";
                                    }
                                if (doc.Organizer != "")
                                    {
                                    Content = Content + "<p> Compan: " + WebUtility.HtmlEncode(doc.Organizer) + "</p>";
                                    }
                                if (doc.Server != "")
                                    {
                                    Content = Content + "<p> NimDept: " + WebUtility.HtmlEncode(doc.Server) + "</p>";
                                    }
                                if (doc.Owner != "")
                                    {
                                    Content = Content + "<p> NimManager: " + WebUtility.HtmlEncode(doc.Owner) + "</p>";
                                    }
                                if (doc.Importance != "")
                                    {
                                    Content = Content + "<p> NimThreat: " + WebUtility.HtmlEncode(doc.Importance) + "</p>";
                                    }
                                if (doc.Checksum != "")
                                    {
                                    Content = Content + "<p> Redund: " + WebUtility.HtmlEncode(doc.Checksum) + "</p>";
                                    }
                                if (doc.Encoding != "")
                                    {
                                    Content = Content + "<p> NimEmFtr: " + WebUtility.HtmlEncode(doc.Encoding) + "</p>";
                                    }
                                if (doc.ConversationTopic != "")
                                    {
                                    Content = Content + "<p> RefrIn: " + WebUtility.HtmlEncode(doc.ConversationTopic) + "</p>";
                                    }
                                if (doc.Author != "")
                                    {
                                    Content = Content + "<p> Signor: " + WebUtility.HtmlEncode(doc.Author) + "</p>";
                                    }
                                if (doc.Comments != "")
                                    {
                                    Content = Content + "<p> Desctr: " + WebUtility.HtmlEncode(doc.Comments) + "</p>";
                                    }
                                if (doc.Recipient != "")
                                    {
                                    Content = Content + "<p> Represe: " + WebUtility.HtmlEncode(doc.Recipient) + "</p>";
                                    }
                                if (doc.Notes != "")
                                    {
                                    Content = Content + "<p> Reminde: " + WebUtility.HtmlEncode(doc.Notes) + "</p>";
                                    }
                                if (doc.Reason != "")
                                    {
                                    Content = Content + "<p> Reminder: " + WebUtility.HtmlEncode(doc.Reason) + "</p>";
                                    }
                                if (doc.Flags != "")
                                    {
                                    Content = Content + "<p> NimAlert: " + WebUtility.HtmlEncode(doc.Flags) + "</p>";
                                    }
                                if (doc.Version != "")
                                    {
                                    Content = Content + "<p> NimLife: " + WebUtility.HtmlEncode(doc.Version) + "</p>";
                                    }
                                if (doc.Status != "")
                                    {
                                    Content = Content + "<p> NimAlfrdk: " + WebUtility.HtmlEncode(doc.Status) + "</p>";
                                    }
                                if (doc.Sender != "")
                                    {
                                    Content = Content + "<p> Orgnis: " + WebUtility.HtmlEncode(doc.Sender) + "</p>";
                                    }
                                if (doc.Size != "")
                                    {
                                    Content = Content + "<p> Disk_on: " + WebUtility.HtmlEncode(doc.Size) + "</p>";
                                    }
                                if (doc.Token != "")
                                    {
                                    Content = Content + "<p> NimExp: " + WebUtility.HtmlEncode(doc.Token) + "</p>";
                                    }
                                if (doc.Hash != "")
                                    {
                                    Content = Content + "<p> NimHis: " + WebUtility.HtmlEncode(doc.Hash) + "</p>";
                                    }
                                if (doc.MessageId != "")
                                    {
                                    Content = Content + "<p> SendNumbr: " + WebUtility.HtmlEncode(doc.MessageId) + "</p>";
                                    }
                                if (doc.Prefix != "")
                                    {
                                    Content = Content + "<p> Extra1: " + WebUtility.HtmlEncode(doc.Prefix) + "</p>";
                                    }
                                if (doc.Suffix != "")
                                    {
                                    Content = Content + "<p> Extra2: " + WebUtility.HtmlEncode(doc.Suffix) + "</p>";
                                    }
                                if (doc.Guid != "")
                                    {
                                    Content = Content + "<p> Extra3: " + WebUtility.HtmlEncode(doc.Guid) + "</p>";
                                    }
                                if (doc.Salt != "")
                                    {
                                    Content = Content + "<p> Extra4: " + WebUtility.HtmlEncode(doc.Salt) + "</p>";
                                    }
                                if (doc.Password != "")
                                    {
                                    Content = Content + "<p> Extra5: " + WebUtility.HtmlEncode(doc.Password) + "</p>";
                                    }
                                if (doc.Port != "")
                                    {
                                    Content = Content + "<p> Extra6: " + WebUtility.HtmlEncode(doc.Port) + "</p>";
                                    }
                                LogBox.Text = filename;
                                String file4 = _tempFolder + "\\Core.html";
                                StreamWriter S_Advise = new StreamWriter(file4);
                                S_Advise.Write(Content);
                                S_Advise.Close();
                                if (System.IO.File.Exists(file4))
                                    {
                                    PreviewBrowser.Url = new System.Uri(file4);
                                    }
                                MainTabs.SelectedTab = PreviewPage;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
