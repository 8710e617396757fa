using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CollectionModel;
using Domino;
using MailModel;

namespace NSFtoPSTConverter
{
    public partial class Form1 : Form
    {
        private NotesDatabase _db;
        private NodeStack _mailItems = new NodeStack();
        private MailItem _mailItem;
        /// <summary>Prefix of the per-entry attachment folders, under the temp folder.</summary>
        private string _attachmentFolderPrefix;
        private string ActivationStatus;
        private NotesSessionClass _session;
        private string _selectedViewName = "";
        private Thread _loaderThread;
        private ListOfFolder _defaultFolders;
        private ListOfFolder _systemFolders;
        private ListOfFolder _userFolders;
        private FolderList _folder;
        private string _nsfPath;
        /// <summary>Product name.</summary>
        private string p2OUrten0B;
        /// <summary>This machine's id.</summary>
        private string KyHUNqUTic;
        private string _tempFolder;
        private Lisense lc;
        /// <summary>The attachment list's images, one per file type.</summary>
        private System.Windows.Forms.ImageList ImageList;

        public Form1()
        {
            InitializeComponent();
            BindImageList();
            _attachmentFolderPrefix = Path.Combine(Path.GetTempPath(), "NSFtoPST");
            foreach (string column in new[] { "No.", "Type", "Date", "Category", "Title", "Code", "Attachments" })
            {
                MessageList.Columns.Add(column, 90);
            }
            ImageList = new System.Windows.Forms.ImageList();
            ItemList.LargeImageList = ImageList;
            ItemList.SmallImageList = ImageList;
            p2OUrten0B = Application.ProductName;
            KyHUNqUTic = CalculateMD5Hash(Environment.MachineName);
            lc = new Lisense();
            lc.Product = p2OUrten0B;
            lc.machine_id = KyHUNqUTic;
            ApplyActivationState();
        }

        private void updateStatus(string text)
        {
            FolderView.Invoke(new MethodInvoker(delegate { StatusMessage.Text = text; }));
        }

        /// <summary>
        /// True only when lc holds a serial whose signature or offline key is the MD5 of serial and
        /// machine id, and an expiry date, where one is set, that has not passed.
        /// </summary>
        private bool software_activation()
        {
            if (lc == null || string.IsNullOrEmpty(lc.serial_no))
            {
                return false;
            }
            string expected = CalculateMD5Hash(lc.serial_no + lc.machine_id);
            if (lc.signature != expected && lc.OffLineKey != expected)
            {
                return false;
            }
            DateTime expiry;
            if (!string.IsNullOrEmpty(lc.expire_date) && (!DateTime.TryParse(lc.expire_date, out expiry) || expiry.Date < DateTime.Today))
            {
                return false;
            }
            return true;
        }

        /// <summary>The text of an HTML body: line breaks kept, tags dropped, entities decoded.</summary>
        private string strip_final_html(string html)
        {
            string text = Regex.Replace(html, @"<br\s*/?>|</p>", Environment.NewLine, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", "");
            return WebUtility.HtmlDecode(text).Trim();
        }
    }
}
