namespace QuabeVex.CTF.Viewer
{
    partial class CTFViewerControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mergeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unmergeToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog mergeFileDialog;
        private System.Windows.Forms.ToolStripMenuItem placeholderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applyAnnotationFileToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog annotationFileDialog;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bookmarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearBookmarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toggleBookmarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compressBookmarksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compressSelectedToolStripMenuItem;
        private CTFListView listViewControl;
        private System.Windows.Forms.ColumnHeader columnBookmark;
        private System.Windows.Forms.ColumnHeader columnTime;
        private System.Windows.Forms.ColumnHeader columnComponent;
        private System.Windows.Forms.ColumnHeader columnThread;
        private System.Windows.Forms.ColumnHeader columnEvent;
        private System.Windows.Forms.ColumnHeader columnData;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLinesShown;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLinesHidden;
        private System.IO.FileSystemWatcher fileSystemWatcher;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem findNextToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.compressSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findNextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bookmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleBookmarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearBookmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compressBookmarksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unmergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placeholderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyAnnotationFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.annotationFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelLinesShown = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelLinesHidden = new System.Windows.Forms.ToolStripStatusLabel();
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            this.listViewControl = new CTFListView();
            this.columnBookmark = new System.Windows.Forms.ColumnHeader();
            this.columnTime = new System.Windows.Forms.ColumnHeader();
            this.columnComponent = new System.Windows.Forms.ColumnHeader();
            this.columnThread = new System.Windows.Forms.ColumnHeader();
            this.columnEvent = new System.Windows.Forms.ColumnHeader();
            this.columnData = new System.Windows.Forms.ColumnHeader();
            this.contextMenu.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.toolStripSeparator1,
            this.compressSelectedToolStripMenuItem,
            this.findToolStripMenuItem,
            this.findNextToolStripMenuItem,
            this.toolStripSeparator2,
            this.bookmarksToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.mergeToolStripMenuItem,
            this.unmergeToolStripMenuItem,
            this.applyAnnotationFileToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(189, 258);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::CTFViewer.Properties.Resources.Copy;
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(185, 6);
            // 
            // compressSelectedToolStripMenuItem
            // 
            this.compressSelectedToolStripMenuItem.Enabled = false;
            this.compressSelectedToolStripMenuItem.Name = "compressSelectedToolStripMenuItem";
            this.compressSelectedToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.compressSelectedToolStripMenuItem.Text = "Compress Selected";
            this.compressSelectedToolStripMenuItem.Visible = false;
            this.compressSelectedToolStripMenuItem.Click += new System.EventHandler(this.compressSelectedToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Image = global::CTFViewer.Properties.Resources.Find;
            this.findToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.findToolStripMenuItem.Text = "Find...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // findNextToolStripMenuItem
            // 
            this.findNextToolStripMenuItem.Name = "findNextToolStripMenuItem";
            this.findNextToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.findNextToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.findNextToolStripMenuItem.Text = "Find Next...";
            this.findNextToolStripMenuItem.Click += new System.EventHandler(this.findNextToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(185, 6);
            // 
            // bookmarksToolStripMenuItem
            // 
            this.bookmarksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleBookmarkToolStripMenuItem,
            this.clearBookmarksToolStripMenuItem,
            this.compressBookmarksToolStripMenuItem});
            this.bookmarksToolStripMenuItem.Image = global::CTFViewer.Properties.Resources.BOOK;
            this.bookmarksToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.bookmarksToolStripMenuItem.Name = "bookmarksToolStripMenuItem";
            this.bookmarksToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.bookmarksToolStripMenuItem.Text = "Bookmarks";
            // 
            // toggleBookmarkToolStripMenuItem
            // 
            this.toggleBookmarkToolStripMenuItem.Image = global::CTFViewer.Properties.Resources.Flag_red;
            this.toggleBookmarkToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleBookmarkToolStripMenuItem.Name = "toggleBookmarkToolStripMenuItem";
            this.toggleBookmarkToolStripMenuItem.ShortcutKeyDisplayString = "F9";
            this.toggleBookmarkToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.toggleBookmarkToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.toggleBookmarkToolStripMenuItem.Text = "Toggle On/Off";
            this.toggleBookmarkToolStripMenuItem.Click += new System.EventHandler(this.toggleBookmarkToolStripMenuItem_Click);
            // 
            // clearBookmarksToolStripMenuItem
            // 
            this.clearBookmarksToolStripMenuItem.Image = global::CTFViewer.Properties.Resources.Delete;
            this.clearBookmarksToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearBookmarksToolStripMenuItem.Name = "clearBookmarksToolStripMenuItem";
            this.clearBookmarksToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.clearBookmarksToolStripMenuItem.Text = "Clear All";
            this.clearBookmarksToolStripMenuItem.Click += new System.EventHandler(this.clearBookmarksToolStripMenuItem_Click);
            // 
            // compressBookmarksToolStripMenuItem
            // 
            this.compressBookmarksToolStripMenuItem.Enabled = false;
            this.compressBookmarksToolStripMenuItem.Image = global::CTFViewer.Properties.Resources.BOOK;
            this.compressBookmarksToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.compressBookmarksToolStripMenuItem.Name = "compressBookmarksToolStripMenuItem";
            this.compressBookmarksToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.compressBookmarksToolStripMenuItem.Text = "Compress";
            this.compressBookmarksToolStripMenuItem.Visible = false;
            this.compressBookmarksToolStripMenuItem.Click += new System.EventHandler(this.compressBookmarksToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Enabled = false;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Visible = false;
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Visible = false;
            // 
            // mergeToolStripMenuItem
            // 
            this.mergeToolStripMenuItem.Enabled = false;
            this.mergeToolStripMenuItem.Name = "mergeToolStripMenuItem";
            this.mergeToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.mergeToolStripMenuItem.Text = "Merge";
            this.mergeToolStripMenuItem.Visible = false;
            this.mergeToolStripMenuItem.Click += new System.EventHandler(this.mergeToolStripMenuItem_Click);
            // 
            // unmergeToolStripMenuItem
            // 
            this.unmergeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.placeholderToolStripMenuItem});
            this.unmergeToolStripMenuItem.Enabled = false;
            this.unmergeToolStripMenuItem.Name = "unmergeToolStripMenuItem";
            this.unmergeToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.unmergeToolStripMenuItem.Text = "Unmerge";
            this.unmergeToolStripMenuItem.Visible = false;
            // 
            // placeholderToolStripMenuItem
            // 
            this.placeholderToolStripMenuItem.Name = "placeholderToolStripMenuItem";
            this.placeholderToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.placeholderToolStripMenuItem.Text = "Placeholder";
            this.placeholderToolStripMenuItem.Visible = false;
            // 
            // applyAnnotationFileToolStripMenuItem
            // 
            this.applyAnnotationFileToolStripMenuItem.Enabled = false;
            this.applyAnnotationFileToolStripMenuItem.Name = "applyAnnotationFileToolStripMenuItem";
            this.applyAnnotationFileToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.applyAnnotationFileToolStripMenuItem.Text = "Apply Annotation File...";
            this.applyAnnotationFileToolStripMenuItem.Visible = false;
            this.applyAnnotationFileToolStripMenuItem.Click += new System.EventHandler(this.applyAnnotationFileToolStripMenuItem_Click);
            // 
            // mergeFileDialog
            // 
            this.mergeFileDialog.DefaultExt = "*.ctb";
            this.mergeFileDialog.FileName = "mergeFileDialog";
            this.mergeFileDialog.Filter = "CTF binary log file Version 1|*.binfile.*.log|CTF binary log file Version 2|*.ctb";
            // 
            // annotationFileDialog
            // 
            this.annotationFileDialog.DefaultExt = "*.xml";
            this.annotationFileDialog.FileName = "annotationFileDialog";
            this.annotationFileDialog.Filter = "CTF Annotations|*.xml";
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelLinesShown,
            this.toolStripStatusLabelLinesHidden});
            this.statusStrip.Location = new System.Drawing.Point(0, 152);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(508, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelLinesShown
            // 
            this.toolStripStatusLabelLinesShown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelLinesShown.Name = "toolStripStatusLabelLinesShown";
            this.toolStripStatusLabelLinesShown.Size = new System.Drawing.Size(73, 17);
            this.toolStripStatusLabelLinesShown.Text = "Lines Shown: ";
            // 
            // toolStripStatusLabelLinesHidden
            // 
            this.toolStripStatusLabelLinesHidden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelLinesHidden.Name = "toolStripStatusLabelLinesHidden";
            this.toolStripStatusLabelLinesHidden.Padding = new System.Windows.Forms.Padding(0, 0, 50, 0);
            this.toolStripStatusLabelLinesHidden.Size = new System.Drawing.Size(121, 17);
            this.toolStripStatusLabelLinesHidden.Text = "Lines Hidden:";
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.NotifyFilter = System.IO.NotifyFilters.Size;
            this.fileSystemWatcher.SynchronizingObject = this;
            // 
            // listViewControl
            // 
            this.listViewControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewControl.CheckBoxes = true;
            this.listViewControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnBookmark,
            this.columnTime,
            this.columnComponent,
            this.columnThread,
            this.columnEvent,
            this.columnData});
            this.listViewControl.FullRowSelect = true;
            this.listViewControl.GridLines = true;
            this.listViewControl.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewControl.HideSelection = false;
            this.listViewControl.Location = new System.Drawing.Point(0, 0);
            this.listViewControl.MultiSelect = false;
            this.listViewControl.Name = "listViewControl";
            this.listViewControl.OwnerDraw = true;
            this.listViewControl.Size = new System.Drawing.Size(508, 149);
            this.listViewControl.TabIndex = 0;
            this.listViewControl.UseCompatibleStateImageBehavior = false;
            this.listViewControl.View = System.Windows.Forms.View.Details;
            this.listViewControl.VirtualMode = true;
            this.listViewControl.Visible = false;
            this.listViewControl.SelectedIndexChanged += new System.EventHandler(this.listViewControl_SelectedIndexChanged);
            this.listViewControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewControl_KeyDown);
            this.listViewControl.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewControl_RetrieveVirtualItem);
            this.listViewControl.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.listViewControl_CacheVirtualItems);
            // 
            // columnBookmark
            // 
            this.columnBookmark.Name = "columnBookmark";
            this.columnBookmark.Text = " ";
            // 
            // columnTime
            // 
            this.columnTime.Name = "columnTime";
            this.columnTime.Text = "Time";
            this.columnTime.Width = 38;
            // 
            // columnComponent
            // 
            this.columnComponent.Name = "columnComponent";
            this.columnComponent.Text = "Component";
            this.columnComponent.Width = 69;
            // 
            // columnThread
            // 
            this.columnThread.Name = "columnThread";
            this.columnThread.Text = "Thread";
            this.columnThread.Width = 49;
            // 
            // columnEvent
            // 
            this.columnEvent.Name = "columnEvent";
            this.columnEvent.Text = "Event ID";
            this.columnEvent.Width = 57;
            // 
            // columnData
            // 
            this.columnData.Name = "columnData";
            this.columnData.Text = "Data";
            this.columnData.Width = 38;
            // 
            // CTFViewerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.listViewControl);
            this.Name = "CTFViewerControl";
            this.Size = new System.Drawing.Size(508, 174);
            this.Enter += new System.EventHandler(this.CTFViewerControl_Enter);
            this.ParentChanged += new System.EventHandler(this.CTFViewerControl_ParentChanged);
            this.SizeChanged += new System.EventHandler(this.CTFViewerControl_SizeChanged);
            this.contextMenu.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
