/*
 * Lets the user pick one contact folder from a phone-book interface in a tree dialog and exposes
 * the choice as SelectedFolder. On Load the optional skin is applied globally. On Shown the
 * interface is initialized if needed, its folders are loaded recursively into TV_Folders through
 * fillFoldersTree, and the node whose ID column equals SelectFolderID is selected. OK copies the
 * first selected node into SelectedFolder. FormClosed uninitializes the interface only when Shown
 * initialized it, then drops the reference. Texts are localized and refreshed on language changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

using LangSupport;

// AddressBook
using SOLRITOR.AddressBooks;
using DevExpress.XtraEditors;

namespace CybeRa.UIBlocks.AddressBookSync {
  /// <summary>
  /// Okenko s list boxem se stromovou strukturou slozek kontaktu
  /// </summary>
  public class FolderForm : DevExpress.XtraEditors.XtraForm {
    private iPhoneBookInterface pbInterface;
    private bool uninitializeOnClose;
    /// <summary>
    /// Struktura obsahujici pouze nazev a id pro jednu slozku v telefonnim seznamu
    /// </summary>
    public struct Folder {
      public string Name;
      public string ID;
    }
    /// <summary>
    /// Aktualne vybrana slozka v dialogu
    /// </summary>
    private Folder _selectedFolder;
    public Folder SelectedFolder {
      get { return _selectedFolder; }
    }

    private string _selectFolderID;
    /// <summary>
    /// Set this before showing the form. It is matched by string equality against each node's
    /// column 1, which holds the folder Id.
    /// </summary>
    public string SelectFolderID {
      get { return _selectFolderID; }
      set {
        _selectFolderID = value;
      }
    }
    /// <summary>
    /// Starts false in the constructor and is set true by the first node that fillFoldersTree
    /// picks. The default pick of the first finished node therefore happens only once per form
    /// instance, not on later shows.
    /// </summary>
    private bool SetVoidSelectedFolder;

    private FormSkin _skin;
    public FormSkin Skin {
      get { return _skin; }
      set { _skin = value; }
    }

    private string selectedFolderId = "";
		/// <summary>
    /// Konstruktor, okenka pro vyber slozky
    /// </summary>
    /// <param name="_interface"> Interface tele</param>
    public FolderForm (iPhoneBookInterface _interface) {
        InitializeComponent();
        this.pbInterface = _interface;
        _selectedFolder = new Folder();
        SetVoidSelectedFolder = false;
        InitFormTexts();
        cAddressBookSyncUIBlock.textManager.OnChanged += new EventHandler(OnLanguageChanged);
    }

    /// <summary>
    /// Nastaveni textu pod akualnm jazykem
    /// </summary>
    private void InitFormTexts() {
      this.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0201");
      this.TV_Folders.Columns[0].Caption = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0202");
      this.OkBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0203");
      this.CancelBut.Text = cAddressBookSyncUIBlock.TextEng.GetText("JT_ABS0204");
    }

    /// <summary>
    /// Udalost pri otevreni okenka
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FolderForm_Shown(object sender, EventArgs e) {
      // Reset on every show, so Uninitialize in FormClosed runs only when this dialog
      // initialized the interface.
      uninitializeOnClose = false;
      
      if (!this.pbInterface.Initialized) {
        // On failure the form closes with an empty tree. The flag stays false, so FormClosed does
        // not uninitialize an interface this dialog never initialized.
        if (pbInterface.Initialize() != eInitializeResult.Success) {
          System.Diagnostics.Trace.WriteLine("pbInterface se nepovedlo nainicializovat!");
          this.Close();
          return;
        }
        uninitializeOnClose = true;
      }
      selectedFolderId = "";
      TV_Folders.Nodes.Clear();
      cPhoneBookFolderList folder = pbInterface.GetContactFolders();

      DevExpress.XtraTreeList.Nodes.TreeListNode ret = null;
      // Each top-level folder is added as a root node (parent null), and its subtree follows
      // through recursion.
      foreach (cPhoneBookFolder fold in folder) {
        fillFoldersTree(TV_Folders.Nodes, fold, ret);
      }

      TV_Folders.OptionsSelection.MultiSelect = false;
      TV_Folders.ExpandAll();
      TV_Folders.BeginUpdate();
      TV_Folders.ExpandAll();
      // Clears what fillFoldersTree selected; the loop below then compares only top-level nodes
      // against SelectFolderID.
      TV_Folders.Selection.Clear();
      foreach( DevExpress.XtraTreeList.Nodes.TreeListNode n in TV_Folders.Nodes ){
        string s = n.GetValue(1) as string;
        if ( s == _selectFolderID ){
          TV_Folders.Selection.Add(n);
          TV_Folders.SetFocusedNode(n);
          break;
        }
      }
      TV_Folders.EndUpdate();
      System.Diagnostics.Trace.WriteLine("Selection.Count = " + TV_Folders.Selection.Count.ToString());
    } 

    /// <summary>
    /// Naplni seznam dostupnych slozek
    /// </summary>
    /// <param name="_nodeCollection"></param>
    /// <param name="_folder"></param>
    /// <param name="_parentNode"></param>
    private DevExpress.XtraTreeList.Nodes.TreeListNode fillFoldersTree(DevExpress.XtraTreeList.Nodes.TreeListNodes _nodeCollection, cPhoneBookFolder _folder, DevExpress.XtraTreeList.Nodes.TreeListNode _parentNode) {
      DevExpress.XtraTreeList.Nodes.TreeListNode ret = null;
      System.Diagnostics.Trace.WriteLine(String.Format("folder.Text : {0}, {1}", _folder.Text, _folder.Id));
      Folder fol = new Folder();
      fol.Name = _folder.Text;
      fol.ID = _folder.Id;
      // The Folder struct is stored as the node's data, while columns 0 and 1 get the name and Id
      // that the selection code reads back.
      DevExpress.XtraTreeList.Nodes.TreeListNode p = _nodeCollection.TreeList.AppendNode(fol, _parentNode);
      p.ImageIndex = 0;
      p.SelectImageIndex = 1;
      p.SetValue(0, _folder.Text);
      p.SetValue(1, _folder.Id);
      DevExpress.XtraTreeList.Nodes.TreeListNode r;
      // Children are finished before this node is tested below, so nodes are considered in
      // post-order.
      foreach (cPhoneBookFolder fold in _folder.Children) {
        r = fillFoldersTree(_nodeCollection, fold, p);
        if (r != null) {
          ret = r;
        }
      }
      string s = p.GetValue(1) as string;
      // A node is picked if its Id equals SelectFolderID, or, with selectedFolderId empty as Shown
      // leaves it, if no node has been picked yet. Each pick clears the selection first, so the
      // last pick wins. Example: root A with children B and C, SelectFolderID equal to C's Id,
      // first show. B is tested first and picked as the default, then C matches and replaces it,
      // and A is skipped, so _selectedFolder ends as C. With no match, B stays.
      if (s == _selectFolderID || selectedFolderId == String.Empty && !SetVoidSelectedFolder) {
        // selectedFolderId is valid only the first time
        if (selectedFolderId == String.Empty) {
          _nodeCollection.TreeList.Selection.Clear();
          SetVoidSelectedFolder = true;
        }
        _nodeCollection.TreeList.Selection.Add(p);
        _nodeCollection.TreeList.SetFocusedNode(p);

        _selectedFolder.Name = p.GetValue(0) as string;
        _selectedFolder.ID = p.GetValue(1) as string;
      }
      return ret;
    }

	  /// <summary>
    /// Udalost pokud se kliknulo na tlacitko Ok
    /// Nastavi informace o vybrane slozce
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OkBut_Click(object sender, EventArgs e) {
      DevExpress.XtraTreeList.TreeListMultiSelection sel = TV_Folders.Nodes.TreeList.Selection;
      int cnt = sel.Count;
      System.Diagnostics.Trace.WriteLine("Pocet vybranych uzlu : " + cnt.ToString());
      // With nothing selected, SelectedFolder keeps the value set while the tree was filled. The
      // OK button's DialogResult then closes the form after this handler.
      if (cnt > 0) {
        DevExpress.XtraTreeList.Nodes.TreeListNode node;
        node = sel[0];
        string name = node.GetValue(0) as string;
        string id = node.GetValue(1) as string;
        System.Diagnostics.Trace.WriteLine(String.Format("name = {0}, id ={1}", name, id));
        _selectedFolder.Name = name;
        _selectedFolder.ID = id;
      }
    }
    /// <summary>
    /// Udalost pri zmene jazyka
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnLanguageChanged(object sender, EventArgs e) {
      InitFormTexts();
    }

    private void FolderForm_Load(object sender, EventArgs e) {
      if (_skin != null) {
        if (!_skin.EnableSkin) {
          // SkinManager and the default look and feel are global, so these calls affect every
          // DevExpress form in the process, not just this dialog.
          SkinManager.DisableFormSkins();
        } else {
          SkinManager.EnableFormSkins();
          DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = _skin.SkinName;
        }
			  LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
		  }
    }

    private void FolderForm_FormClosed(object sender, FormClosedEventArgs e) {
      // The interface is uninitialized only if this dialog initialized it.
      if (uninitializeOnClose) {
        pbInterface.Uninitialize();
      }
      pbInterface = null;
    }

    #region Inicializace formulare

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton OkBut;
    private DevExpress.XtraEditors.SimpleButton CancelBut;
    private DevExpress.XtraTreeList.TreeList TV_Folders;
    private DevExpress.XtraTreeList.Columns.TreeListColumn FolderCol;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn IDCol;
    private System.Windows.Forms.ImageList iml16x16x32bpp;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderForm));
      this.OkBut = new DevExpress.XtraEditors.SimpleButton();
      this.CancelBut = new DevExpress.XtraEditors.SimpleButton();
      this.TV_Folders = new DevExpress.XtraTreeList.TreeList();
      this.FolderCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.IDCol = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.iml16x16x32bpp = new System.Windows.Forms.ImageList(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.TV_Folders)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
      this.SuspendLayout();
      // 
      // OkBut
      // 
      this.OkBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.OkBut.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.OkBut.Location = new System.Drawing.Point(204, 231);
      this.OkBut.Name = "OkBut";
      this.OkBut.Size = new System.Drawing.Size(75, 23);
      this.OkBut.TabIndex = 0;
      this.OkBut.Text = "Ok";
      this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
      // 
      // CancelBut
      // 
      this.CancelBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.CancelBut.Location = new System.Drawing.Point(123, 231);
      this.CancelBut.Name = "CancelBut";
      this.CancelBut.Size = new System.Drawing.Size(75, 23);
      this.CancelBut.TabIndex = 1;
      this.CancelBut.Text = "Cancel";
      // 
      // TV_Folders
      // 
      this.TV_Folders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.TV_Folders.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.FolderCol,
            this.IDCol});
      this.TV_Folders.Location = new System.Drawing.Point(12, 12);
      this.TV_Folders.Name = "TV_Folders";
      this.TV_Folders.OptionsBehavior.PopulateServiceColumns = true;
      this.TV_Folders.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
      this.TV_Folders.SelectImageList = this.iml16x16x32bpp;
      this.TV_Folders.Size = new System.Drawing.Size(267, 213);
      this.TV_Folders.TabIndex = 2;
      // 
      // FolderCol
      // 
      this.FolderCol.Caption = "Slozky";
      this.FolderCol.ColumnEdit = this.repositoryItemTextEdit1;
      this.FolderCol.FieldName = "Folders";
      this.FolderCol.ImageAlignment = System.Drawing.StringAlignment.Center;
      this.FolderCol.MinWidth = 35;
      this.FolderCol.Name = "FolderCol";
      this.FolderCol.OptionsColumn.AllowEdit = false;
      this.FolderCol.OptionsColumn.AllowFocus = false;
      this.FolderCol.OptionsColumn.AllowMove = false;
      this.FolderCol.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.FolderCol.OptionsColumn.AllowSize = false;
      this.FolderCol.OptionsColumn.AllowSort = false;
      this.FolderCol.OptionsColumn.ReadOnly = true;
      this.FolderCol.SortOrder = System.Windows.Forms.SortOrder.Ascending;
      this.FolderCol.Visible = true;
      this.FolderCol.VisibleIndex = 0;
      // 
      // repositoryItemTextEdit1
      // 
      this.repositoryItemTextEdit1.AutoHeight = false;
      this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
      // 
      // IDCol
      // 
      this.IDCol.Caption = "OutlookID";
      this.IDCol.FieldName = "OutlookID";
      this.IDCol.Name = "IDCol";
      this.IDCol.OptionsColumn.AllowEdit = false;
      this.IDCol.OptionsColumn.AllowFocus = false;
      this.IDCol.OptionsColumn.AllowMove = false;
      this.IDCol.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.IDCol.OptionsColumn.AllowSize = false;
      this.IDCol.OptionsColumn.AllowSort = false;
      this.IDCol.OptionsColumn.ReadOnly = true;
      // 
      // iml16x16x32bpp
      // 
      this.iml16x16x32bpp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iml16x16x32bpp.ImageStream")));
      this.iml16x16x32bpp.TransparentColor = System.Drawing.Color.Fuchsia;
      this.iml16x16x32bpp.Images.SetKeyName(0, "VSFolder_closed.bmp");
      this.iml16x16x32bpp.Images.SetKeyName(1, "VSFolder_open.bmp");
      // 
      // FolderForm
      // 
      this.AcceptButton = this.OkBut;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.CancelBut;
      this.ClientSize = new System.Drawing.Size(291, 266);
      this.Controls.Add(this.TV_Folders);
      this.Controls.Add(this.CancelBut);
      this.Controls.Add(this.OkBut);
      this.Name = "FolderForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "FolderForm";
      this.Load += new System.EventHandler(this.FolderForm_Load);
      this.Shown += new System.EventHandler(this.FolderForm_Shown);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FolderForm_FormClosed);
      ((System.ComponentModel.ISupportInitialize)(this.TV_Folders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion Inicializace formulare
	}
}
