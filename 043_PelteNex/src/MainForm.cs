/*
 * Main window of a Windows Forms viewer for categorized system data, which it either gathers from
 * the local machine or loads from a saved log. A tree of Category nodes drives a details ListView
 * of Factoid rows: selecting a node rebuilds the column layout and refills the rows. A collapsible
 * search-results panel links each hit back to its tree node and row. The shared DallaTia instance
 * holds TopCategory, which LoadLog replaces and RefreshFromLocalMachine regenerates. The log
 * constructor sets startWithLog before the Load event runs, so Load skips gathering local data,
 * and menu items are toggled between local-machine mode and loaded-log mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PelteNex.Properties;

namespace PelteNex
{
    public sealed partial class MainForm : Form
    {
        /// <summary>
        /// Attached to listViewMain as its item sorter. Column clicks change its SortColumn and
        /// Order, and AddToListView resets them each time the list is refilled.
        /// </summary>
        private readonly ListViewColumnSorter _lvwColumnSorter;
        /// <summary>
        /// Single data object for the whole form; every tree and list refresh reads its
        /// TopCategory.
        /// </summary>
        private readonly DallaTia _mfsiProcess;
        private string _logFileName;
        /// <summary>
        /// True only when the log constructor found and loaded its file; MainForm_Load reads it to
        /// skip local data gathering and to keep the log title.
        /// </summary>
        private bool startWithLog;

        /// <summary>
        /// Chains to this() so that the controls, the sorter and _mfsiProcess exist before LoadLog
        /// uses them.
        /// </summary>
        public MainForm(string log)
            : this()
        {
            if (File.Exists(log))
            {
                LoadLog(log);
                startWithLog = true;
            }
            else
            {
                MessageBox.Show("File does not exist: " + log, "Opening log file ...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Ends the process with exit code 2 before the form is ever shown, when the given
                // path does not exist.
                Environment.Exit(2);
            }
        }


        public MainForm()
        {
            InitializeComponent();
            // Drag and drop: DragEnter accepts only file drops, and DragDrop loads the dropped
            // file as a log.
            AllowDrop = true;
            DragEnter += MainForm_DragEnter;
            DragDrop += MainForm_DragDrop;
            
            _lvwColumnSorter = new ListViewColumnSorter();
            // Attached here, before any rows are added, so every later Sort call uses this
            // comparer.
            listViewMain.ListViewItemSorter = _lvwColumnSorter;
            _mfsiProcess = new DallaTia();
            listViewMain.FullRowSelect = true;
            listViewMain.AllowColumnReorder = true;
        }

        /// <summary>
        /// For any other data format Effect keeps its default of None, so the drop is refused.
        /// </summary>
        private static void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is loaded; any others are ignored.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            LoadLog(files[0]);
        }

        /// <summary>
        /// Runs after the constructors. When a log was loaded, TopCategory already holds the log
        /// data, so LoadFormData shows the log instead of local data.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (!startWithLog)
            {
                _mfsiProcess.GenerateCurrentDataSet();
            }
            
            _mfsiProcess.LoadFormData(treeView1, listViewMain, _mfsiProcess.TopCategory);
            // The Type column starts hidden; treeView1_AfterSelect inserts it again for registry
            // and process nodes.
            listViewMain.Columns.Remove(detailsColumnType);
            // Resized after the removal so the new last column fills the remaining width.
            ListViewMainResizeLastColumn();
            ListViewSRResizeLastColumn();
            treeView1.HideSelection = false;
            listViewMain.HideSelection = false;
            // When started with a log, the title set by LoadLog (application title plus log name)
            // is kept.
            if (!startWithLog)
            {
                Text = Resources.ApplicationTitle;
            }

        }

        /// <summary>
        /// Chooses the column layout from the selected node's Name. Names containing
        /// HKEY_LOCAL_MACHINE or "Category - Processes" get three columns with Type in the middle,
        /// and every other node gets two. For example, selecting "Category - Services" removes Type
        /// and labels the columns Service and State. The rows are then refilled and any search hit
        /// is re-selected.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (treeView1.SelectedNode.Name.Contains(@"HKEY_LOCAL_MACHINE")
                    || treeView1.SelectedNode.Name.Contains("Category - Processes"))
            {
                if (!listViewMain.Columns.Contains(detailsColumnType))
                {
                    // Index 1 puts Type between name and value, matching AddToListView, which adds
                    // RegType as the second subitem.
                    listViewMain.Columns.Insert(1,detailsColumnType);
                }
                if(treeView1.SelectedNode.Name.Contains("Category - Processes"))
                {
                    detailsColumnName.Text = "Image Name";
                    detailsColumnType.Text = Helper.ProcessIdTitle;
                    detailsColumnValue.Text = "Command Line";
                    detailsColumnType.Width = 100;
                }
                else
                {
                    detailsColumnName.Text = "Key";
                    detailsColumnType.Text = "Type";
                    detailsColumnValue.Text = "Value";
                    detailsColumnType.Width = 150;
                }
            }
            else
            {
                if (listViewMain.Columns.Contains(detailsColumnType))
                {
                    listViewMain.Columns.Remove(detailsColumnType);
                }
                switch (treeView1.SelectedNode.Name)
                {
                    case "Category - Services":
                        detailsColumnName.Text = "Service";
                        detailsColumnValue.Text = "State";
                        break;
                    case "Category - Environment":
                        detailsColumnName.Text = "Variable";
                        detailsColumnValue.Text = "Value";
                        break;
                    default:
                        detailsColumnName.Text = "Item";
                        detailsColumnValue.Text = "Value";
                        break;
                }
            }
            // Untagged nodes, and categories that match MyNameOrParentIs for Licensing, Network or
            // timings, are filled with sorting off, so their rows keep the order of the fact list.
            var c = treeView1.SelectedNode.Tag as Category;
            if (c == null || c.MyNameOrParentIs("Category - Licensing") || c.MyNameOrParentIs("Category - Network") || c.MyNameOrParentIs("timings"))
                AddToListView(listViewMain, treeView1.SelectedNode, true, false);
            else
                AddToListView(listViewMain, treeView1.SelectedNode, true, true);

            // Refilling the list drops the selection, so the current search hit is looked up
            // again.
            HighlightSearchItemInMainView();
        }

        /// <summary>
        /// Acts only while the search panel is open and a result is selected. A row matches when
        /// its text equals the result's item column and its value cell equals the result's value
        /// column. The value sits at subitem 1 when the Factoid has no RegType, and at subitem 2
        /// when it has one, because the Type cell shifts it right. For example, a fact with RegType
        /// "REG_SZ" has the row cells Item, REG_SZ, Value, so index 2 is compared.
        /// </summary>
        private void HighlightSearchItemInMainView()
        {
            if (TopContainer.Panel2Collapsed==false && listViewSearchResults.SelectedItems.Count > 0)
            {

                foreach (ListViewItem ThisItem in listViewMain.Items)
                {
                    Factoid ThisFactoid = ThisItem.Tag as Factoid;
                    if ((listViewSearchResults.SelectedItems[0].SubItems[1].Text == ThisItem.Text)
                        && ((String.IsNullOrEmpty(ThisFactoid.RegType) && (listViewSearchResults.SelectedItems[0].SubItems[2].Text == ThisItem.SubItems[1].Text))
                            || (!String.IsNullOrEmpty(ThisFactoid.RegType) && (listViewSearchResults.SelectedItems[0].SubItems[2].Text == ThisItem.SubItems[2].Text)
                            )))
                    {
                        // Deselects the first selected row before selecting the match.
                        if (listViewMain.SelectedItems.Count > 0)
                            listViewMain.SelectedItems[0].Selected = false;
                        ThisItem.Selected = true;
                        ThisItem.EnsureVisible();
                        listViewMain.Focus();
                        // Stops at the first matching row.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Saves a log and then zips it; if either step returns null, it stops without a message.
        /// On success, Explorer's /select switch opens the folder with the zip highlighted.
        /// </summary>
        private void createZipPackageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _logFileName = _mfsiProcess.SaveLogFile(false, null, null);
            if (_logFileName==null) return;

            // Zips the log file that was just saved.
            string zipFileName = _mfsiProcess.SaveZipFile(_logFileName, true, null);
            if (zipFileName == null)
            {
                return;
            }
            Process browserStarter = new Process
                                                 {
                                                     StartInfo =
                                                         {
                                                             UseShellExecute = true,
                                                             FileName = "explorer.exe",
                                                             Arguments = "/select," + zipFileName
                                                         }
                                                 };
            browserStarter.Start();
        }

        private void viewInBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process browserStarter = new Process
                                                 {
                                                     StartInfo =
                                                         {
                                                             UseShellExecute = true,
                                                             FileName = string.Format("file://{0}", _logFileName)
                                                         }
                                                 };
            browserStarter.Start();
        }

        /// <summary>
        /// Sorting is turned off, with the icon cleared, for the same categories that AddToListView
        /// fills unsorted. Clicking the current sort column switches Descending to Ascending and
        /// any other order to Descending; clicking a new column always starts Ascending. For
        /// example, clicking column 2 twice gives Ascending, then Descending.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            var c = treeView1.SelectedNode.Tag as Category;
            if (c==null || c.MyNameOrParentIs("Category - Licensing") || c.MyNameOrParentIs("Category - Network") || c.MyNameOrParentIs("timings"))
            {
                _lvwColumnSorter.Order = SortOrder.None;
                ListViewColumnSorter.SetSortIcon(listViewMain, e.Column, SortOrder.None);
                return;
            }
            if (e.Column == _lvwColumnSorter.SortColumn)
            {
                if (_lvwColumnSorter.Order == SortOrder.Descending)
                {
                    _lvwColumnSorter.Order = SortOrder.Ascending;
                    ListViewColumnSorter.SetSortIcon(listViewMain, e.Column, SortOrder.Ascending);
                }
                else
                {
                    _lvwColumnSorter.Order = SortOrder.Descending;
                    ListViewColumnSorter.SetSortIcon(listViewMain, e.Column, SortOrder.Descending);
                }
            }
            else
            {
                SortOrder nextOrder=SortOrder.Ascending;
                _lvwColumnSorter.SortColumn = e.Column;
                _lvwColumnSorter.Order = nextOrder;
                ListViewColumnSorter.SetSortIcon(listViewMain, e.Column, nextOrder);
            }
            // Re-sorts the rows with the sorter's new column and order.
            listViewMain.Sort();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes null instead of a path, unlike drag and drop and the log constructor.
            LoadLog(null);
        }

        /// <summary>
        /// When LoadLogFileAsCategory returns null, TopCategory is kept and the previous data is
        /// shown again, but the title and menus still switch to log mode. In log mode only Close is
        /// enabled, and save, zip, email and refresh stay off until RefreshFromLocalMachine turns
        /// them back on.
        /// </summary>
        private void LoadLog(string log)
        {
            string customer;
            var newCat = _mfsiProcess.LoadLogFileAsCategory(log, out customer);
            if(newCat!=null)
                _mfsiProcess.TopCategory = newCat;
            _logFileName = customer;
            _mfsiProcess.LoadFormData(treeView1, listViewMain, _mfsiProcess.TopCategory);
            Text = Resources.ApplicationTitle + Resources.Title_Delimiter + _logFileName;
            closeToolStripMenuItem.Enabled = true;
            createZipPackageToolStripMenuItem.Enabled = false;
            createEmailZipToolStripMenuItem.Enabled = false;
            refreshToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// A null or empty save result returns early and keeps the previous _logFileName; on
        /// success the saved file is shown selected in Explorer.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string logFileName = _mfsiProcess.SaveLogFile(true, null, null);
            if(String.IsNullOrEmpty(logFileName)) {return;}
            _logFileName = logFileName;
            if (_logFileName == null) return;
            Process browserStarter = new Process
                                                 {
                                                     StartInfo =
                                                         {
                                                             UseShellExecute = true,
                                                             FileName = "explorer.exe",
                                                             Arguments = "/select," + _logFileName
                                                         }
                                                 };
            browserStarter.Start();
        }

        /// <summary>
        /// Closing a log means discarding it by gathering the local machine's data again.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshFromLocalMachine();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog();
        }

        /// <summary>
        /// Runs only in local mode: LoadLog appends a delimiter and the log name to the title, so
        /// the title equals the bare application title only after a local refresh or a start
        /// without a log.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Text == Resources.ApplicationTitle)
            { 
                RefreshFromLocalMachine();
            }
        }

        /// <summary>
        /// Shows the wait cursor while the data is gathered, then rebuilds the tree and list and
        /// restores local-mode menus and the bare title. refreshToolStripMenuItem_Click depends on
        /// that title.
        /// </summary>
        private void RefreshFromLocalMachine()
        {
            Cursor.Current = Cursors.WaitCursor;
            _mfsiProcess.GenerateCurrentDataSet();
            _mfsiProcess.LoadFormData(treeView1, listViewMain, _mfsiProcess.TopCategory);
            closeToolStripMenuItem.Enabled = false;
            createZipPackageToolStripMenuItem.Enabled = true;
            createEmailZipToolStripMenuItem.Enabled = true;
            refreshToolStripMenuItem.Enabled = true;
            saveToolStripMenuItem.Enabled = true;
            Text = Resources.ApplicationTitle;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the context menu only when the right click lands on the focused row.
        /// </summary>
        private void listView1_MouseClick(object sender, MouseEventArgs e)
        {
            if(e.Button== MouseButtons.Right)
            {
                if(listViewMain.FocusedItem.Bounds.Contains(e.Location))
                {
                    contextMenuStrip1.Show(Cursor.Position);
                }
            }
        }

        private void contextStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            CopySelected();
        }

        /// <summary>
        /// Copies each selected row as one line, with its cells joined by tabs and ending in CRLF.
        /// For example, the cells "Path" and "C:\x" become "Path\tC:\x\r\n". SubItems always holds
        /// at least the item text, so the Remove call always drops the trailing tab.
        /// </summary>
        internal void CopySelected()
        {
            if (listViewMain.SelectedItems.Count == 0) return;
            var sb=new StringBuilder();
            foreach (ListViewItem lvi in listViewMain.SelectedItems)
            {
                foreach (ListViewItem.ListViewSubItem sbi in lvi.SubItems)
                {
                    sb.Append(sbi.Text);
                    sb.Append("\t");
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append("\r\n");
            }
            Clipboard.SetDataObject(sb.ToString());
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewMain.Items) item.Selected = true;
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopySelected();
        }

        private void selectAllContextStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewMain.Items) item.Selected = true;
        }


        /// <summary>
        /// Cancelling the dialog changes nothing. Otherwise the results replace the search list,
        /// the panel opens, and the first result is selected and navigated to. When nothing
        /// matches, the list holds a single untagged message row, which SearchItemSelected ignores.
        /// </summary>
        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FindForm form3 = new FindForm {StartPosition = FormStartPosition.CenterParent};
            if (form3.ShowDialog() != DialogResult.OK) return;
            string searchText = form3.TheSearchText;
            var results=_mfsiProcess.Search(searchText);
            AddToSearchResultsView(listViewSearchResults, results, true, false);
            TopContainer.Panel2Collapsed = false;
            listViewSearchResults.Items[0].Selected = true;
            listViewSearchResults.Items[0].EnsureVisible();
            SearchItemSelected();
            Point _defaultLocation = searchResultsCloseButton.Location;
            // Places the close button so its right edge meets the right edge of the results panel.
            _defaultLocation.X = TopContainer.Panel2.Size.Width - searchResultsCloseButton.Size.Width;
            searchResultsCloseButton.Location = _defaultLocation;
            findNextToolStripMenuItem.Enabled = true;
            findPreviousToolStripMenuItem.Enabled = true;
        }

        private void listView1_SizeChanged(object sender, EventArgs e)
        {
            ListViewMainResizeLastColumn();
        }

        private void ListViewMainResizeLastColumn()
        {
            // A width of -2 makes a WinForms ListView column stretch to fill the remaining width.
            listViewMain.Columns[listViewMain.Columns.Count - 1].Width = -2;
        }

        private void ListViewSRResizeLastColumn()
        {
            // The first two columns get fixed widths and the last one fills the rest.
            listViewSearchResults.Columns[0].Width = 314;
            listViewSearchResults.Columns[1].Width = 185;
            listViewSearchResults.Columns[listViewSearchResults.Columns.Count - 1].Width = -2;
        }

        private void listViewSearchResults_SizeChanged(object sender, EventArgs e)
        {
            ListViewSRResizeLastColumn();
        }

        private void listViewSearchResults_SelectedIndexChanged()
        {
        }

        private void listViewSearchResults_MouseClick(object sender, MouseEventArgs e)
        {
            SearchItemSelected();
        }

        /// <summary>
        /// A result's Tag is a Category, and tree nodes are keyed by Category.Name, so Nodes.Find
        /// searches every level for that key. SelectedNode is set only when it changes, because the
        /// assignment raises AfterSelect, which refills the list. HighlightSearchItemInMainView is
        /// then called directly to cover the case where the node was already selected.
        /// </summary>
        private void SearchItemSelected()
        {
            if(listViewSearchResults.SelectedItems.Count<=0)return;
            Category c=listViewSearchResults.SelectedItems[0].Tag as Category;
            if (c == null) return;
            var nodeArray = treeView1.Nodes.Find(c.Name, true);
            if(nodeArray.Length==0) return;
            if(!ReferenceEquals(nodeArray[0],treeView1.SelectedNode))treeView1.SelectedNode = nodeArray[0];
            HighlightSearchItemInMainView();
        }

        /// <summary>
        /// With nothing selected, it starts at the first result; on the last result it does
        /// nothing.
        /// </summary>
        private void findNextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selIndex=-1;
            if(listViewSearchResults.SelectedIndices.Count>0)
            {
                selIndex= listViewSearchResults.SelectedIndices[0];
                if (selIndex < listViewSearchResults.Items.Count-1)
                {
                    listViewSearchResults.Items[selIndex+1].Selected = true;
                    listViewSearchResults.Items[selIndex+1].EnsureVisible();
                    SearchItemSelected();
                }
            }
            else
            {
                listViewSearchResults.Items[0].Selected = true;
                listViewSearchResults.Items[0].EnsureVisible();
                SearchItemSelected();
            }

        }

        private void searchResultsCloseButton_MouseClick(object sender, MouseEventArgs e)
        {
            TopContainer.Panel2Collapsed = true;
        }

        /// <summary>
        /// Does nothing with no selection or at the first result; otherwise it deselects the
        /// current result before selecting the one above.
        /// </summary>
        private void findPreviousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewSearchResults.SelectedIndices.Count == 0) return;
            int selIndex = listViewSearchResults.SelectedIndices[0];
            if (selIndex > 0)
            {
                listViewSearchResults.Items[selIndex].Selected = false;
                listViewSearchResults.Items[selIndex-1].Selected = true;
                listViewSearchResults.Items[selIndex-1].EnsureVisible();
                SearchItemSelected();
            }
        }

        /// <summary>
        /// Adds the root node keyed by Name and labelled with Description, or with Name when
        /// Description is null. That key is what the Nodes.Find lookups here search for;
        /// DallaTia.TreeBuild adds the children.
        /// </summary>
        internal static void BuildTreeView(TreeView tv, Category rootCat)
        {
            TreeNode tn = tv.Nodes.Add(rootCat.Name, rootCat.Description ?? rootCat.Name);
            tn.Tag = rootCat;
            DallaTia.TreeBuild(tn, rootCat);
        }

        /// <summary>
        /// If the node has no Category tag, it returns before clearing, so the list keeps its old
        /// rows.
        /// </summary>
        internal static void AddToListView(ListView lv, TreeNode selectedTreeNode, bool clearItems, bool sortList)
        {
            var cat = selectedTreeNode.Tag as Category;
            if (cat == null) return;
            AddToListView(lv, cat.facts, clearItems, sortList);
        }

        /// <summary>
        /// Searches every level and expands only the first node with the given key.
        /// </summary>
        internal static void ExpandNode(TreeView tv, string nodename, bool all)
        {
            var nodeList = tv.Nodes.Find(nodename, true);
            if(nodeList.Length<=0) return;
            if(all)
            {
                nodeList[0].ExpandAll();
            }
            else
            {
                nodeList[0].Expand();
            }
        }

        /// <summary>
        /// Sorts the children of the first node with the given key, recursively; the node itself
        /// keeps its place.
        /// </summary>
        internal static void SortNodes(TreeView tv, string nodename)
        {
            var nodeList = tv.Nodes.Find(nodename, true);
            if(nodeList.Length<=0) return;
            SortNodes(nodeList[0].Nodes);
        }


        /// <summary>
        /// Besides hiding the results panel, this handler disables find next and find previous.
        /// </summary>
        private void searchResultsCloseButton_MouseClick_1(object sender, MouseEventArgs e)
        {
            TopContainer.Panel2Collapsed = true;
            findNextToolStripMenuItem.Enabled = false;
            findPreviousToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// The tooltip shows the category's path, built by prepending each ancestor's Description
        /// with "|". For example, a category under Root and then Software gives
        /// "Root|Software|Foo".
        /// </summary>
        private void listViewSearchResults_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            var sb = new StringBuilder();
            var cat=e.Item.Tag as Category;
            if (cat == null) return;
            sb.Append(cat.Description);
            for (var c = cat.ParentCategory; c != null;c=c.ParentCategory )
            {
                sb.Insert(0, c.Description + @"|");
            }
            toolTip1.SetToolTip(listViewSearchResults, sb.ToString());
        }

        /// <summary>
        /// Saves a log, then asks for the email details; a blank SC number is sent as
        /// "&lt;unknown&gt;".
        /// </summary>
        private void createEmailLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _logFileName = _mfsiProcess.SaveLogFile(false, null, null);
            if (_logFileName == null) return;
            EmailLogForm form = new EmailLogForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                Helper.SendMailToSupport(_logFileName, form.FromAddress.Text, form.Notes.Text,
                                  string.IsNullOrEmpty(form.SCNumber.Text) ? "<unknown>" : form.SCNumber.Text);
            }
        }

        /// <summary>
        /// Copy and Select All in the main menu work only while the main list has focus.
        /// </summary>
        private void listViewMain_Enter(object sender, EventArgs e)
        {
            copyToolStripMenuItem.Enabled = true;
            selectAllToolStripMenuItem.Enabled = true;
        }

        private void listViewMain_Leave(object sender, EventArgs e)
        {
            copyToolStripMenuItem.Enabled = false;
            selectAllToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Clears all three sort icons. sortList sets the sorter to column 0 Ascending; otherwise
        /// Order is set to None so the rows keep the list order. Each "LINEBREAK" marker after the
        /// first one becomes a blank, untagged row with two empty cells. For example, A, LINEBREAK,
        /// B, LINEBREAK, C shows as A, B, blank row, C.
        /// </summary>
        internal static void AddToListView(ListView lv, List<Factoid> factList, bool clearItems, bool sortList)
        {
            if (clearItems)
            {
                lv.Items.Clear();
            }
            var lvic = lv.ListViewItemSorter as ListViewColumnSorter;
            ListViewColumnSorter.SetSortIcon(lv, 0, SortOrder.None);
            ListViewColumnSorter.SetSortIcon(lv, 1, SortOrder.None);
            ListViewColumnSorter.SetSortIcon(lv, 2, SortOrder.None);
            if (sortList)
            {
                lvic.SortColumn = 0;
                lvic.Order = SortOrder.Ascending;
            }
            else
            {
                if (lvic.Order != SortOrder.None)
                {
                    lvic.Order = SortOrder.None;
                }
            }
            // This flag is never reset, so only the first marker in the whole list is dropped.
            bool alreadyHadABreak = false;
            foreach (var f in factList)
            {
                if (f.Item == "LINEBREAK")
                {
                    if (!alreadyHadABreak)
                    {
                        alreadyHadABreak = true;
                    }
                    else
                    {
                        ListViewItem lvi = new ListViewItem("");
                        lvi.SubItems.Add("");
                        lv.Items.Add(lvi);
                    }
                }
                else
                {
                    var lvItem = new ListViewItem(f.Item);
                    // A RegType adds a middle cell, which moves the value to subitem 2.
                    if (!string.IsNullOrEmpty(f.RegType))
                    {
                        lvItem.SubItems.Add(f.RegType);
                    }
                    lvItem.SubItems.Add(f.Value);
                    lvItem.Tag = f;
                    lv.Items.Add(lvItem);
                }
            }
        }

        /// <summary>
        /// The tooltip is cleared first so that an old tip does not stay on another row. A value
        /// gets a tooltip only when it has at least 100 characters and its drawn width is wider
        /// than its cell. factIndex picks the value cell in the same way as
        /// HighlightSearchItemInMainView.
        /// </summary>
        private void listViewMain_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            var sb = new StringBuilder();
            Factoid fact = e.Item.Tag as Factoid;
            toolTip1.SetToolTip(listViewMain, "");
            if (fact == null) return;
            if (fact.Value==null)return;
            if(fact.Value.Length < 100) return;
            int factIndex = 1;
            if (!String.IsNullOrEmpty(fact.RegType)) factIndex = 2;
            float strWidth;
            using (Graphics g = listViewMain.CreateGraphics())
            {
                strWidth = g.MeasureString(e.Item.SubItems[factIndex].Text, e.Item.SubItems[factIndex].Font).Width;
            }
            if (e.Item.SubItems[factIndex].Bounds.Width < strWidth)
            {
                sb.Append(fact.Value);
                toolTip1.SetToolTip(listViewMain, sb.ToString());
            }
        }

        /// <summary>
        /// Each hit becomes a row of category description, item and value, and Category hits show
        /// "-" in the last two cells. The Tag is always a Category (the fact's own or the hit
        /// itself), which SearchItemSelected needs in order to navigate; objects of any other type
        /// are skipped.
        /// </summary>
        private static void AddToSearchResultsView(ListView lv, List<object> factList, bool clearItems, bool sortList)
        {
            if (clearItems)
            {
                lv.Items.Clear();
            }
            if (factList.Count == 0)
            {
                lv.Items.Add("No matching items found.");
                return;
            }
            foreach (var o in factList)
            {
                if(o is Factoid)
                {
                    var f=o as Factoid;
                    var lvi=new ListViewItem(f.Category.Description);
                    lvi.SubItems.Add(f.Item);
                    lvi.Tag = f.Category;
                    lvi.SubItems.Add(f.Value);
                    lv.Items.Add(lvi);
                }
                else if(o is Category)
                {
                    var c=o as Category;
                    var lvi = new ListViewItem(c.Description);
                    lvi.SubItems.Add("-");
                    lvi.Tag = c;
                    lvi.SubItems.Add("-");
                    lv.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Sorts depth first: each level is sorted before its children are.
        /// </summary>
        internal static void SortNodes(TreeNodeCollection collection)
        {
            Sort(collection);
            foreach (TreeNode tn in collection)
            {
                if (tn.Nodes.Count > 0)
                {
                    SortNodes(tn.Nodes);
                }
            }
        }

        /// <summary>
        /// TreeNodeCollection has no sort of its own, so the nodes are copied out, sorted and added
        /// back; each node keeps its Tag and child nodes.
        /// </summary>
        internal static void Sort(TreeNodeCollection collection)
        {
            TreeNode[] nodes = new TreeNode[collection.Count];
            collection.CopyTo(nodes, 0);
            Array.Sort(nodes, new TreeNodeComparer());
            collection.Clear();
            collection.AddRange(nodes);
        }

        /// <summary>
        /// Compares the display Text ordinally, so the order is case-sensitive and uppercase comes
        /// before lowercase: "Zeta" sorts before "alpha".
        /// </summary>
        internal class TreeNodeComparer : IComparer
        {
            public int Compare(object x, object y)
            {

                TreeNode node1 = (TreeNode)x;
                TreeNode node2 = (TreeNode)y;

                return string.Compare(node1.Text, node2.Text, StringComparison.Ordinal);
            }
        }
    }
}
