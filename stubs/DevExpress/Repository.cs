// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors.Repository (the RepositoryItem* settings objects
// kept as an editor's Properties, also used as grid/bar cell editors) and DevExpress.XtraEditors.Registrator (which
// editor class goes with which settings, view info and painter). Written from the callers in CybeRa.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// RepositoryItem and its subclasses hold an editor's settings. Each setter that affects look
    /// or layout raises PropertiesChanged, but this is held back while BeginInit or BeginUpdate
    /// calls are open and sent once when the last EndInit closes them. GetDisplayText turns a value
    /// into cell text for each kind of editor, through items, lookup rows or masks, and falls back
    /// to the NullText and DisplayFormat rule of the base class. CreateEditor finds EditorTypeName
    /// in the lazily built EditorRegistrationInfo.Default, creates the registered control and hands
    /// it this item through SetProperties; registering a name again replaces the earlier entry.
    /// </summary>
    public enum ExportMode { Default, Value, DisplayText, Image }
    public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

    /// <summary>Settings and events of an editor; shared by the edit control that owns it, or used alone as a cell editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject(), appearanceReadOnly = new AppearanceObject(),
            appearanceFocused = new AppearanceObject(), appearanceDisabled = new AppearanceObject();
        readonly FormatInfo displayFormat = new FormatInfo(), editFormat = new FormatInfo();
        readonly UserLookAndFeel lookAndFeel;
        bool readOnly, autoHeight = true;
        BorderStyles borderStyle;
        int initCount;

        public RepositoryItem()
        {
            lookAndFeel = new UserLookAndFeel(this);
            appearance.Changed += delegate { OnPropertiesChanged(); };
            appearanceReadOnly.Changed += delegate { OnPropertiesChanged(); };
            Name = "";
            NullText = "";
            AllowFocused = true;
        }

        /// <summary>Raised when a setting that changes the look or the layout of the owner changes.</summary>
        public event EventHandler PropertiesChanged;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Click;

        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual string EditorTypeName { get { return ""; } }
        public BaseEdit OwnerEdit { get; internal set; }
        public bool IsLoading { get { return initCount > 0; } }

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get; set; }
        public string NullText { get; set; }
        public ExportMode ExportMode { get; set; }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceReadOnly { get { return appearanceReadOnly; } }
        public AppearanceObject AppearanceFocused { get { return appearanceFocused; } }
        public AppearanceObject AppearanceDisabled { get { return appearanceDisabled; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) OnPropertiesChanged(); }
        public virtual void BeginUpdate() { BeginInit(); }
        public virtual void EndUpdate() { EndInit(); }

        protected internal virtual void OnPropertiesChanged()
        {
            if (IsLoading) return;
            if (PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
        }

        /// <summary>Text shown for value: the display format applied to it (empty values show NullText).</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText ?? "";
            return displayFormat.GetDisplayText(value);
        }

        /// <summary>Creates an edit control of this item's kind that works with this item as its Properties.</summary>
        public virtual BaseEdit CreateEditor()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info == null || info.EditorType == null) return null;
            BaseEdit edit = (BaseEdit)Activator.CreateInstance(info.EditorType);
            edit.SetProperties(this);
            return edit;
        }

        /// <summary>Raised by the owner edit (sender: the edit).</summary>
        protected internal virtual void RaiseEditValueChanged(object sender, EventArgs e) { if (EditValueChanged != null) EditValueChanged(sender, e); }
        protected internal virtual void RaiseEditValueChanging(object sender, ChangingEventArgs e) { if (EditValueChanging != null) EditValueChanging(sender, e); }
        protected internal virtual void RaiseClick(object sender, EventArgs e) { if (Click != null) Click(sender, e); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly MaskProperties mask = new MaskProperties();
        int maxLength;
        char passwordChar;
        CharacterCasing casing;
        public RepositoryItemTextEdit() { mask.Changed += delegate { OnPropertiesChanged(); }; }
        public override string EditorTypeName { get { return "TextEdit"; } }
        public MaskProperties Mask { get { return mask; } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return casing; } set { casing = value; OnPropertiesChanged(); } }
        public bool HideSelection { get; set; }

        public override string GetDisplayText(object value)
        {
            if (mask.UseMaskAsDisplayFormat && mask.MaskType == MaskType.Numeric && value is IFormattable)
                return ((IFormattable)value).ToString(mask.EditMask, null);
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection buttons = new EditorButtonCollection();
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { buttons.CollectionChanged += delegate { OnPropertiesChanged(); }; }
        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public EditorButtonCollection Buttons { get { return buttons; } }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        protected internal virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { if (ButtonClick != null) ButtonClick(sender, e); }
    }

    /// <summary>Editors with a drop-down.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { ShowPopupShadow = true; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ShowPopupShadow { get; set; }
        public bool PopupSizeable { get; set; }
        public Size PopupFormSize { get; set; }
        public event CloseUpEventHandler CloseUp;
        public event EventHandler Popup;
        protected internal virtual void RaiseCloseUp(object sender, CloseUpEventArgs e) { if (CloseUp != null) CloseUp(sender, e); }
        protected internal virtual void RaisePopup(object sender, EventArgs e) { if (Popup != null) Popup(sender, e); }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        readonly ComboBoxItemCollection items;
        public RepositoryItemComboBox()
        {
            items = CreateItemCollection();
            items.CollectionChanged += delegate { OnPropertiesChanged(); };
            DropDownRows = 7;
            TextEditStyle = TextEditStyles.Standard;
        }
        protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(); }
        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public ComboBoxItemCollection Items { get { return items; } }
        public int DropDownRows { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public bool Sorted { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        protected internal virtual void RaiseSelectedIndexChanged(object sender, EventArgs e) { if (SelectedIndexChanged != null) SelectedIndexChanged(sender, e); }
        protected internal virtual void RaiseSelectedValueChanged(object sender, EventArgs e) { if (SelectedValueChanged != null) SelectedValueChanged(sender, e); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
        protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(); }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }

        public override string GetDisplayText(object value)
        {
            ImageComboBoxItem i = value as ImageComboBoxItem ?? Items.GetItem(value);
            return i != null ? i.Description : base.GetDisplayText(value);
        }
    }

    /// <summary>Font-name editor settings: its items are the installed font family names.</summary>
    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit()
        {
            foreach (FontFamily f in FontFamily.Families) Items.Add(f.Name);
        }
        public override string EditorTypeName { get { return "FontEdit"; } }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        readonly CheckedListBoxItemCollection items = new CheckedListBoxItemCollection();
        public RepositoryItemCheckedComboBoxEdit() { SeparatorChar = ','; items.CollectionChanged += delegate { OnPropertiesChanged(); }; }
        public override string EditorTypeName { get { return "CheckedComboBoxEdit"; } }
        public CheckedListBoxItemCollection Items { get { return items; } }
        public char SeparatorChar { get; set; }

        /// <summary>The checked items' values joined by SeparatorChar and a space.</summary>
        public string GetCheckedValuesText()
        {
            System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
            foreach (CheckedListBoxItem i in items) if (i.CheckState == CheckState.Checked) l.Add(Convert.ToString(i.Value));
            return string.Join(SeparatorChar + " ", l.ToArray());
        }
        public override string GetDisplayText(object value)
        {
            string s = Convert.ToString(value);
            if (string.IsNullOrEmpty(s)) return NullText ?? "";
            System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
            foreach (string part in s.Split(SeparatorChar))
            {
                string v = part.Trim();
                string d = v;
                foreach (CheckedListBoxItem i in items) if (Convert.ToString(i.Value) == v) { d = i.ToString(); break; }
                l.Add(d);
            }
            return string.Join(SeparatorChar + " ", l.ToArray());
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
        object dataSource;
        string displayMember = "", valueMember = "";
        public override string EditorTypeName { get { return "LookUpEdit"; } }
        public LookUpColumnInfoCollection Columns { get { return columns; } }
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public event GetNotInListValueEventHandler GetNotInListValue;
        protected internal virtual void RaiseGetNotInListValue(object sender, GetNotInListValueEventArgs e) { if (GetNotInListValue != null) GetNotInListValue(sender, e); }

        /// <summary>The rows of DataSource (a list, a list source such as DataTable, or a DataSet's first table).</summary>
        public IList GetRows()
        {
            object ds = dataSource;
            System.Data.DataSet set = ds as System.Data.DataSet;
            if (set != null) ds = set.Tables.Count > 0 ? set.Tables[0] : null;
            IListSource src = ds as IListSource;
            if (src != null) return src.GetList();
            return ds as IList;
        }
        public object GetRowValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }
        public object GetRowByKeyValue(object keyValue)
        {
            IList rows = GetRows();
            if (rows != null) foreach (object r in rows) if (Equals(GetRowValue(r, valueMember), keyValue)) return r;
            return null;
        }
        public override string GetDisplayText(object value)
        {
            object row = GetRowByKeyValue(value);
            if (row == null) return base.GetDisplayText(value);
            return Convert.ToString(GetRowValue(row, displayMember));
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "PopupContainerEdit"; } }
        public PopupContainerControl PopupControl { get; set; }
        public event QueryResultValueEventHandler QueryResultValue;
        protected internal virtual void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e) { if (QueryResultValue != null) QueryResultValue(sender, e); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;
        public RepositoryItemMemoEdit() { WordWrap = true; }
        public override string EditorTypeName { get { return "MemoEdit"; } }
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get; set; }
        /// <summary>
        /// Always true in this stub, unlike DevExpress, where AcceptsReturn can be set.
        /// </summary>
        public bool AcceptsReturn { get { return true; } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue, increment = 1;
        bool isFloatValue = true;
        public override string EditorTypeName { get { return "SpinEdit"; } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }

        /// <summary>value kept within MinValue..MaxValue (no limits when both are 0) and whole when not IsFloatValue.</summary>
        public decimal CheckValue(decimal value)
        {
            if (!isFloatValue) value = Math.Round(value);
            if (minValue != 0 || maxValue != 0)
            {
                if (value < minValue) value = minValue;
                if (value > maxValue) value = maxValue;
            }
            return value;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        public RepositoryItemCheckEdit() { AutoWidth = false; }
        public override string EditorTypeName { get { return "CheckEdit"; } }
        public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
        public bool AutoWidth { get; set; }
        /// <summary>
        /// ValueChecked and ValueUnchecked are fixed to true and false in this stub, while
        /// DevExpress lets both be set to any value.
        /// </summary>
        public object ValueChecked { get { return true; } }
        public object ValueUnchecked { get { return false; } }
        public event EventHandler CheckedChanged;
        protected internal virtual void RaiseCheckedChanged(object sender, EventArgs e) { if (CheckedChanged != null) CheckedChanged(sender, e); }
        public override string GetDisplayText(object value) { return IsChecked(value) ? "True" : "False"; }
        public static bool IsChecked(object value)
        {
            if (value is bool) return (bool)value;
            if (value == null || value is DBNull) return false;
            try { return Convert.ToBoolean(value); } catch { return false; }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        public RepositoryItemRadioGroup() { items.CollectionChanged += delegate { OnPropertiesChanged(); }; }
        public override string EditorTypeName { get { return "RadioGroup"; } }
        public RadioGroupItemCollection Items { get { return items; } }
        public int Columns { get; set; }
        public override string GetDisplayText(object value)
        {
            int i = items.GetItemIndexByValue(value);
            return i < 0 ? base.GetDisplayText(value) : items[i].Description;
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public RepositoryItemPictureEdit() { ShowMenu = true; }
        public override string EditorTypeName { get { return "PictureEdit"; } }
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; }
        public override string GetDisplayText(object value) { return ""; }
    }

    public class RepositoryItemImageEdit : RepositoryItemPopupBase
    {
        public RepositoryItemImageEdit() { ShowMenu = true; }
        public override string EditorTypeName { get { return "ImageEdit"; } }
        public bool ShowMenu { get; set; }
        public PictureSizeMode SizeMode { get; set; }
        public override string GetDisplayText(object value) { return ""; }
    }

    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        bool showTitle;
        ProgressViewStyle viewStyle;
        public bool ShowTitle { get { return showTitle; } set { showTitle = value; OnPropertiesChanged(); } }
        public ProgressViewStyle ProgressViewStyle { get { return viewStyle; } set { viewStyle = value; OnPropertiesChanged(); } }
        public bool UseParentBackground { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        int minimum, maximum = 100, step = 10;
        bool percentView = true;
        public override string EditorTypeName { get { return "ProgressBarControl"; } }
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get { return step; } set { step = value; OnPropertiesChanged(); } }
        public bool PercentView { get { return percentView; } set { percentView = value; OnPropertiesChanged(); } }

        /// <summary>The title for position: a percentage of the range (PercentView) or the position, through DisplayFormat.</summary>
        public string GetTitle(int position)
        {
            object v = position;
            if (percentView) v = maximum > minimum ? (position - minimum) * 100 / (maximum - minimum) : 0;
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) return DisplayFormat.GetDisplayText(v);
            return v + (percentView ? "%" : "");
        }
        public override string GetDisplayText(object value)
        {
            int p; return value != null && int.TryParse(Convert.ToString(value), out p) ? GetTitle(p) : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
    {
        int speed = 100;
        bool stopped;
        public override string EditorTypeName { get { return "MarqueeProgressBarControl"; } }
        public int MarqueeAnimationSpeed { get { return speed; } set { speed = value; OnPropertiesChanged(); } }
        public bool Stopped { get { return stopped; } set { stopped = value; OnPropertiesChanged(); } }
        public ProgressAnimationMode ProgressAnimationMode { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int minimum, maximum = 10, smallChange = 1, largeChange = 5, tickFrequency = 1;
        public override string EditorTypeName { get { return "TrackBarControl"; } }
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int SmallChange { get { return smallChange; } set { smallChange = value; OnPropertiesChanged(); } }
        public int LargeChange { get { return largeChange; } set { largeChange = value; OnPropertiesChanged(); } }
        public int TickFrequency { get { return tickFrequency; } set { tickFrequency = value; OnPropertiesChanged(); } }
        public Orientation Orientation { get; set; }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public override string EditorTypeName { get { return "ZoomTrackBarControl"; } }
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
    }

    /// <summary>Repository items kept by a component (grid, tree, ribbon) for its cells.</summary>
    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
        public RepositoryItem this[string name] { get { foreach (RepositoryItem r in List) if (r.Name == name) return r; return null; } }
        public int Add(RepositoryItem item) { return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem r in items) Add(r); }
        public void Remove(RepositoryItem item) { List.Remove(item); }
        public bool Contains(RepositoryItem item) { return List.Contains(item); }
    }

    /// <summary>A component holding repository items (PersistentRepository).</summary>
    public class PersistentRepository : Component
    {
        readonly RepositoryItemCollection items = new RepositoryItemCollection();
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { if (container != null) container.Add(this); }
        public RepositoryItemCollection Items { get { return items; } }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;

    /// <summary>Ties an editor name to its control, settings, view info and painter classes.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
        { Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter; DesignTimeVisible = designTimeVisible; }
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible) { Image = image; }
        /// <summary>
        /// accessibleType is ignored in this stub, whereas DevExpress keeps it to build the
        /// editor's accessibility object.
        /// </summary>
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image, Type accessibleType)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible) { Image = image; }
        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public BaseEditPainter Painter { get; private set; }
        public bool DesignTimeVisible { get; private set; }
        public Image Image { get; private set; }

        public RepositoryItem CreateRepositoryItem() { return (RepositoryItem)Activator.CreateInstance(PropertiesType); }
        public BaseEditViewInfo CreateViewInfo(RepositoryItem item)
        {
            return (BaseEditViewInfo)Activator.CreateInstance(ViewInfoType ?? typeof(BaseEditViewInfo), item);
        }
    }

    public class EditorClassInfoCollection : CollectionBase
    {
        public EditorClassInfo this[int index] { get { return (EditorClassInfo)List[index]; } }
        public EditorClassInfo this[string name] { get { foreach (EditorClassInfo i in List) if (i.Name == name) return i; return null; } }
        /// <summary>Adds info; a later registration under the same name replaces the earlier one.</summary>
        public int Add(EditorClassInfo info)
        {
            EditorClassInfo old = this[info.Name];
            if (old != null) List.Remove(old);
            return List.Add(info);
        }
        public bool Contains(string name) { return this[name] != null; }
    }

    /// <summary>The registered editors (built-in ones and those the program registers).</summary>
    public class EditorRegistrationInfo
    {
        static EditorRegistrationInfo defaultInfo;
        public static EditorRegistrationInfo Default { get { return defaultInfo ?? (defaultInfo = new EditorRegistrationInfo()); } }

        readonly EditorClassInfoCollection editors = new EditorClassInfoCollection();
        public EditorClassInfoCollection Editors { get { return editors; } }

        EditorRegistrationInfo()
        {
            Reg("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit), typeof(TextEditViewInfo), new TextEditPainter());
            Reg("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter());
            Reg("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox), typeof(ButtonEditViewInfo), new ButtonEditPainter());
            Reg("ImageComboBoxEdit", typeof(ImageComboBoxEdit), typeof(RepositoryItemImageComboBox), typeof(ButtonEditViewInfo), new ButtonEditPainter());
            Reg("FontEdit", typeof(FontEdit), typeof(RepositoryItemFontEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter());
            Reg("CheckedComboBoxEdit", typeof(CheckedComboBoxEdit), typeof(RepositoryItemCheckedComboBoxEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter());
            Reg("LookUpEdit", typeof(LookUpEdit), typeof(RepositoryItemLookUpEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter());
            Reg("PopupContainerEdit", typeof(PopupContainerEdit), typeof(RepositoryItemPopupContainerEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter());
            Reg("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit), typeof(TextEditViewInfo), new TextEditPainter());
            Reg("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter());
            Reg("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit), typeof(BaseEditViewInfo), new BaseEditPainter());
            Reg("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup), typeof(BaseEditViewInfo), new BaseEditPainter());
            Reg("PictureEdit", typeof(PictureEdit), typeof(RepositoryItemPictureEdit), typeof(BaseEditViewInfo), new BaseEditPainter());
            // The ImageEdit name creates a PictureEdit control in this stub, unlike DevExpress,
            // which registers its own ImageEdit control under that name.
            Reg("ImageEdit", typeof(PictureEdit), typeof(RepositoryItemImageEdit), typeof(BaseEditViewInfo), new BaseEditPainter());
            Reg("ProgressBarControl", typeof(ProgressBarControl), typeof(RepositoryItemProgressBar), typeof(BaseEditViewInfo), new BaseEditPainter());
            Reg("MarqueeProgressBarControl", typeof(MarqueeProgressBarControl), typeof(RepositoryItemMarqueeProgressBar), typeof(BaseEditViewInfo), new BaseEditPainter());
            Reg("TrackBarControl", typeof(TrackBarControl), typeof(RepositoryItemTrackBar), typeof(BaseEditViewInfo), new BaseEditPainter());
            Reg("ZoomTrackBarControl", typeof(ZoomTrackBarControl), typeof(RepositoryItemZoomTrackBar), typeof(BaseEditViewInfo), new BaseEditPainter());
        }
        void Reg(string name, Type edit, Type props, Type viewInfo, BaseEditPainter painter)
        {
            editors.Add(new EditorClassInfo(name, edit, props, viewInfo, painter, true));
        }
    }
}
