namespace TalmeNex
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Content Management"}, 0, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Domain Management"}, 0, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "Account Settings"}, 0, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "Signature"}, 0, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "About ellarel"}, 0, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.loggingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loggingToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.getIntroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.domainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ellarelinfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ellarelcomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.debugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commentManagmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getFlowStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getCaretPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getHandlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getTitleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshIEsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loopIEsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fetchMissingDocumentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitEllarelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.heartBitFormTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loggingToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(730, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // loggingToolStripMenuItem1
            // 
            this.loggingToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loggingToolStripMenuItem2,
            this.resetToolStripMenuItem1,
            this.getIntroToolStripMenuItem,
            this.domainToolStripMenuItem,
            this.toolStripMenuItem1});
            this.loggingToolStripMenuItem1.Name = "loggingToolStripMenuItem1";
            this.loggingToolStripMenuItem1.Size = new System.Drawing.Size(49, 20);
            this.loggingToolStripMenuItem1.Text = "debug";
            // 
            // loggingToolStripMenuItem2
            // 
            this.loggingToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onToolStripMenuItem1});
            this.loggingToolStripMenuItem2.Name = "loggingToolStripMenuItem2";
            this.loggingToolStripMenuItem2.Size = new System.Drawing.Size(148, 22);
            this.loggingToolStripMenuItem2.Text = "logging";
            // 
            // onToolStripMenuItem1
            // 
            this.onToolStripMenuItem1.Name = "onToolStripMenuItem1";
            this.onToolStripMenuItem1.Size = new System.Drawing.Size(86, 22);
            this.onToolStripMenuItem1.Text = "on";
            this.onToolStripMenuItem1.Click += new System.EventHandler(this.onToolStripMenuItem1_Click);
            // 
            // resetToolStripMenuItem1
            // 
            this.resetToolStripMenuItem1.Name = "resetToolStripMenuItem1";
            this.resetToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.resetToolStripMenuItem1.Text = "Reset";
            this.resetToolStripMenuItem1.Click += new System.EventHandler(this.resetToolStripMenuItem1_Click);
            // 
            // getIntroToolStripMenuItem
            // 
            this.getIntroToolStripMenuItem.Name = "getIntroToolStripMenuItem";
            this.getIntroToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.getIntroToolStripMenuItem.Text = "getIntro";
            this.getIntroToolStripMenuItem.Click += new System.EventHandler(this.getIntroToolStripMenuItem_Click);
            // 
            // domainToolStripMenuItem
            // 
            this.domainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ellarelinfoToolStripMenuItem,
            this.ellarelcomToolStripMenuItem});
            this.domainToolStripMenuItem.Name = "domainToolStripMenuItem";
            this.domainToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.domainToolStripMenuItem.Text = "WorkOnDomain";
            this.domainToolStripMenuItem.Click += new System.EventHandler(this.domainToolStripMenuItem_Click);
            // 
            // ellarelinfoToolStripMenuItem
            // 
            this.ellarelinfoToolStripMenuItem.Name = "ellarelinfoToolStripMenuItem";
            this.ellarelinfoToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.ellarelinfoToolStripMenuItem.Text = "blog-publisher-test.example";
            this.ellarelinfoToolStripMenuItem.Click += new System.EventHandler(this.ellarelinfoToolStripMenuItem_Click);
            // 
            // ellarelcomToolStripMenuItem
            // 
            this.ellarelcomToolStripMenuItem.Name = "ellarelcomToolStripMenuItem";
            this.ellarelcomToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.ellarelcomToolStripMenuItem.Text = "blog-publisher.example";
            this.ellarelcomToolStripMenuItem.Click += new System.EventHandler(this.ellarelcomToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "Lang change";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // debugToolStripMenuItem
            // 
            this.debugToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commentManagmentToolStripMenuItem,
            this.resetToolStripMenuItem,
            this.getFlowStateToolStripMenuItem,
            this.getCaretPositionToolStripMenuItem,
            this.getHandlesToolStripMenuItem,
            this.getTitleToolStripMenuItem,
            this.refreshIEsToolStripMenuItem,
            this.loopIEsToolStripMenuItem,
            this.fetchMissingDocumentsToolStripMenuItem,
            this.loggingToolStripMenuItem});
            this.debugToolStripMenuItem.Name = "debugToolStripMenuItem";
            this.debugToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.debugToolStripMenuItem.Text = "Debug";
            // 
            // commentManagmentToolStripMenuItem
            // 
            this.commentManagmentToolStripMenuItem.Name = "commentManagmentToolStripMenuItem";
            this.commentManagmentToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.commentManagmentToolStripMenuItem.Text = "Comment Managment";
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.resetToolStripMenuItem.Text = "Reset";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // getFlowStateToolStripMenuItem
            // 
            this.getFlowStateToolStripMenuItem.Name = "getFlowStateToolStripMenuItem";
            this.getFlowStateToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.getFlowStateToolStripMenuItem.Text = "Get Flow State";
            this.getFlowStateToolStripMenuItem.Click += new System.EventHandler(this.getFlowStateToolStripMenuItem_Click);
            // 
            // getCaretPositionToolStripMenuItem
            // 
            this.getCaretPositionToolStripMenuItem.Name = "getCaretPositionToolStripMenuItem";
            this.getCaretPositionToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.getCaretPositionToolStripMenuItem.Text = "Get caret position";
            this.getCaretPositionToolStripMenuItem.Click += new System.EventHandler(this.getCaretPositionToolStripMenuItem_Click);
            // 
            // getHandlesToolStripMenuItem
            // 
            this.getHandlesToolStripMenuItem.Name = "getHandlesToolStripMenuItem";
            this.getHandlesToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.getHandlesToolStripMenuItem.Text = "Get Handles";
            // 
            // getTitleToolStripMenuItem
            // 
            this.getTitleToolStripMenuItem.Name = "getTitleToolStripMenuItem";
            this.getTitleToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.getTitleToolStripMenuItem.Text = "Get title";
            this.getTitleToolStripMenuItem.Click += new System.EventHandler(this.getTitleToolStripMenuItem_Click);
            // 
            // refreshIEsToolStripMenuItem
            // 
            this.refreshIEsToolStripMenuItem.Name = "refreshIEsToolStripMenuItem";
            this.refreshIEsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.refreshIEsToolStripMenuItem.Text = "Refresh IEs";
            this.refreshIEsToolStripMenuItem.Click += new System.EventHandler(this.refreshIEsToolStripMenuItem_Click);
            // 
            // loopIEsToolStripMenuItem
            // 
            this.loopIEsToolStripMenuItem.Name = "loopIEsToolStripMenuItem";
            this.loopIEsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.loopIEsToolStripMenuItem.Text = "Report windows num";
            this.loopIEsToolStripMenuItem.Click += new System.EventHandler(this.loopIEsToolStripMenuItem_Click);
            // 
            // fetchMissingDocumentsToolStripMenuItem
            // 
            this.fetchMissingDocumentsToolStripMenuItem.Name = "fetchMissingDocumentsToolStripMenuItem";
            this.fetchMissingDocumentsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.fetchMissingDocumentsToolStripMenuItem.Text = "Fetch Missing Documents";
            this.fetchMissingDocumentsToolStripMenuItem.Click += new System.EventHandler(this.fetchMissingDocumentsToolStripMenuItem_Click);
            // 
            // loggingToolStripMenuItem
            // 
            this.loggingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onToolStripMenuItem,
            this.offToolStripMenuItem});
            this.loggingToolStripMenuItem.Name = "loggingToolStripMenuItem";
            this.loggingToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.loggingToolStripMenuItem.Text = "Logging";
            this.loggingToolStripMenuItem.Click += new System.EventHandler(this.loggingToolStripMenuItem_Click);
            // 
            // onToolStripMenuItem
            // 
            this.onToolStripMenuItem.Name = "onToolStripMenuItem";
            this.onToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            this.onToolStripMenuItem.Text = "On";
            this.onToolStripMenuItem.Click += new System.EventHandler(this.onToolStripMenuItem_Click);
            // 
            // offToolStripMenuItem
            // 
            this.offToolStripMenuItem.Name = "offToolStripMenuItem";
            this.offToolStripMenuItem.Size = new System.Drawing.Size(90, 22);
            this.offToolStripMenuItem.Text = "Off";
            this.offToolStripMenuItem.Click += new System.EventHandler(this.offToolStripMenuItem_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipTitle = "ellarel";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "ellarel publisher";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AutoSize = false;
            this.contextMenuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.contextMenuStrip1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openControlToolStripMenuItem,
            this.disableToolStripMenuItem,
            this.quitEllarelToolStripMenuItem});
            this.contextMenuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(155, 75);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // openControlToolStripMenuItem
            // 
            this.openControlToolStripMenuItem.Name = "openControlToolStripMenuItem";
            this.openControlToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.openControlToolStripMenuItem.Text = "Settings";
            this.openControlToolStripMenuItem.Click += new System.EventHandler(this.openControlToolStripMenuItem_Click_1);
            // 
            // disableToolStripMenuItem
            // 
            this.disableToolStripMenuItem.Name = "disableToolStripMenuItem";
            this.disableToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.disableToolStripMenuItem.Text = "Disable";
            this.disableToolStripMenuItem.Click += new System.EventHandler(this.disableToolStripMenuItem_Click);
            // 
            // quitEllarelToolStripMenuItem
            // 
            this.quitEllarelToolStripMenuItem.Name = "quitEllarelToolStripMenuItem";
            this.quitEllarelToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.quitEllarelToolStripMenuItem.Text = "Quit";
            this.quitEllarelToolStripMenuItem.Click += new System.EventHandler(this.quitEllarelToolStripMenuItem_Click);
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItem1.IndentCount = 1;
            listViewItem1.StateImageIndex = 0;
            listViewItem1.ToolTipText = "Last publish content items";
            listViewItem2.StateImageIndex = 0;
            listViewItem2.ToolTipText = "Manage the commenting status of your domains";
            listViewItem3.StateImageIndex = 0;
            listViewItem3.ToolTipText = "Your account settings ";
            listViewItem4.StateImageIndex = 0;
            listViewItem4.ToolTipText = "Edit the signature that is added to your comments";
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(156, 321);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "listViewGap1px.png");
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 27);
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.listView1);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.mainSplitContainer.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.mainSplitContainer_Panel2_Paint);
            this.mainSplitContainer.Size = new System.Drawing.Size(729, 321);
            this.mainSplitContainer.SplitterDistance = 156;
            this.mainSplitContainer.TabIndex = 5;
            // 
            // heartBitFormTimer
            // 
            this.heartBitFormTimer.Interval = 3000;
            this.heartBitFormTimer.Tick += new System.EventHandler(this.heartBitFormTimer_Tick);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 349);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.mainSplitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(738, 383);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(738, 383);
            this.Name = "Main";
            this.Text = "ellarel Settings";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.Main_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem debugToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commentManagmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getFlowStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getCaretPositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getHandlesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getTitleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshIEsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loopIEsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fetchMissingDocumentsToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem disableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitEllarelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loggingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem offToolStripMenuItem;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.ToolStripMenuItem loggingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem loggingToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem onToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem getIntroToolStripMenuItem;
        private System.Windows.Forms.Timer heartBitFormTimer;
        private System.Windows.Forms.ToolStripMenuItem domainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ellarelinfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ellarelcomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
    }
}
