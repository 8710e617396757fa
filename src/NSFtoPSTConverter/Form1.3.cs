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

namespace NSFtoPSTConverter
    {
    public partial class Form1 : Form
        {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form1_Load(object o, EventArgs e)
            {
            int DocID = 0;
            string dxl = "";
            string dxl1 = "";
            fPath = System.IO.Path.GetTempPath();
            LblAttch.Text = "";
            DocumentStructure doc = null;
            string filename;
            string Content = "";
            string Content1 = "";
            string Content2 = "";
            lstAttch.Items.Clear();
            if (resultsListView.SelectedItems.Count > 0)
                {
                ListViewItem first = resultsListView.SelectedItems[0];
                DocID = Convert.ToInt32(first.SubItems[0].Text);
                Content2 = first.SubItems[1].Text;
                if (DocID > 0)
                    {
                    for (int i = 0; i < Docs.Count(); i++)
                        {
                        doc = Docs.GetDocument(i);
                        if (doc.DocID == DocID)
                            {
                            if (doc.AttachList != null)
                                {
                                LblAttch.Text = doc.AttachList;
                                Content1 = doc.AttachList;
                                }
                            else
                                {
                                LblAttch.Text = "";
                                Content1 = "";
                                }
                            if (Content2 == "Stickynotes")
                                {
                                filename = "";
                                filename = filename + "Date: " + doc.NotesDate + System.Environment.NewLine;
                                filename = filename + "Title: " + doc.Title + System.Environment.NewLine;
                                filename = filename + "Category: " + doc.Category + System.Environment.NewLine;
                                if (Content1 != "")
                                    {
                                    filename = filename + "Attached Files: " + Content1 + System.Environment.NewLine;
                                    }
                                filename = filename + System.Environment.NewLine;
                                try
                                    {
                                    if (doc.RAODocumentAttachedList.Count > 0)
                                        {
                                        List<List<AttachmentList>> attachLists = new List<List<AttachmentList>>();
                                        attachLists = doc.RAODocumentAttachedList;
                                        foreach (List<AttachmentList> list in attachLists)
                                            {
                                            foreach (AttachmentList item in list)
                                                {
                                                lstAttch.Items.Add(item.fileName, ImageList.AddFileIcon(item.filepath));
                                                }
                                            }
                                        }
                                    }
                                catch (Exception ex)
                                    {
                                    }
                                lblFrFld.Text = doc.NotesDate;
                                lblTtxt.Text = doc.Category;
                                lblCc.Text = doc.CopyTo;
                                textBody.Text = filename;
                                dxl = doc.Core;
                                dxl1 = doc.original;
                                tabViewer.SelectedTab = tabCore;
                                dxl = dxl.Replace("\r\n", "<br />");
                                textBody.Text += dxl1;
                                String file = fPath + "\\Core.html";
                                StreamWriter S_Core = new StreamWriter(file);
                                if (dxl != null)
                                    {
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
                                        textBody.Text += dxl1;
                                        }
                                    S_Core.Write(dxl);
                                    }
                                S_Core.Close();
                                if (dxl == "")
                                    {
                                    tabViewer.SelectedTab = tabBrowser;
                                    }
                                if (System.IO.File.Exists(file))
                                    {
                                    browser.Url = new System.Uri(file);
                                    }
                                }
                            else if (Content2 == "Mail")
                                {
                                filename = "";
                                filename = filename + "Date: " + doc.NotesDate + System.Environment.NewLine;
                                filename = filename + "Category: " + doc.Category + System.Environment.NewLine;
                                filename = filename + "Shared: " + doc.Shared + System.Environment.NewLine;
                                filename = filename + "File Link: " + doc.FileLink + System.Environment.NewLine;
                                filename = filename + "File Path: " + doc.FilePath + System.Environment.NewLine;
                                if (Content1 != "")
                                    {
                                    filename = filename + "Attached Files: " + Content1 + System.Environment.NewLine;
                                    }
                                filename += System.Environment.NewLine;
                                Content += "<html><head><meta charset=\"utf-8\"></head><body>";
                                Content += "<h3>Mail Details</h3>";
                                Content = Content + "<p> Date: " + WebUtility.HtmlEncode(doc.NotesDate) + "</p>";
                                Content = Content + "<p> Category: " + WebUtility.HtmlEncode(doc.Category) + "</p>";
                                Content = Content + "<p> Shared: " + WebUtility.HtmlEncode(doc.Shared) + "</p>";
                                Content = Content + "<p> File Link: " + WebUtility.HtmlEncode(doc.FileLink) + "</p>";
                                Content = Content + "<p> File Path: " + WebUtility.HtmlEncode(doc.FilePath) + "</p>";
                                if (Content1 != "")
                                    {
                                    Content = Content + "Attached Files: " + WebUtility.HtmlEncode(Content1) + "</p>";
                                    }
                                Content += "</p>";
                                try
                                    {
                                    if (doc.RAODocumentAttachedList.Count > 0)
                                        {
                                        List<List<AttachmentList>> attachLists = new List<List<AttachmentList>>();
                                        attachLists = doc.RAODocumentAttachedList;
                                        foreach (List<AttachmentList> list in attachLists)
                                            {
                                            foreach (AttachmentList item in list)
                                                {
                                                lstAttch.Items.Add(item.fileName, ImageList.AddFileIcon(item.filepath));
                                                }
                                            }
                                        }
                                    }
                                catch (Exception ex)
                                    {
                                    }
                                lblFrFld.Text = doc.NotesDate;
                                lblTtxt.Text = doc.Category;
                                lblCc.Text = doc.FileLink;
                                textBody.Text = filename;
                                dxl = doc.Core;
                                dxl1 = doc.original;
                                tabViewer.SelectedTab = tabCore;
                                String file2 = fPath + "\\Core.html";
                                StreamWriter S_Email = new StreamWriter(file2);
                                S_Email.Write(Content);
                                S_Email.Close();
                                if (System.IO.File.Exists(file2))
                                    {
                                    browser.Url = new System.Uri(file2);
                                    }
                                }
                            else if (Content2 == "Document")
                                {
                                filename = "";
                                filename = filename + "Date: " + doc.NotesDate + System.Environment.NewLine;
                                filename = filename + "Category: " + doc.Category + System.Environment.NewLine;
                                filename = filename + "File Link: " + doc.FileLink + System.Environment.NewLine;
                                filename = filename + "Path: " + doc.FilePath + System.Environment.NewLine;
                                if (Content1 != "")
                                    {
                                    filename = filename + "Attached Files: " + Content1 + System.Environment.NewLine;
                                    }
                                Content += "<html><head><meta charset=\"utf-8\"></head><body>";
                                Content += "<h3>Document Details</h3>";
                                Content = Content + "<p> Document Date: " + WebUtility.HtmlEncode(doc.NotesDate) + "</p>";
                                Content = Content + "<p> Category: " + WebUtility.HtmlEncode(doc.Category) + "</p>";
                                Content = Content + "<p> File Link: " + WebUtility.HtmlEncode(doc.FileLink) + "</p>";
                                Content = Content + "<p> Path: " + WebUtility.HtmlEncode(doc.FilePath) + "</p>";
                                if (Content1 != "")
                                    {
                                    Content = Content + "<p> Attached Files: " + WebUtility.HtmlEncode(Content1) + "</p>";
                                    }
                                try
                                    {
                                    if (doc.RAODocumentAttachedList.Count > 0)
                                        {
                                        List<List<AttachmentList>> attachLists = new List<List<AttachmentList>>();
                                        attachLists = doc.RAODocumentAttachedList;
                                        foreach (List<AttachmentList> list in attachLists)
                                            {
                                            foreach (AttachmentList item in list)
                                                {
                                                lstAttch.Items.Add(item.fileName, ImageList.AddFileIcon(item.filepath));
                                                }
                                            }
                                        }
                                    }
                                catch (Exception ex)
                                    {
                                    }
                                filename += System.Environment.NewLine;
                                lblFrFld.Text = doc.NotesDate;
                                lblTtxt.Text = doc.Category;
                                lblCc.Text = doc.FileLink;
                                textBody.Text = filename;
                                dxl = doc.Core;
                                dxl1 = doc.original;
                                tabViewer.SelectedTab = tabBrowser;
                                String file3 = fPath + "\\Core.html";
                                StreamWriter S_Document = new StreamWriter(file3);
                                S_Document.Write(Content);
                                S_Document.Close();
                                if (System.IO.File.Exists(file3))
                                    {
                                    browser.Url = new System.Uri(file3);
                                    }
                                }
                            else if (Content2 == "MainDocument")
                                {
                                filename = "";
                                if (doc.MainDate != "")
                                    {
                                    filename = filename + "Date: " + doc.MainDate + System.Environment.NewLine;
                                    }
                                if (doc.FTDDate != "")
                                    {
                                    filename = filename + "FTDDate: " + doc.FTDDate + System.Environment.NewLine;
                                    }
                                if (doc.MainTitle != "")
                                    {
                                    filename = filename + "Title: " + doc.MainTitle + System.Environment.NewLine;
                                    }
                                if (doc.MainCategory != "")
                                    {
                                    filename = filename + "Category: " + doc.MainCategory + System.Environment.NewLine;
                                    }
                                if (doc.MainShared != "")
                                    {
                                    filename = filename + "Shared: " + doc.MainShared + System.Environment.NewLine;
                                    }
                                if (doc.NotesURL != "")
                                    {
                                    filename = filename + "NotesURL: " + doc.NotesURL + System.Environment.NewLine;
                                    }
                                if (doc.NimTyp != "")
                                    {
                                    filename = filename + "NimTyp: " + doc.NimTyp + System.Environment.NewLine;
                                    }
                                if (doc.NimSpot != "")
                                    {
                                    filename = filename + "NimSpot: " + doc.NimSpot + System.Environment.NewLine;
                                    }
                                if (doc.NimDrt != "")
                                    {
                                    filename = filename + "NimDrt: " + doc.NimDrt + System.Environment.NewLine;
                                    }
                                if (doc.NimCat != "")
                                    {
                                    filename = filename + "NimCat: " + doc.NimCat + System.Environment.NewLine;
                                    }
                                if (doc.Property != "")
                                    {
                                    filename = filename + "Property: " + doc.Property + System.Environment.NewLine;
                                    }
                                if (doc.Deptment != "")
                                    {
                                    filename = filename + "Deptment: " + doc.Deptment + System.Environment.NewLine;
                                    }
                                if (doc.Div != "")
                                    {
                                    filename = filename + "Div: " + doc.Div + System.Environment.NewLine;
                                    }
                                if (doc.keys != "")
                                    {
                                    filename = filename + "keys: " + doc.keys + System.Environment.NewLine;
                                    }
                                if (doc.keyryp != "")
                                    {
                                    filename = filename + "keyryp: " + doc.keyryp + System.Environment.NewLine;
                                    }
                                if (doc.scriptur != "")
                                    {
                                    filename = filename + "scriptur: " + doc.scriptur + System.Environment.NewLine;
                                    }
                                if (doc.Uniqu != "")
                                    {
                                    filename = filename + "Uniqu: " + doc.Uniqu + System.Environment.NewLine;
                                    }
                                if (doc.NameP != "")
                                    {
                                    filename = filename + "NameP: " + doc.NameP + System.Environment.NewLine;
                                    }
                                if (doc.thatMy != "")
                                    {
                                    filename = filename + "thatMy: " + doc.thatMy + System.Environment.NewLine;
                                    }
                                if (doc.Medo != "")
                                    {
                                    filename = filename + "Medo: " + doc.Medo + System.Environment.NewLine;
                                    }
                                if (doc.Seasontx != "")
                                    {
                                    filename = filename + "Medo: " + doc.Seasontx + System.Environment.NewLine;
                                    }
                                if (doc.Formr != "")
                                    {
                                    filename = filename + "Formr: " + doc.Formr + System.Environment.NewLine;
                                    }
                                if (doc.RefrOn != "")
                                    {
                                    filename = filename + "RefrOn: " + doc.RefrOn + System.Environment.NewLine;
                                    }
                                if (doc.NimFTD != "")
                                    {
                                    filename = filename + "NimFTD: " + doc.NimFTD + System.Environment.NewLine;
                                    }
                                if (doc.Priordel != "")
                                    {
                                    filename = filename + "Priordel: " + doc.Priordel + System.Environment.NewLine;
                                    }
                                if (doc.NimTime != "")
                                    {
                                    filename = filename + "NimTime: " + doc.NimTime + System.Environment.NewLine;
                                    }
                                if (doc.Compan != "")
                                    {
                                    filename = filename + "Compan: " + doc.Compan + System.Environment.NewLine;
                                    }
                                if (doc.NimDept != "")
                                    {
                                    filename = filename + "NimDept: " + doc.NimDept + System.Environment.NewLine;
                                    }
                                if (doc.NimManager != "")
                                    {
                                    filename = filename + "NimManager: " + doc.NimManager + System.Environment.NewLine;
                                    }
                                if (doc.NimThreat != "")
                                    {
                                    filename = filename + "NimThreat: " + doc.NimThreat + System.Environment.NewLine;
                                    }
                                if (doc.Redund != "")
                                    {
                                    filename = filename + "Redund: " + doc.Redund + System.Environment.NewLine;
                                    }
                                if (doc.NimEmFtr != "")
                                    {
                                    filename = filename + "NimEmFtr: " + doc.NimEmFtr + System.Environment.NewLine;
                                    }
                                if (doc.RefrIn != "")
                                    {
                                    filename = filename + "RefrIn: " + doc.RefrIn + System.Environment.NewLine;
                                    }
                                if (doc.Signor != "")
                                    {
                                    filename = filename + "Signor: " + doc.Signor + System.Environment.NewLine;
                                    }
                                if (doc.Desctr != "")
                                    {
                                    filename = filename + "Desctr: " + doc.Desctr + System.Environment.NewLine;
                                    }
                                if (doc.Represe != "")
                                    {
                                    filename = filename + "Represe: " + doc.Represe + System.Environment.NewLine;
                                    }
                                if (doc.Reminde != "")
                                    {
                                    filename = filename + "Reminde: " + doc.Reminde + System.Environment.NewLine;
                                    }
                                if (doc.Reminder != "")
                                    {
                                    filename = filename + "Reminder: " + doc.Reminder + System.Environment.NewLine;
                                    }
                                if (doc.NimAlert != "")
                                    {
                                    filename = filename + "NimAlert: " + doc.NimAlert + System.Environment.NewLine;
                                    }
                                if (doc.NimLife != "")
                                    {
                                    filename = filename + "NimLife: " + doc.NimLife + System.Environment.NewLine;
                                    }
                                if (doc.NimAlfrdk != "")
                                    {
                                    filename = filename + "NimAlfrdk: " + doc.NimAlfrdk + System.Environment.NewLine;
                                    }
                                if (doc.Orgnis != "")
                                    {
                                    filename = filename + "Orgnis: " + doc.Orgnis + System.Environment.NewLine;
                                    }
                                if (doc.Disk_on != "")
                                    {
                                    filename = filename + "Disk_on: " + doc.Disk_on + System.Environment.NewLine;
                                    }
                                if (doc.NimExp != "")
                                    {
                                    filename = filename + "NimExp: " + doc.NimExp + System.Environment.NewLine;
                                    }
                                if (doc.NimHis != "")
                                    {
                                    filename = filename + "NimHis: " + doc.NimHis + System.Environment.NewLine;
                                    }
                                if (doc.SendNumbr != "")
                                    {
                                    filename = filename + "SendNumbr: " + doc.SendNumbr + System.Environment.NewLine;
                                    }
                                if (doc.Extra1 != "")
                                    {
                                    filename = filename + "Extra1: " + doc.Extra1 + System.Environment.NewLine;
                                    }
                                if (doc.Extra2 != "")
                                    {
                                    filename = filename + "Extra2: " + doc.Extra2 + System.Environment.NewLine;
                                    }
                                if (doc.Extra3 != "")
                                    {
                                    filename = filename + "Extra3: " + doc.Extra3 + System.Environment.NewLine;
                                    }
                                if (doc.Extra4 != "")
                                    {
                                    filename = filename + "Extra4: " + doc.Extra4 + System.Environment.NewLine;
                                    }
                                if (doc.Extra5 != "")
                                    {
                                    filename = filename + "Extra5: " + doc.Extra5 + System.Environment.NewLine;
                                    }
                                if (doc.Extra6 != "")
                                    {
                                    filename = filename + "Extra6: " + doc.Extra6 + System.Environment.NewLine;
                                    }
                                textBody.Text = filename;
                                filename = "";
                                if (doc.MainDate != "")
                                    {
                                    filename = filename + "Date: " + doc.MainDate + System.Environment.NewLine;
                                    }
                                if (doc.FTDDate != "")
                                    {
                                    filename = filename + "FTDDate: " + doc.FTDDate + System.Environment.NewLine;
                                    }
                                if (doc.MainTitle != "")
                                    {
                                    filename = filename + "Title: " + doc.MainTitle + System.Environment.NewLine;
                                    }
                                if (doc.MainCategory != "")
                                    {
                                    filename = filename + "Category: " + doc.MainCategory + System.Environment.NewLine;
                                    }
                                if (doc.MainShared != "")
                                    {
                                    filename = filename + "Shared: " + doc.MainShared + System.Environment.NewLine;
                                    }
                                if (doc.NotesURL != "")
                                    {
                                    filename = filename + "NotesURL: " + doc.NotesURL + System.Environment.NewLine;
                                    }
                                if (doc.NimTyp != "")
                                    {
                                    filename = filename + "NimTyp: " + doc.NimTyp + System.Environment.NewLine;
                                    }
                                if (doc.NimSpot != "")
                                    {
                                    filename = filename + "NimSpot: " + doc.NimSpot + System.Environment.NewLine;
                                    }
                                if (doc.NimDrt != "")
                                    {
                                    filename = filename + "NimDrt: " + doc.NimDrt + System.Environment.NewLine;
                                    }
                                if (doc.NimCat != "")
                                    {
                                    filename = filename + "NimCat: " + doc.NimCat + System.Environment.NewLine;
                                    }
                                if (doc.Property != "")
                                    {
                                    filename = filename + "Property: " + doc.Property + System.Environment.NewLine;
                                    }
                                if (doc.Deptment != "")
                                    {
                                    filename = filename + "Deptment: " + doc.Deptment + System.Environment.NewLine;
                                    }
                                if (doc.Div != "")
                                    {
                                    filename = filename + "Div: " + doc.Div + System.Environment.NewLine;
                                    }
                                if (doc.keys != "")
                                    {
                                    filename = filename + "keys: " + doc.keys + System.Environment.NewLine;
                                    }
                                if (doc.keyryp != "")
                                    {
                                    filename = filename + "keyryp: " + doc.keyryp + System.Environment.NewLine;
                                    }
                                if (doc.scriptur != "")
                                    {
                                    filename = filename + "scriptur: " + doc.scriptur + System.Environment.NewLine;
                                    }
                                if (doc.Uniqu != "")
                                    {
                                    filename = filename + "Uniqu: " + doc.Uniqu + System.Environment.NewLine;
                                    }
                                if (doc.NameP != "")
                                    {
                                    filename = filename + "NameP: " + doc.NameP + System.Environment.NewLine;
                                    }
                                if (doc.thatMy != "")
                                    {
                                    filename = filename + "thatMy: " + doc.thatMy + System.Environment.NewLine;
                                    }
                                if (doc.Medo != "")
                                    {
                                    filename = filename + "Medo: " + doc.Medo + System.Environment.NewLine;
                                    }
                                if (doc.Seasontx != "")
                                    {
                                    filename = filename + "Medo: " + doc.Seasontx + System.Environment.NewLine;
                                    }
                                if (doc.Formr != "")
                                    {
                                    filename = filename + "Formr: " + doc.Formr + System.Environment.NewLine;
                                    }
                                if (doc.RefrOn != "")
                                    {
                                    filename = filename + "RefrOn: " + doc.RefrOn + System.Environment.NewLine;
                                    }
                                if (doc.NimFTD != "")
                                    {
                                    filename = filename + "NimFTD: " + doc.NimFTD + System.Environment.NewLine;
                                    }
                                if (doc.Priordel != "")
                                    {
                                    filename = filename + "Priordel: " + doc.Priordel + System.Environment.NewLine;
                                    }
                                if (doc.NimTime != "")
                                    {
                                    filename = filename + "NimTime: " + doc.NimTime + System.Environment.NewLine;
                                    }
                                if (doc.Compan != "")
                                    {
                                    filename = filename + "Compan: " + doc.Compan + System.Environment.NewLine;
                                    }
                                if (doc.NimDept != "")
                                    {
                                    filename = filename + "NimDept: " + doc.NimDept + System.Environment.NewLine;
                                    }
                                if (doc.NimManager != "")
                                    {
                                    filename = filename + "NimManager: " + doc.NimManager + System.Environment.NewLine;
                                    }
                                if (doc.NimThreat != "")
                                    {
                                    filename = filename + "NimThreat: " + doc.NimThreat + System.Environment.NewLine;
                                    }
                                if (doc.Redund != "")
                                    {
                                    filename = filename + "Redund: " + doc.Redund + System.Environment.NewLine;
                                    }
                                if (doc.NimEmFtr != "")
                                    {
                                    filename = filename + "NimEmFtr: " + doc.NimEmFtr + System.Environment.NewLine;
                                    }
                                if (doc.RefrIn != "")
                                    {
                                    filename = filename + "RefrIn: " + doc.RefrIn + System.Environment.NewLine;
                                    }
                                if (doc.Signor != "")
                                    {
                                    filename = filename + "Signor: " + doc.Signor + System.Environment.NewLine;
                                    }
                                if (doc.Desctr != "")
                                    {
                                    filename = filename + "Desctr: " + doc.Desctr + System.Environment.NewLine;
                                    }
                                if (doc.Represe != "")
                                    {
                                    filename = filename + "Represe: " + doc.Represe + System.Environment.NewLine;
                                    }
                                if (doc.Reminde != "")
                                    {
                                    filename = filename + "Reminde: " + doc.Reminde + System.Environment.NewLine;
                                    }
                                if (doc.Reminder != "")
                                    {
                                    filename = filename + "Reminder: " + doc.Reminder + System.Environment.NewLine;
                                    }
                                if (doc.NimAlert != "")
                                    {
                                    filename = filename + "NimAlert: " + doc.NimAlert + System.Environment.NewLine;
                                    }
                                if (doc.NimLife != "")
                                    {
                                    filename = filename + "NimLife: " + doc.NimLife + System.Environment.NewLine;
                                    }
                                if (doc.NimAlfrdk != "")
                                    {
                                    filename = filename + "NimAlfrdk: " + doc.NimAlfrdk + System.Environment.NewLine;
                                    }
                                if (doc.Orgnis != "")
                                    {
                                    filename = filename + "Orgnis: " + doc.Orgnis + System.Environment.NewLine;
                                    }
                                if (doc.Disk_on != "")
                                    {
                                    filename = filename + "Disk_on: " + doc.Disk_on + System.Environment.NewLine;
                                    }
                                if (doc.NimExp != "")
                                    {
                                    filename = filename + "NimExp: " + doc.NimExp + System.Environment.NewLine;
                                    }
                                if (doc.NimHis != "")
                                    {
                                    filename = filename + "NimHis: " + doc.NimHis + System.Environment.NewLine;
                                    }
                                if (doc.SendNumbr != "")
                                    {
                                    filename = filename + "SendNumbr: " + doc.SendNumbr + System.Environment.NewLine;
                                    }
                                if (doc.Extra1 != "")
                                    {
                                    filename = filename + "Extra1: " + doc.Extra1 + System.Environment.NewLine;
                                    }
                                if (doc.Extra2 != "")
                                    {
                                    filename = filename + "Extra2: " + doc.Extra2 + System.Environment.NewLine;
                                    }
                                if (doc.Extra3 != "")
                                    {
                                    filename = filename + "Extra3: " + doc.Extra3 + System.Environment.NewLine;
                                    }
                                if (doc.Extra4 != "")
                                    {
                                    filename = filename + "Extra4: " + doc.Extra4 + System.Environment.NewLine;
                                    }
                                if (doc.Extra5 != "")
                                    {
                                    filename = filename + "Extra5: " + doc.Extra5 + System.Environment.NewLine;
                                    }
                                if (doc.Extra6 != "")
                                    {
                                    filename = filename + "Extra6: " + doc.Extra6 + System.Environment.NewLine;
                                    }
                                Content = "<html><head><meta charset=\"utf-8\"></head><body>";
                                Content += "<h3>Main Details</h3>";
                                if (doc.MainDate != "")
                                    {
                                    Content = Content + "<p> Date: " + WebUtility.HtmlEncode(doc.MainDate) + "</p>";
                                    }
                                if (doc.FTDDate != "")
                                    {
                                    Content = Content + "<p> FTDDate: " + WebUtility.HtmlEncode(doc.FTDDate) + "</p>";
                                    }
                                if (doc.MainTitle != "")
                                    {
                                    Content = Content + "<p> Title: " + WebUtility.HtmlEncode(doc.MainTitle) + "</p>";
                                    }
                                if (doc.MainCategory != "")
                                    {
                                    Content = Content + "<p>Category: " + WebUtility.HtmlEncode(doc.MainCategory) + "</p>";
                                    }
                                if (doc.MainShared != "")
                                    {
                                    Content = Content + "<p> Shared: " + WebUtility.HtmlEncode(doc.MainShared) + "</p>";
                                    }
                                if (doc.NotesURL != "")
                                    {
                                    Content = Content + "<p> NotesURL: " + WebUtility.HtmlEncode(doc.NotesURL) + "</p>";
                                    }
                                if (doc.NimTyp != "")
                                    {
                                    Content = Content + "<p> NimTyp: " + WebUtility.HtmlEncode(doc.NimTyp) + "</p>";
                                    }
                                if (doc.NimSpot != "")
                                    {
                                    Content = Content + "<p> NimSpot: " + WebUtility.HtmlEncode(doc.NimSpot) + "</p>";
                                    }
                                if (doc.NimDrt != "")
                                    {
                                    Content = Content + "<p> NimDrt: " + WebUtility.HtmlEncode(doc.NimDrt) + "</p>";
                                    }
                                if (doc.NimCat != "")
                                    {
                                    Content = Content + "<p> NimCat: " + WebUtility.HtmlEncode(doc.NimCat) + "</p>";
                                    }
                                if (doc.Property != "")
                                    {
                                    Content = Content + "<p> Property: " + WebUtility.HtmlEncode(doc.Property) + "</p>";
                                    }
                                if (doc.Deptment != "")
                                    {
                                    Content = Content + "<p> Deptment: " + WebUtility.HtmlEncode(doc.Deptment) + "</p>";
                                    }
                                if (doc.Div != "")
                                    {
                                    Content = Content + "<p> Div: " + WebUtility.HtmlEncode(doc.Div) + "</p>";
                                    }
                                if (doc.keys != "")
                                    {
                                    Content = Content + "<p> keys: " + WebUtility.HtmlEncode(doc.keys) + "</p>";
                                    }
                                if (doc.keyryp != "")
                                    {
                                    Content = Content + "<p> keyryp: " + WebUtility.HtmlEncode(doc.keyryp) + "</p>";
                                    }
                                if (doc.scriptur != "")
                                    {
                                    Content = Content + "<p> scriptur: " + WebUtility.HtmlEncode(doc.scriptur) + "</p>";
                                    }
                                if (doc.Uniqu != "")
                                    {
                                    Content = Content + "<p> Uniqu: " + WebUtility.HtmlEncode(doc.Uniqu) + "</p>";
                                    }
                                if (doc.NameP != "")
                                    {
                                    Content = Content + "<p> NameP: " + WebUtility.HtmlEncode(doc.NameP) + "</p>";
                                    }
                                if (doc.thatMy != "")
                                    {
                                    Content = Content + "<p> thatMy: " + WebUtility.HtmlEncode(doc.thatMy) + "</p>";
                                    }
                                if (doc.Medo != "")
                                    {
                                    Content = Content + "<p> Medo: " + WebUtility.HtmlEncode(doc.Medo) + "</p>";
                                    }
                                if (doc.Seasontx != "")
                                    {
                                    Content = Content + "<p> Medo: " + WebUtility.HtmlEncode(doc.Seasontx) + "</p>";
                                    }
                                if (doc.Formr != "")
                                    {
                                    Content = Content + "<p> Formr: " + WebUtility.HtmlEncode(doc.Formr) + "</p>";
                                    }
                                if (doc.RefrOn != "")
                                    {
                                    Content = Content + "<p> RefrOn: " + WebUtility.HtmlEncode(doc.RefrOn) + "</p>";
                                    }
                                if (doc.NimFTD != "")
                                    {
                                    Content = Content + "<p> NimFTD: " + WebUtility.HtmlEncode(doc.NimFTD) + "</p>";
                                    }
                                if (doc.Priordel != "")
                                    {
                                    Content = Content + "<p> Priordel: " + WebUtility.HtmlEncode(doc.Priordel) + "</p>";
                                    }
                                if (doc.NimTime != "")
                                    {
                                    Content = Content + "<p> NimTime: " + WebUtility.HtmlEncode(doc.NimTime) + "</p>";
                                    }
                                if (doc.Compan != "")
                                    {
                                    Content = Content + "<p> Compan: " + WebUtility.HtmlEncode(doc.Compan) + "</p>";
                                    }
                                if (doc.NimDept != "")
                                    {
                                    Content = Content + "<p> NimDept: " + WebUtility.HtmlEncode(doc.NimDept) + "</p>";
                                    }
                                if (doc.NimManager != "")
                                    {
                                    Content = Content + "<p> NimManager: " + WebUtility.HtmlEncode(doc.NimManager) + "</p>";
                                    }
                                if (doc.NimThreat != "")
                                    {
                                    Content = Content + "<p> NimThreat: " + WebUtility.HtmlEncode(doc.NimThreat) + "</p>";
                                    }
                                if (doc.Redund != "")
                                    {
                                    Content = Content + "<p> Redund: " + WebUtility.HtmlEncode(doc.Redund) + "</p>";
                                    }
                                if (doc.NimEmFtr != "")
                                    {
                                    Content = Content + "<p> NimEmFtr: " + WebUtility.HtmlEncode(doc.NimEmFtr) + "</p>";
                                    }
                                if (doc.RefrIn != "")
                                    {
                                    Content = Content + "<p> RefrIn: " + WebUtility.HtmlEncode(doc.RefrIn) + "</p>";
                                    }
                                if (doc.Signor != "")
                                    {
                                    Content = Content + "<p> Signor: " + WebUtility.HtmlEncode(doc.Signor) + "</p>";
                                    }
                                if (doc.Desctr != "")
                                    {
                                    Content = Content + "<p> Desctr: " + WebUtility.HtmlEncode(doc.Desctr) + "</p>";
                                    }
                                if (doc.Represe != "")
                                    {
                                    Content = Content + "<p> Represe: " + WebUtility.HtmlEncode(doc.Represe) + "</p>";
                                    }
                                if (doc.Reminde != "")
                                    {
                                    Content = Content + "<p> Reminde: " + WebUtility.HtmlEncode(doc.Reminde) + "</p>";
                                    }
                                if (doc.Reminder != "")
                                    {
                                    Content = Content + "<p> Reminder: " + WebUtility.HtmlEncode(doc.Reminder) + "</p>";
                                    }
                                if (doc.NimAlert != "")
                                    {
                                    Content = Content + "<p> NimAlert: " + WebUtility.HtmlEncode(doc.NimAlert) + "</p>";
                                    }
                                if (doc.NimLife != "")
                                    {
                                    Content = Content + "<p> NimLife: " + WebUtility.HtmlEncode(doc.NimLife) + "</p>";
                                    }
                                if (doc.NimAlfrdk != "")
                                    {
                                    Content = Content + "<p> NimAlfrdk: " + WebUtility.HtmlEncode(doc.NimAlfrdk) + "</p>";
                                    }
                                if (doc.Orgnis != "")
                                    {
                                    Content = Content + "<p> Orgnis: " + WebUtility.HtmlEncode(doc.Orgnis) + "</p>";
                                    }
                                if (doc.Disk_on != "")
                                    {
                                    Content = Content + "<p> Disk_on: " + WebUtility.HtmlEncode(doc.Disk_on) + "</p>";
                                    }
                                if (doc.NimExp != "")
                                    {
                                    Content = Content + "<p> NimExp: " + WebUtility.HtmlEncode(doc.NimExp) + "</p>";
                                    }
                                if (doc.NimHis != "")
                                    {
                                    Content = Content + "<p> NimHis: " + WebUtility.HtmlEncode(doc.NimHis) + "</p>";
                                    }
                                if (doc.SendNumbr != "")
                                    {
                                    Content = Content + "<p> SendNumbr: " + WebUtility.HtmlEncode(doc.SendNumbr) + "</p>";
                                    }
                                if (doc.Extra1 != "")
                                    {
                                    Content = Content + "<p> Extra1: " + WebUtility.HtmlEncode(doc.Extra1) + "</p>";
                                    }
                                if (doc.Extra2 != "")
                                    {
                                    Content = Content + "<p> Extra2: " + WebUtility.HtmlEncode(doc.Extra2) + "</p>";
                                    }
                                if (doc.Extra3 != "")
                                    {
                                    Content = Content + "<p> Extra3: " + WebUtility.HtmlEncode(doc.Extra3) + "</p>";
                                    }
                                if (doc.Extra4 != "")
                                    {
                                    Content = Content + "<p> Extra4: " + WebUtility.HtmlEncode(doc.Extra4) + "</p>";
                                    }
                                if (doc.Extra5 != "")
                                    {
                                    Content = Content + "<p> Extra5: " + WebUtility.HtmlEncode(doc.Extra5) + "</p>";
                                    }
                                if (doc.Extra6 != "")
                                    {
                                    Content = Content + "<p> Extra6: " + WebUtility.HtmlEncode(doc.Extra6) + "</p>";
                                    }
                                textBody.Text = filename;
                                String file4 = fPath + "\\Core.html";
                                StreamWriter S_Advise = new StreamWriter(file4);
                                S_Advise.Write(Content);
                                S_Advise.Close();
                                if (System.IO.File.Exists(file4))
                                    {
                                    browser.Url = new System.Uri(file4);
                                    }
                                tabViewer.SelectedTab = tabCore;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
