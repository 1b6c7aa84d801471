namespace CybeRa.UIBlocks.SmsManager {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using SOLRITOR.Communication;
    using SOLRITOR.Utils;
    using CybeRa.UIBlocks.Interfaces;
    using LangSupport;

    public class cFolderBrowser {
        TreeList treeList;                          // the main element of this UI block
        TreeListColumn colName;                     // the column with folder names
        iSmsRepository msgRep;                      // reference to message repository
        TextEngine textEngine;                      // language support
        PopupMenu popupMenu;                        // popup menu for folder operations
        RibbonPageGroup ribbonPageGroup;            // toolbar buttons for folder operations
        BarButtonItem btnMkDir, btnRmDir, btnRnDir, btnEmDir;
        ToolTipController toolTipController;        // ToolTip controller
        TreeListNode nodeInbox = null;              // Inbox node
        int newMessages = 0;                        // number of new unread messages
        TreeListNode savedFocused = null;           // node focused before popup menu appeared

        Dictionary<TreeListNode, Rectangle> nodeBounds = new Dictionary<TreeListNode, Rectangle>();     // Bounding rectangles for node cells - auxiliary for showing hints in edit mode
        string savedBeforeEdit = String.Empty;          // name of folder before cell edit started
        bool focusedNodeChangeEnabled = true;           // disable FocusedNodeChanged event while rebuilding folder tree
        bool needRestoreFocused = false;                // restore focused element after MessageBox caused by right click
        List<iMessage> draggedMessages = null;          // list of dragged messages
        iFolder folderDragTo = null;                    // folder that is currently under the cursor
        iFolder selectedFolder = null;                  // currently selected iFolder object

        public event EventHandler<TypedEventArgs<iFolder>> ShowFolderContents;
        public event EventHandler PathChanged;
        public event EventHandler<CopyMoveEventArgs> CopyMoveSelectedMessages;
        public event EventHandler ShowSmsChat;
        public iFolder SelectedFolder { get { return selectedFolder; } }
        public TextEngine TextEngine {
            set {
                if (value == null) throw new ArgumentNullException("TextEngine", "FolderBrowseru byla předána nulová reference místo objektu třídy TextEngine");
                textEngine = value;
                ChangeLanguage();
            }
        }

        /// <summary>
        /// The fbdata order is fixed: tree list, repository, text engine, popup menu, ribbon group,
        /// tooltip controller.
        /// </summary>
        public cFolderBrowser(object[] fbdata) {
            treeList = (TreeList)fbdata[0];
            colName = treeList.Columns[0];
            msgRep = (iSmsRepository)fbdata[1];
            textEngine = (TextEngine)fbdata[2];
            popupMenu = (PopupMenu)fbdata[3];
            ribbonPageGroup = (RibbonPageGroup)fbdata[4];
            toolTipController = (ToolTipController)fbdata[5];
            // The ribbon group's first four links must be make, rename, empty and remove, in that
            // order.
            btnMkDir = ribbonPageGroup.ItemLinks[0].Item as BarButtonItem;
            btnRnDir = ribbonPageGroup.ItemLinks[1].Item as BarButtonItem;
            btnEmDir = ribbonPageGroup.ItemLinks[2].Item as BarButtonItem;
            btnRmDir = ribbonPageGroup.ItemLinks[3].Item as BarButtonItem;
            AddEventHandlers();                     // some events are processed by itself
        }

        // This sub builds tree with maildir folders. Tags of nodes contain references to iFolder objects.
        private void _CreateFolderStructure() {
            treeList.Nodes.Clear();                 // clear tree
            CreateSubNodes(null, msgRep.FolderRoot);   // create tree from maildir directories
            // The "SMS Chat" node is added last with no tag, after all maildir folders.
            TreeListNode node = treeList.AppendNode(new String[] { "SMS Chat" }, null);
        }

        // With this sub can be set count of new messages. It is called from form - see: cSmsManagerMini
        private void _SetNewMessages(int count) {
            if (nodeInbox == null) return;
            // An unchanged count skips relabeling and redrawing; before the tree is built there is
            // no Inbox node and the call does nothing.
            if (count == newMessages) return;
            newMessages = count;
            // Example: with 3 new messages the Inbox node reads "Inbox (3)"; with 0 the plain name
            // is shown and the node is no longer bold.
            if (newMessages > 0) nodeInbox[0] = String.Format("{0} ({1})", textEngine.GetText(msgRep.FolderInbox.TextID), newMessages);
            else nodeInbox[0] = textEngine.GetText(msgRep.FolderInbox.TextID);
            treeList.InvalidateNode(nodeInbox);
        }

        private void _Refresh() {
            // Only the expansion of root-level nodes is recorded, so expansion of deeper nodes is
            // not restored after the rebuild.
            List<iFolder> expanded = new List<iFolder>(treeList.Nodes.Count);
            foreach (TreeListNode node in treeList.Nodes) {
                if (node.Expanded) expanded.Add(node.Tag as iFolder);
            }

            // Rebuilding sets focus on new nodes; with the flag off, FocusedNodeChanged skips
            // re-reading the folder and raising ShowFolderContents, so selectedFolder stays as the
            // folder to refocus below.
            focusedNodeChangeEnabled = false;       // FocusedNodeChanged event while rebuilding the tree is not wanted
            CreateFolderStructure();                // folder tree is recreated fully
            focusedNodeChangeEnabled = true;

            // recover expanded and focused nodes; each node's children are appended to the list, so
            // a selected subfolder is focused again too
            List<TreeListNode> nodes = new List<TreeListNode>();
            foreach (TreeListNode node in treeList.Nodes) nodes.Add(node);
            for (int i = 0; i < nodes.Count; i++) {
                TreeListNode node = nodes[i];
                foreach (TreeListNode child in node.Nodes) nodes.Add(child);
                iFolder folder = node.Tag as iFolder;
                if (folder != null) {
                    // Nodes are matched to the old ones through iFolder.Equals, because every
                    // TreeListNode is new after the rebuild.
                    if (folder.Equals(selectedFolder)) treeList.SetFocusedNode(node);
                    if (expanded.Contains(folder)) node.Expanded = true;
                }
            }
        }


        private void AddEventHandlers() {
            treeList.AfterCollapse += treeList_AfterCollapse;
            treeList.AfterExpand += treeList_AfterExpand;
            treeList.CellValueChanging += treeList_CellValueChanging;
            treeList.CustomDrawNodeCell += treeList_CustomDrawNodeCell;
            treeList.FocusedNodeChanged += treeList_FocusedNodeChanged;
            treeList.MouseUp += treeList_MouseUp;
            treeList.MouseEnter += treeList_MouseEnter;
            treeList.MouseMove += treeList_MouseMove;
            treeList.HiddenEditor += treeList_HiddenEditor;
            treeList.ShownEditor += treeList_ShownEditor;
            treeList.ShowingEditor += treeList_ShowingEditor;
            treeList.KeyDown += treeList_KeyDown;
            treeList.DragOver += treeList_DragOver;
            treeList.DragLeave += treeList_DragLeave;
            treeList.DragDrop += treeList_DragDrop;
            treeList.DragCancelNode += treeList_DragCancelNode;
            treeList.NodeCellStyle += treeList_NodeCellStyle;

            popupMenu.CloseUp += popupMenu_CloseUp;
            btnMkDir.ItemClick += MkDir_Click;
            btnRmDir.ItemClick += RmDir_Click;
            btnRnDir.ItemClick += RnDir_Click;
            btnEmDir.ItemClick += EmDir_Click;
        }

        private void ChangeLanguage() {
            iFolder folderInfo;
            // Only root nodes and the children of the sent meta-folder get translated labels;
            // other subfolders keep user names.
            foreach (TreeListNode nodeRoot in treeList.Nodes) {
                folderInfo = nodeRoot.Tag as iFolder;
                if (folderInfo != null && folderInfo.TextID != null && folderInfo.TextID != "") {
                    nodeRoot.SetValue(colName, textEngine.GetText(folderInfo.TextID));
                    // virtual meta-folder
                    if (folderInfo.TextID == "JT_SMS_SENT") {
                        foreach (TreeListNode nodeSub in nodeRoot.Nodes) {
                            folderInfo = nodeSub.Tag as iFolder;
                            nodeSub.SetValue(colName, textEngine.GetText(folderInfo.TextID));
                        }
                    }
                }
            }
            PathChanged.Invoke(this, EventArgs.Empty); // update path
        }

        private void CreateSubNodes(TreeListNode parentNode, iFolder folder) {
            TreeListNode newNode;
            String[] data;
            foreach (iFolder subfolder in folder.Subfolders) {
                data = GetFolderData(subfolder);
                newNode = treeList.AppendNode(data, parentNode, subfolder);
                newNode.ImageIndex = 0;
                // Reference comparison: the node whose tag is the repository's Inbox object is
                // remembered for the new-message count and styling.
                if (subfolder == msgRep.FolderInbox) nodeInbox = newNode;
                CreateSubNodes(newNode, subfolder);
            }
        }

        private string[] GetFolderData(iFolder folder) {
            string[] data = new string[1];   // one column in cFolderBrowser
            if (folder.TextID != null) data[0] = textEngine.GetText(folder.TextID);
            else data[0] = folder.Name;

            return data;
        }

        /// <summary>
        /// Depth-first search; the first node whose Name equals key is returned, or null when none
        /// matches.
        /// </summary>
        private TreeNode GetNodeWithKey(TreeNodeCollection nodes, String key) {
            TreeNode tearch = null;
            foreach (TreeNode node in nodes) {
                if (node.Name != null && node.Name.Equals(key)) return node;
                if (node.Nodes.Count > 0) {
                    tearch = GetNodeWithKey(node.Nodes, key);
                    if (tearch != null) return tearch;
                }
            }
            return null;
        }

        // control folder operation buttons
        private void SetMenuItemsEnabled() {
            if (selectedFolder == null) {
                btnEmDir.Enabled = btnMkDir.Enabled = btnRnDir.Enabled = btnRmDir.Enabled = false;
                return;
            }
            // Inbox and the phone's sent folder live on the phone, so emptying them depends on
            // whether the phone supports deleting SMS, not on the local message count.
            if (selectedFolder == msgRep.FolderInbox || selectedFolder == msgRep.FolderSentPhone)
                btnEmDir.Enabled = SmsManagerInfo.SuppSmsDelete;
            else btnEmDir.Enabled = msgRep.MessageCountInFolder(selectedFolder) > 0;

            btnMkDir.Enabled = selectedFolder.ContainsAttrib(eFolderAttribs.CanMkdir);
            btnRnDir.Enabled = !selectedFolder.ContainsAttrib(eFolderAttribs.SystemFolder);
            btnRmDir.Enabled = !selectedFolder.ContainsAttrib(eFolderAttribs.SystemFolder);
        }

        private void MakeSubfolder(TreeListNode node) {
            if (node == null) return;
            iFolder parentFolder, newFolder = null;
            int i = 0;
            string newName = textEngine.GetText("JT_SMS_NEWFOLDER");
            try {
                parentFolder = (iFolder)node.Tag;
            } catch (Exception) {
                return;                         // no folder under the mouse
            }
            // A name clash tries the next name: "New folder", then "New folder 0", "New folder 1"
            // and so on; any other failure of CreateFolder is passed on. The clash is looked up
            // before the call, since the repository lists the new folder before writing it.
            while (newFolder == null) {
                bool nameTaken = ContainsSubfolder(parentFolder, newName);
                try {
                    newFolder = msgRep.CreateFolder(parentFolder, newName);    // try to create new child node and .XXX folder
                } catch (Exception) {
                    if (!nameTaken) throw;
                    newName = textEngine.GetText("JT_SMS_NEWFOLDER") + " " + i.ToString();  // name already exists - change new name
                    i++;
                }
            }
            String[] data = new String[] { newName }; // create node in model, new name can be typed
            // The node is added under node.Id with the new iFolder as its tag, then focused and
            // put into edit mode so the user can type the real name straight away.
            TreeListNode newNode = treeList.AppendNode(data, node.Id, newFolder);
            treeList.FocusedNode = newNode;
            colName.OptionsColumn.AllowEdit = true;
            // Saved so HiddenEditor can tell whether the name changed and restore it when the
            // rename is refused.
            savedBeforeEdit = (string)treeList.FocusedNode[colName];
            treeList.ShowEditor();
        }

        private bool RenameFolder(TreeListNode node) {
            String newName = node[colName] as String;
            // A null value or an unchanged name is not a rename and needs no message.
            if (newName == null || newName == savedBeforeEdit) return false;     // admitted only by empty tag
            if (newName.Length == 0 || newName.Contains("/")) {
                MessageBox.Show("Invalid folder name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            iFolder folder = (iFolder)node.Tag;
            try {
                msgRep.RenameFolder(folder, newName);
            } catch (Exception) {
                MessageBox.Show("Folder name '" + newName + "' already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            PathChanged.Invoke(this, new EventArgs());      // update path
            return true;
        }

        private void DeleteFolder(TreeListNode node) {
            iFolder folder = (iFolder)node.Tag;
            if (folder.ContainsAttrib(eFolderAttribs.SystemFolder)) return;             // you cannot remove system folder
            int mc = msgRep.MessageCountInFolder(folder);
            // Only a non-empty folder, by messages or subfolders, asks for confirmation; an empty
            // one is deleted at once.
            if (mc > 0 || folder.Subfolders.Count > 0) {
                /* delete warning */
                DialogResult dr = MessageBox.Show("The folder is not empty! Do you want to proceed anyway?", "Folder delete",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes) return;
            }
            msgRep.DeleteFolder(folder, false);
            node.ParentNode.Nodes.Remove(node);
        }

        private void EmptyFocusedFolder() {
            iFolder folder = (iFolder)treeList.FocusedNode.Tag;
            msgRep.EmptyFolder(folder, false, true);
            ShowFolderContents.Invoke(this, new TypedEventArgs<iFolder>(selectedFolder));
        }

        private bool ContainsSubfolder(iFolder folder, String name) {
            foreach (iFolder subfolder in folder.Subfolders) {
                if (subfolder.Name == name) return true;
            }
            return false;
        }


        // Externally called methods, may be used in delegates
        public void CreateFolderStructure() {
            SOLRITOR.Utils.FormsUtils.DoThreadSafe(treeList, _CreateFolderStructure);
        }

        public void Refresh() {
            SOLRITOR.Utils.FormsUtils.DoThreadSafe(treeList, _Refresh);
        }

        public void SetNewMessages(int count) {
            if (treeList.InvokeRequired) {
                // The count may arrive from a non-UI thread, so the update is marshalled to the
                // tree's thread.
                treeList.Invoke(new Action<int>(_SetNewMessages), new object[] { count });
                return;
            }
            _SetNewMessages(count);
        }

        // Any messages reach Inbox folder via GSM network, Inbox is never source of messages via drag-drop, so Inbox should be selected
        public void SelectInbox() {
            treeList.FocusedNode = nodeInbox;
        }


        // Handlers of UI events and menu

        #region Treelist event handlers
        private void treeList_AfterCollapse(object sender, NodeEventArgs e) {
            // Image index 0 is a closed folder, 1 an open one and 3 the focused one; focus wins
            // over expansion state.
            e.Node.ImageIndex = e.Node.SelectImageIndex = e.Node.Focused ? 3 : 0;
        }

        private void treeList_AfterExpand(object sender, NodeEventArgs e) {
            e.Node.ImageIndex = e.Node.SelectImageIndex = e.Node.Focused ? 3 : 1;
        }

        private void treeList_CellValueChanging(object sender, CellValueChangedEventArgs e) {
            /* cell name is changing, check if it is allowed, show an eventual warning */
            Rectangle rect = nodeBounds[e.Node];
            rect.Offset(0, rect.Height);

            // maildir restricted characters in name
            if (e.Value.ToString().Contains("/") || e.Value.ToString().Contains("'")) {
                toolTipController.ShowHint(textEngine.GetText("JT_SMS_BADCHAR") + "\n/\t'", treeList.PointToScreen(rect.Location));
                return;
            }
            // node with the same parent must have unique name (but can have the same name as any other tree node)
            if (ContainsSubfolder(e.Node.ParentNode.Tag as iFolder, e.Value as string) && (e.Node.Tag as iFolder).Name != (string)e.Value) {
                toolTipController.ShowHint(textEngine.GetText("JT_SMS_NAMEEXISTS"), treeList.PointToScreen(rect.Location));
                return;
            }
            toolTipController.HideHint();
        }

        private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
            // Cell bounds are kept per node so that CellValueChanging can place its hint just
            // below the edited cell.
            if (!nodeBounds.ContainsKey(e.Node)) nodeBounds.Add(e.Node, e.Bounds);
            else nodeBounds[e.Node] = e.Bounds;
        }

        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            if (!focusedNodeChangeEnabled) return;
            iFolder folder = null;
            if (e.OldNode != null) {
                e.OldNode.SelectImageIndex = e.OldNode.ImageIndex = e.OldNode.Expanded ? 1 : 0;
            }
            if (e.Node != null) {
                e.Node.ImageIndex = e.Node.SelectImageIndex = 3;
                folder = e.Node.Tag as iFolder;
            }
            selectedFolder = folder;

            SOLRITOR.Utils.FormsUtils.DoThreadSafe(treeList, SetMenuItemsEnabled);
            // While the right-click menu is open, focus moves to the clicked node only so menu
            // commands act on it, so the message view must not switch.
            if (!popupMenu.Visible) {
                // Only the "SMS Chat" node has no iFolder tag, so a null folder means the chat
                // view is wanted.
                if (selectedFolder == null) ShowSmsChat.Invoke(this, new EventArgs());
                else ShowFolderContents.Invoke(this, new TypedEventArgs<iFolder>(selectedFolder));
            }
        }

        private void treeList_MouseEnter(object sender, EventArgs e) {

        }

        private void treeList_MouseMove(object sender, MouseEventArgs e) {

        }

        private void treeList_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right && treeList.State == TreeListState.Regular) {
                Point mouse = e.Location;
                TreeListHitInfo ti = treeList.CalcHitInfo(mouse);
                // The popup is shown first and focus moved afterwards; the popup is then already
                // visible, so FocusedNodeChanged updates buttons but does not switch the message
                // view.
                if (ti.HitInfoType == HitInfoType.Cell) {  // right click always shows folder menu!
                    popupMenu.ShowPopup(treeList.PointToScreen(mouse));
                    savedFocused = treeList.FocusedNode;    // save currently focused node - it will be restored when folder 
                    treeList.FocusedNode = ti.Node;         // menu is closed and the actions has not so harmful effect then
                    needRestoreFocused = true;
                }
            }
        }

        private void treeList_HiddenEditor(object sender, EventArgs e) {
            // Editing is switched back off after every edit, so names can only be edited through
            // the rename and new-folder commands.
            treeList.Columns[0].OptionsColumn.AllowEdit = false;

            if (treeList.FocusedNode.GetDisplayText("FOLDER") == savedBeforeEdit) return;           // no changes

            string newName = (string)treeList.FocusedNode[0];
            /* check unappropriate name, restore original */
            if (newName.Contains("/") || newName.Contains("'") ||
                    ContainsSubfolder(treeList.FocusedNode.ParentNode.Tag as iFolder, newName)) {
                treeList.FocusedNode.SetValue(0, savedBeforeEdit);
                return;
            }
            bool res = RenameFolder(treeList.FocusedNode);
            // RenameFolder returns false on any refusal, including a repository error, and the
            // cell then shows the old name again.
            if (res == false) treeList.FocusedNode.SetValue(0, savedBeforeEdit);
        }

        private void treeList_ShownEditor(object sender, EventArgs e) {
            savedBeforeEdit = treeList.FocusedNode.GetDisplayText("FOLDER");
        }

        private void treeList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
            iFolder nodeFolder = treeList.FocusedNode.Tag as iFolder;
            // System folders and the untagged "SMS Chat" node can never be renamed in place.
            if (nodeFolder == null || nodeFolder.ContainsAttrib(eFolderAttribs.SystemFolder)) e.Cancel = true;
        }

        private void treeList_KeyDown(object sender, KeyEventArgs e) {

        }

        private void treeList_DragOver(object sender, DragEventArgs e) {
            // Under cursor you can see copy/move cursor or prohibited (by drag generically allowed) and only one is valid at the moment
            if ((e.KeyState & 8) == 8) e.Effect = DragDropEffects.Copy;
            else e.Effect = DragDropEffects.Move;
            // The dragged list is read once per drag and reused on every DragOver; DragLeave,
            // DragDrop and DragCancelNode reset it to null so the next drag reads fresh data.
            if (draggedMessages == null) {
                draggedMessages = e.Data.GetData(typeof(List<iMessage>)) as List<iMessage>;
            }
            /* you can disallow dragpopping into certain folders (e.g. subfolders of .Trash */
            TreeListHitInfo ti = treeList.CalcHitInfo(treeList.PointToClient(new Point(e.X, e.Y)));
            folderDragTo = ti.Node != null ? ti.Node.Tag as iFolder : null;
            if (folderDragTo == null) e.Effect = DragDropEffects.None;
            // drag & drop of deleted message to Trash causes Undelete
            if (folderDragTo != null && folderDragTo.Type == eFolderType.Trash) e.Effect = DragDropEffects.Move;

            // Check if this folder can receive copies or moves of selected messages
            bool allowedmsg = true;
            eMessageOperation op = (e.Effect == DragDropEffects.Move) ? eMessageOperation.Move : eMessageOperation.Copy;
            // One message the repository refuses for this folder and operation blocks the drop for
            // the whole selection.
            if (folderDragTo == null || draggedMessages == null) allowedmsg = false;
            else {
                foreach (iMessage m in draggedMessages) {
                    if (!msgRep.IsMovementLegal(m, folderDragTo, op)) {
                        allowedmsg = false;
                        break;
                    }
                }
            }
            if (!allowedmsg) e.Effect = DragDropEffects.None;
        }

        private void treeList_DragLeave(object sender, EventArgs e) {
            draggedMessages = null;
        }

        private void treeList_DragDrop(object sender, DragEventArgs e) {
            draggedMessages = null;
            // Any effect other than Copy, including None, is reported as Move; the target is the
            // folder last seen under the cursor in DragOver.
            eMessageOperation op = (e.Effect == DragDropEffects.Copy) ? eMessageOperation.Copy : eMessageOperation.Move;
            CopyMoveSelectedMessages.Invoke(this, new CopyMoveEventArgs(folderDragTo, op));
        }

        private void treeList_DragCancelNode(object sender, EventArgs e) {
            draggedMessages = null;
        }

        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e) {
            if (e.Node == nodeInbox) {
                // The Inbox is bold only while it has new messages; other nodes keep their style.
                if (newMessages > 0) e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                else e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Regular);
            }
        }
        #endregion

        #region Popup menu handlers
        private void popupMenu_CloseUp(object sender, EventArgs e) {
            // Menu commands clear needRestoreFocused, so focus stays on the node they acted on;
            // otherwise closing the menu returns focus to the node saved on right click.
            if (needRestoreFocused) treeList.FocusedNode = savedFocused;
        }

        private void MkDir_Click(object sender, ItemClickEventArgs e) {
            if (treeList.ActiveEditor != null) return;
            needRestoreFocused = false;
            MakeSubfolder(treeList.FocusedNode);
        }

        private void RnDir_Click(object sender, ItemClickEventArgs e) {
            savedBeforeEdit = (string)treeList.FocusedNode[colName];
            treeList.Columns["FOLDER"].OptionsColumn.AllowEdit = true;
            needRestoreFocused = false;
            treeList.ShowEditor();
        }

        private void RmDir_Click(object sender, ItemClickEventArgs e) {
            if (treeList.ActiveEditor != null) return;
            needRestoreFocused = false;
            DeleteFolder(treeList.FocusedNode);
        }

        private void EmDir_Click(object sender, ItemClickEventArgs e) {
            EmptyFocusedFolder();
        }
        #endregion
    }
}
