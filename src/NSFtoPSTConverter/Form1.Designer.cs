namespace NSFtoPSTConverter
{
    public partial class Form1
    {
        private System.Windows.Forms.SplitContainer MainSplitter;
        private System.Windows.Forms.SplitContainer ContentSplitter;
        private System.Windows.Forms.RibbonTab HomeTab;
        private System.Windows.Forms.RibbonSeparator SecondSeparator;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView FolderView;
        private System.Windows.Forms.ListView MessageList;
        private System.Windows.Forms.SplitContainer ListSplitter;
        private System.Windows.Forms.Label SummaryLabel;
        private System.Windows.Forms.ListView ItemList;
        private System.Windows.Forms.Label TargetLabel;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.Label SizeLabel;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label FolderLabel;
        private System.Windows.Forms.Label SourceLabel;
        private System.Windows.Forms.TabControl MainTabs;
        private System.Windows.Forms.TabPage PreviewPage;
        private System.Windows.Forms.WebBrowser PreviewBrowser;
        private System.Windows.Forms.TabPage LogPage;
        private System.Windows.Forms.RichTextBox LogBox;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripProgressBar ProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusMessage;
        private System.Windows.Forms.ToolStripStatusLabel StatusInfo;
        private System.Windows.Forms.ImageList TreeIcons;
        private System.Windows.Forms.FolderBrowserDialog FolderDialog;
        private System.Windows.Forms.OpenFileDialog OpenDialog;
        private System.Windows.Forms.Ribbon MainRibbon;
        private System.Windows.Forms.RibbonPanel ExportPanel;
        private System.Windows.Forms.RibbonButton OpenButton;
        private System.Windows.Forms.RibbonSeparator FirstSeparator;
        private System.Windows.Forms.RibbonButton StartButton;
        private System.Windows.Forms.RibbonButton StopButton;
        private System.Windows.Forms.RibbonSeparator ThirdSeparator;
        private System.Windows.Forms.RibbonButton ExportButton;
        private System.Windows.Forms.RibbonPanel ToolsPanel;
        private System.Windows.Forms.RibbonButton RefreshButton;
        private System.Windows.Forms.RibbonTab ViewTab;
        private System.Windows.Forms.RibbonPanel ViewPanel;
        private System.Windows.Forms.RibbonButton ViewButton;
        private System.Windows.Forms.RibbonPanel HelpPanel;
        private System.Windows.Forms.RibbonButton HelpButton;
        private System.Windows.Forms.RibbonSeparator FourthSeparator;
        private System.Windows.Forms.RibbonButton AboutButton;
        private System.Windows.Forms.RibbonSeparator FifthSeparator;
        private System.Windows.Forms.RibbonButton ExitButton;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.MainSplitter = new System.Windows.Forms.SplitContainer();
            this.FolderView = new System.Windows.Forms.TreeView();
            this.ContentSplitter = new System.Windows.Forms.SplitContainer();
            this.MessageList = new System.Windows.Forms.ListView();
            this.ListSplitter = new System.Windows.Forms.SplitContainer();
            this.SummaryLabel = new System.Windows.Forms.Label();
            this.ItemList = new System.Windows.Forms.ListView();
            this.TargetLabel = new System.Windows.Forms.Label();
            this.DateLabel = new System.Windows.Forms.Label();
            this.SizeLabel = new System.Windows.Forms.Label();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.FolderLabel = new System.Windows.Forms.Label();
            this.SourceLabel = new System.Windows.Forms.Label();
            this.MainTabs = new System.Windows.Forms.TabControl();
            this.PreviewPage = new System.Windows.Forms.TabPage();
            this.PreviewBrowser = new System.Windows.Forms.WebBrowser();
            this.LogPage = new System.Windows.Forms.TabPage();
            this.LogBox = new System.Windows.Forms.RichTextBox();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.TreeIcons = new System.Windows.Forms.ImageList(this.components);
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.MainRibbon = new System.Windows.Forms.Ribbon();
            this.HomeTab = new System.Windows.Forms.RibbonTab();
            this.ExportPanel = new System.Windows.Forms.RibbonPanel();
            this.OpenButton = new System.Windows.Forms.RibbonButton();
            this.FirstSeparator = new System.Windows.Forms.RibbonSeparator();
            this.StartButton = new System.Windows.Forms.RibbonButton();
            this.SecondSeparator = new System.Windows.Forms.RibbonSeparator();
            this.StopButton = new System.Windows.Forms.RibbonButton();
            this.ThirdSeparator = new System.Windows.Forms.RibbonSeparator();
            this.ExportButton = new System.Windows.Forms.RibbonButton();
            this.ToolsPanel = new System.Windows.Forms.RibbonPanel();
            this.RefreshButton = new System.Windows.Forms.RibbonButton();
            this.ViewTab = new System.Windows.Forms.RibbonTab();
            this.ViewPanel = new System.Windows.Forms.RibbonPanel();
            this.ViewButton = new System.Windows.Forms.RibbonButton();
            this.HelpPanel = new System.Windows.Forms.RibbonPanel();
            this.HelpButton = new System.Windows.Forms.RibbonButton();
            this.FourthSeparator = new System.Windows.Forms.RibbonSeparator();
            this.AboutButton = new System.Windows.Forms.RibbonButton();
            this.FifthSeparator = new System.Windows.Forms.RibbonSeparator();
            this.ExitButton = new System.Windows.Forms.RibbonButton();
            this.MainSplitter.Panel1.SuspendLayout();
            this.MainSplitter.Panel2.SuspendLayout();
            this.MainSplitter.SuspendLayout();
            this.ContentSplitter.Panel1.SuspendLayout();
            this.ContentSplitter.Panel2.SuspendLayout();
            this.ContentSplitter.SuspendLayout();
            this.ListSplitter.Panel1.SuspendLayout();
            this.ListSplitter.Panel2.SuspendLayout();
            this.ListSplitter.SuspendLayout();
            this.MainTabs.SuspendLayout();
            this.PreviewPage.SuspendLayout();
            this.LogPage.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainSplitter
            // 
            this.MainSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainSplitter.Location = new System.Drawing.Point(6, 115);
            this.MainSplitter.Name = "splitContainer1";
            // 
            // MainSplitter.Panel1
            // 
            this.MainSplitter.Panel1.Controls.Add(this.FolderView);
            // 
            // MainSplitter.Panel2
            // 
            this.MainSplitter.Panel2.Controls.Add(this.ContentSplitter);
            this.MainSplitter.Size = new System.Drawing.Size(694, 388);
            this.MainSplitter.SplitterDistance = 149;
            this.MainSplitter.TabIndex = 3;
            // 
            // FolderView
            // 
            this.FolderView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FolderView.CheckBoxes = true;
            this.FolderView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FolderView.FullRowSelect = true;
            this.FolderView.HotTracking = true;
            this.FolderView.Location = new System.Drawing.Point(0, 0);
            this.FolderView.Name = "treeView1";
            this.FolderView.ShowNodeToolTips = true;
            this.FolderView.Size = new System.Drawing.Size(149, 388);
            this.FolderView.TabIndex = 0;
            this.FolderView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.FolderTree_AfterCheck);
            this.FolderView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.FolderTree_AfterSelect);
            // 
            // ContentSplitter
            // 
            this.ContentSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentSplitter.Location = new System.Drawing.Point(0, 0);
            this.ContentSplitter.Name = "splitContainer2";
            this.ContentSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ContentSplitter.Panel1
            // 
            this.ContentSplitter.Panel1.Controls.Add(this.MessageList);
            // 
            // ContentSplitter.Panel2
            // 
            this.ContentSplitter.Panel2.Controls.Add(this.ListSplitter);
            this.ContentSplitter.Size = new System.Drawing.Size(541, 388);
            this.ContentSplitter.SplitterDistance = 122;
            this.ContentSplitter.TabIndex = 0;
            // 
            // MessageList
            // 
            this.MessageList.BackColor = System.Drawing.SystemColors.Window;
            this.MessageList.BackgroundImageTiled = true;
            this.MessageList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageList.FullRowSelect = true;
            this.MessageList.GridLines = true;
            this.MessageList.Location = new System.Drawing.Point(0, 0);
            this.MessageList.MultiSelect = false;
            this.MessageList.Name = "mailListView";
            this.MessageList.Size = new System.Drawing.Size(541, 122);
            this.MessageList.TabIndex = 0;
            this.MessageList.UseCompatibleStateImageBehavior = false;
            this.MessageList.View = System.Windows.Forms.View.Details;
            this.MessageList.SelectedIndexChanged += new System.EventHandler(this.ShowSelectedMessage);
            // 
            // ListSplitter
            // 
            this.ListSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ListSplitter.IsSplitterFixed = true;
            this.ListSplitter.Location = new System.Drawing.Point(0, 0);
            this.ListSplitter.Name = "splitContainer3";
            this.ListSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ListSplitter.Panel1
            // 
            this.ListSplitter.Panel1.Controls.Add(this.SummaryLabel);
            this.ListSplitter.Panel1.Controls.Add(this.ItemList);
            this.ListSplitter.Panel1.Controls.Add(this.TargetLabel);
            this.ListSplitter.Panel1.Controls.Add(this.DateLabel);
            this.ListSplitter.Panel1.Controls.Add(this.SizeLabel);
            this.ListSplitter.Panel1.Controls.Add(this.TitleLabel);
            this.ListSplitter.Panel1.Controls.Add(this.StatusLabel);
            this.ListSplitter.Panel1.Controls.Add(this.FolderLabel);
            this.ListSplitter.Panel1.Controls.Add(this.SourceLabel);
            // 
            // ListSplitter.Panel2
            // 
            this.ListSplitter.Panel2.Controls.Add(this.MainTabs);
            this.ListSplitter.Size = new System.Drawing.Size(541, 262);
            this.ListSplitter.SplitterDistance = 84;
            this.ListSplitter.TabIndex = 11;
            // 
            // SummaryLabel
            // 
            this.SummaryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SummaryLabel.AutoSize = true;
            this.SummaryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SummaryLabel.ForeColor = System.Drawing.Color.Maroon;
            this.SummaryLabel.Location = new System.Drawing.Point(105, 1);
            this.SummaryLabel.Name = "label9";
            this.SummaryLabel.Size = new System.Drawing.Size(378, 79);
            this.SummaryLabel.TabIndex = 20;
            this.SummaryLabel.Text = "RESTRICTED";
            this.SummaryLabel.Visible = false;
            // 
            // ItemList
            // 
            this.ItemList.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.ItemList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemList.BackColor = System.Drawing.Color.Lavender;
            this.ItemList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemList.Location = new System.Drawing.Point(6, 57);
            this.ItemList.Name = "HeaderLabel";
            this.ItemList.Scrollable = false;
            this.ItemList.Size = new System.Drawing.Size(529, 22);
            this.ItemList.TabIndex = 18;
            this.ItemList.UseCompatibleStateImageBehavior = false;
            this.ItemList.View = System.Windows.Forms.View.Tile;
            // 
            // TargetLabel
            // 
            this.TargetLabel.AutoSize = true;
            this.TargetLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TargetLabel.Location = new System.Drawing.Point(3, 9);
            this.TargetLabel.Name = "FromLabel";
            this.TargetLabel.Size = new System.Drawing.Size(42, 13);
            this.TargetLabel.TabIndex = 3;
            this.TargetLabel.Text = "From";
            // 
            // DateLabel
            // 
            this.DateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DateLabel.Location = new System.Drawing.Point(51, 9);
            this.DateLabel.Name = "label4";
            this.DateLabel.Size = new System.Drawing.Size(290, 13);
            this.DateLabel.TabIndex = 6;
            // 
            // SizeLabel
            // 
            this.SizeLabel.AutoSize = true;
            this.SizeLabel.Location = new System.Drawing.Point(367, 49);
            this.SizeLabel.Name = "label3";
            this.SizeLabel.Size = new System.Drawing.Size(35, 13);
            this.SizeLabel.TabIndex = 8;
            this.SizeLabel.Text = "label3";
            this.SizeLabel.Visible = false;
            // 
            // TitleLabel
            // 
            this.TitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLabel.Location = new System.Drawing.Point(347, 9);
            this.TitleLabel.Name = "label1";
            this.TitleLabel.Size = new System.Drawing.Size(38, 13);
            this.TitleLabel.TabIndex = 1;
            this.TitleLabel.Text = "Cc: \r\n";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusLabel.Location = new System.Drawing.Point(56, 33);
            this.StatusLabel.Name = "LargeFont";
            this.StatusLabel.Size = new System.Drawing.Size(285, 13);
            this.StatusLabel.TabIndex = 7;
            // 
            // FolderLabel
            // 
            this.FolderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FolderLabel.AutoSize = true;
            this.FolderLabel.Location = new System.Drawing.Point(390, 9);
            this.FolderLabel.Name = "FromLabel2";
            this.FolderLabel.Size = new System.Drawing.Size(19, 13);
            this.FolderLabel.TabIndex = 2;
            this.FolderLabel.Text = "...";
            // 
            // SourceLabel
            // 
            this.SourceLabel.AutoSize = true;
            this.SourceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SourceLabel.Location = new System.Drawing.Point(3, 33);
            this.SourceLabel.Name = "ToLabel";
            this.SourceLabel.Size = new System.Drawing.Size(54, 13);
            this.SourceLabel.TabIndex = 4;
            this.SourceLabel.Text = "Subject: ";
            // 
            // MainTabs
            // 
            this.MainTabs.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.MainTabs.Controls.Add(this.PreviewPage);
            this.MainTabs.Controls.Add(this.LogPage);
            this.MainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabs.Location = new System.Drawing.Point(0, 0);
            this.MainTabs.Multiline = true;
            this.MainTabs.Name = "RichBodyTabControl";
            this.MainTabs.SelectedIndex = 0;
            this.MainTabs.Size = new System.Drawing.Size(539, 172);
            this.MainTabs.TabIndex = 10;
            // 
            // PreviewPage
            // 
            this.PreviewPage.Controls.Add(this.PreviewBrowser);
            this.PreviewPage.Location = new System.Drawing.Point(4, 4);
            this.PreviewPage.Name = "HTMLBodyTabPage";
            this.PreviewPage.Padding = new System.Windows.Forms.Padding(3);
            this.PreviewPage.Size = new System.Drawing.Size(531, 146);
            this.PreviewPage.TabIndex = 0;
            this.PreviewPage.Text = "HTML Body";
            this.PreviewPage.UseVisualStyleBackColor = true;
            // 
            // PreviewBrowser
            // 
            this.PreviewBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreviewBrowser.Location = new System.Drawing.Point(3, 3);
            this.PreviewBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.PreviewBrowser.Name = "HTMLbody";
            this.PreviewBrowser.Size = new System.Drawing.Size(525, 140);
            this.PreviewBrowser.TabIndex = 0;
            this.PreviewBrowser.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // LogPage
            // 
            this.LogPage.Controls.Add(this.LogBox);
            this.LogPage.Location = new System.Drawing.Point(4, 4);
            this.LogPage.Name = "TextBodyTabPage";
            this.LogPage.Padding = new System.Windows.Forms.Padding(3);
            this.LogPage.Size = new System.Drawing.Size(531, 146);
            this.LogPage.TabIndex = 1;
            this.LogPage.Text = "Text Body";
            this.LogPage.UseVisualStyleBackColor = true;
            // 
            // LogBox
            // 
            this.LogBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LogBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LogBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogBox.Location = new System.Drawing.Point(3, 3);
            this.LogBox.Name = "BodytextBox";
            this.LogBox.Size = new System.Drawing.Size(525, 140);
            this.LogBox.TabIndex = 10;
            this.LogBox.Text = "";
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProgressBar,
            this.StatusMessage,
            this.StatusInfo});
            this.StatusBar.Location = new System.Drawing.Point(0, 505);
            this.StatusBar.Name = "statusStrip1";
            this.StatusBar.Size = new System.Drawing.Size(705, 22);
            this.StatusBar.TabIndex = 4;
            this.StatusBar.Text = "StatusBar";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "progressBar";
            this.ProgressBar.Size = new System.Drawing.Size(300, 16);
            // 
            // StatusMessage
            // 
            this.StatusMessage.Name = "lblMessage";
            this.StatusMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // StatusInfo
            // 
            this.StatusInfo.Name = "ts_progressBar";
            this.StatusInfo.Size = new System.Drawing.Size(71, 17);
            this.StatusInfo.Text = "toolStripLabel3";
            // 
            // TreeIcons
            // 
            this.TreeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.TreeIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.TreeIcons.Images.SetKeyName(0, "mailopen_u8eVl4s7p.gif");
            this.TreeIcons.Images.SetKeyName(1, "3leftarrow_l.gif");
            this.TreeIcons.Images.SetKeyName(2, "3CircleArrow.gif");
            this.TreeIcons.Images.SetKeyName(3, "database.gif");
            this.TreeIcons.Images.SetKeyName(4, "3datab_u.gif");
            this.TreeIcons.Images.SetKeyName(5, "3datal_u.gif");
            this.TreeIcons.Images.SetKeyName(6, "4databasel.gif");
            this.TreeIcons.Images.SetKeyName(7, "3databa.gif");
            this.TreeIcons.Images.SetKeyName(8, "3addcust_l.gif");
            this.TreeIcons.Images.SetKeyName(9, "3RightArrow_l.gif");
            this.TreeIcons.Images.SetKeyName(10, "3RightArrow.gif");
            // 
            // OpenDialog
            // 
            this.OpenDialog.DefaultExt = "csv";
            this.OpenDialog.FileName = "Mailfilelist.csv";
            // 
            // MainRibbon
            // 
            this.MainRibbon.CaptionBarVisible = false;
            this.MainRibbon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MainRibbon.Location = new System.Drawing.Point(0, 0);
            this.MainRibbon.Minimized = false;
            this.MainRibbon.Name = "ribbon1";
            // 
            // 
            // 
            this.MainRibbon.OrbDropDown.BorderRoundness = 8;
            this.MainRibbon.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.MainRibbon.OrbDropDown.Name = "";
            this.MainRibbon.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            this.MainRibbon.OrbDropDown.TabIndex = 0;
            this.MainRibbon.OrbImage = null;
            this.MainRibbon.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2010;
            this.MainRibbon.OrbVisible = false;
            this.MainRibbon.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 9F);
            this.MainRibbon.Size = new System.Drawing.Size(705, 112);
            this.MainRibbon.TabIndex = 8;
            this.MainRibbon.Tabs.Add(this.HomeTab);
            this.MainRibbon.Tabs.Add(this.ViewTab);
            this.MainRibbon.TabsMargin = new System.Windows.Forms.Padding(12, 2, 20, 0);
            this.MainRibbon.Text = "ribbon1";
            this.MainRibbon.ThemeColor = System.Windows.Forms.RibbonTheme.Blue;
            // 
            // HomeTab
            // 
            this.HomeTab.Panels.Add(this.ExportPanel);
            this.HomeTab.Panels.Add(this.ToolsPanel);
            this.HomeTab.Text = "Lotus Notes Convertor";
            // 
            // ExportPanel
            // 
            this.ExportPanel.ButtonMoreEnabled = false;
            this.ExportPanel.ButtonMoreVisible = false;
            this.ExportPanel.Items.Add(this.OpenButton);
            this.ExportPanel.Items.Add(this.FirstSeparator);
            this.ExportPanel.Items.Add(this.StartButton);
            this.ExportPanel.Items.Add(this.SecondSeparator);
            this.ExportPanel.Items.Add(this.StopButton);
            this.ExportPanel.Items.Add(this.ThirdSeparator);
            this.ExportPanel.Items.Add(this.ExportButton);
            this.ExportPanel.Text = "";
            // 
            // OpenButton
            // 
            this.OpenButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOpenNsf.Image")));
            this.OpenButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOpenNsf.SmallImage")));
            this.OpenButton.Text = "Open NSF";
            this.OpenButton.Click += new System.EventHandler(this.FromFile);
            // 
            // StartButton
            // 
            this.StartButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOpenPST.Image")));
            this.StartButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOpenPST.SmallImage")));
            this.StartButton.Text = "Open PST";
            this.StartButton.Click += new System.EventHandler(this.activeClick);
            // 
            // StopButton
            // 
            this.StopButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbonEmptyNsf.Image")));
            this.StopButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonEmptyNsf.SmallImage")));
            this.StopButton.Text = "Create New NSF";
            this.StopButton.Click += new System.EventHandler(this.openSecondLink_Click);
            // 
            // ExportButton
            // 
            this.ExportButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbonAddDomino.Image")));
            this.ExportButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonAddDomino.SmallImage")));
            this.ExportButton.Text = "PST";
            this.ExportButton.Click += new System.EventHandler(this.ClickToExport);
            // 
            // ToolsPanel
            // 
            this.ToolsPanel.ButtonMoreEnabled = false;
            this.ToolsPanel.ButtonMoreVisible = false;
            this.ToolsPanel.Items.Add(this.RefreshButton);
            this.ToolsPanel.Text = "";
            // 
            // RefreshButton
            // 
            this.RefreshButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton12.Image")));
            this.RefreshButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton12.SmallImage")));
            this.RefreshButton.Text = "Exit";
            this.RefreshButton.Click += new System.EventHandler(this.FileExitClick);
            // 
            // ViewTab
            // 
            this.ViewTab.Panels.Add(this.ViewPanel);
            this.ViewTab.Panels.Add(this.HelpPanel);
            this.ViewTab.Text = "PST";
            // 
            // ViewPanel
            // 
            this.ViewPanel.ButtonMoreEnabled = false;
            this.ViewPanel.ButtonMoreVisible = false;
            this.ViewPanel.Items.Add(this.ViewButton);
            this.ViewPanel.Text = "";
            // 
            // ViewButton
            // 
            this.ViewButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
            this.ViewButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.SmallImage")));
            this.ViewButton.Text = "ribbonButton1";
            this.ViewButton.Click += new System.EventHandler(this.visitWebsiteButton_Click);
            // 
            // HelpPanel
            // 
            this.HelpPanel.ButtonMoreVisible = false;
            this.HelpPanel.Items.Add(this.HelpButton);
            this.HelpPanel.Items.Add(this.FourthSeparator);
            this.HelpPanel.Items.Add(this.AboutButton);
            this.HelpPanel.Items.Add(this.FifthSeparator);
            this.HelpPanel.Items.Add(this.ExitButton);
            this.HelpPanel.Text = "";
            // 
            // HelpButton
            // 
            this.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbon4_AddDominoMail.Image")));
            this.HelpButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbon4_AddDominoMail.SmallImage")));
            this.HelpButton.Text = "Calculate Dupes";
            this.HelpButton.Click += new System.EventHandler(this.helpClick);
            // 
            // AboutButton
            // 
            this.AboutButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbon4_AddNewPST.Image")));
            this.AboutButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbon4_AddNewPST.SmallImage")));
            this.AboutButton.Text = "Merge PST";
            this.AboutButton.Click += new System.EventHandler(this.FileAboutClick);
            // 
            // ExitButton
            // 
            this.ExitButton.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.Image")));
            this.ExitButton.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.SmallImage")));
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new System.EventHandler(this.ExitClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(705, 527);
            this.Controls.Add(this.MainSplitter);
            this.Controls.Add(this.MainRibbon);
            this.Controls.Add(this.StatusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Lotus Notes PST Convertor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ShowSelectedMessage);
            this.MainSplitter.Panel1.ResumeLayout(false);
            this.MainSplitter.Panel2.ResumeLayout(false);
            this.MainSplitter.ResumeLayout(false);
            this.ContentSplitter.Panel1.ResumeLayout(false);
            this.ContentSplitter.Panel2.ResumeLayout(false);
            this.ContentSplitter.ResumeLayout(false);
            this.ListSplitter.Panel1.ResumeLayout(false);
            this.ListSplitter.Panel1.PerformLayout();
            this.ListSplitter.Panel2.ResumeLayout(false);
            this.ListSplitter.ResumeLayout(false);
            this.MainTabs.ResumeLayout(false);
            this.PreviewPage.ResumeLayout(false);
            this.LogPage.ResumeLayout(false);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
             this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
