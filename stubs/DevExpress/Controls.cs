// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors.Controls / .Mask / .Drawing / .ViewInfo /
// .DXErrorProvider (editor buttons, item collections, event args, masks, painters and view infos), written from
// the callers in CybeRa on top of WinForms.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Ellipsis, Glyph, Combo, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum ProgressViewStyle { Broken, Solid }

    /// <summary>A button of a button editor (ComboBoxEdit drop-down, ButtonEdit...).</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; Caption = ""; Width = -1; Enabled = true; Visible = true; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
            Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageLocation = imageLocation; Image = image;
            Shortcut = shortcut; Appearance = appearance; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public int Index { get; internal set; }

        /// <summary>What the button shows: its caption, else a glyph character for its kind.</summary>
        public string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: return "\u25BE";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B4";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "\u00D7";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Ellipsis: return "...";
                    default: return Image != null ? "" : "\u2022";
                }
            }
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        public event EventHandler CollectionChanged;
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { return List.Add(button); }
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) List.Add(b); }
        public int IndexOf(EditorButton button) { return List.IndexOf(button); }
        public void Remove(EditorButton button) { List.Remove(button); }
        protected override void OnInsertComplete(int index, object value) { Reindex(); }
        protected override void OnRemoveComplete(int index, object value) { Reindex(); }
        protected override void OnClearComplete() { Reindex(); }
        void Reindex()
        {
            for (int i = 0; i < Count; i++) this[i].Index = i;
            if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>A list of items that tells its owner when it changes.</summary>
    public class ItemCollectionBase : CollectionBase
    {
        int updating;
        public event EventHandler CollectionChanged;
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating == 0) Changed(); }
        protected void Changed() { if (updating == 0 && CollectionChanged != null) CollectionChanged(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { Changed(); }
        protected override void OnRemoveComplete(int index, object value) { Changed(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { Changed(); }
        protected override void OnClearComplete() { Changed(); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        public bool Contains(object item) { return List.Contains(item); }
    }

    /// <summary>Items of a ComboBoxEdit (any objects; shown by ToString()).</summary>
    public class ComboBoxItemCollection : ItemCollectionBase
    {
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { BeginUpdate(); try { foreach (object o in items) List.Add(o); } finally { EndUpdate(); } }
        public void AddRange(ICollection items) { BeginUpdate(); try { foreach (object o in items) List.Add(o); } finally { EndUpdate(); } }
        public void Insert(int index, object item) { List.Insert(index, item); }
        public void Remove(object item) { List.Remove(item); }
    }

    /// <summary>An ImageComboBoxEdit item: Description shown with image ImageIndex; Value is the edit value.</summary>
    public class ImageComboBoxItem
    {
        string description;
        public ImageComboBoxItem() : this(null, null, -1) { }
        public ImageComboBoxItem(object value) : this(null, value, -1) { }
        public ImageComboBoxItem(object value, int imageIndex) : this(null, value, imageIndex) { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, int imageIndex) : this(description, description, imageIndex) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { this.description = description; Value = value; ImageIndex = imageIndex; }
        internal ImageComboBoxItemCollection Owner;
        public string Description { get { return description ?? (Value == null ? "" : Value.ToString()); } set { description = value; if (Owner != null) Owner.ItemChanged(); } }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description; }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)List[index]; } set { List[index] = value; } }
        public int Add(ImageComboBoxItem item) { return List.Add(item); }
        public void AddRange(ImageComboBoxItem[] items) { AddRange((object[])items); }
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem i in List) if (Equals(i.Value, value)) return i;
            return null;
        }
        protected override void OnValidate(object value)
        {
            if (!(value is ImageComboBoxItem)) throw new ArgumentException("ImageComboBoxItem expected");
        }
        /// <summary>An item tells its collection of a new Description, so that the editors show it.</summary>
        protected override void OnInsertComplete(int index, object value) { ((ImageComboBoxItem)value).Owner = this; base.OnInsertComplete(index, value); }
        internal void ItemChanged() { Changed(); }
    }

    /// <summary>A CheckedComboBoxEdit item.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() : this(null, null, CheckState.Unchecked) { }
        public CheckedListBoxItem(object value) : this(value, null, CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, bool isChecked) : this(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked) { }
        public CheckedListBoxItem(object value, string description, CheckState state) { Value = value; Description = description; CheckState = state; Enabled = true; }
        CheckState checkState;
        internal CheckedListBoxItemCollection Owner;
        public object Value { get; set; }
        public string Description { get; set; }
        /// <summary>A change is reported to the owning collection (the editor then updates its value).</summary>
        public CheckState CheckState { get { return checkState; } set { if (checkState == value) return; checkState = value; if (Owner != null) Owner.NotifyChanged(); } }
        public bool Enabled { get; set; }
        public override string ToString() { return Description ?? (Value == null ? "" : Value.ToString()); }
    }

    public class CheckedListBoxItemCollection : ItemCollectionBase
    {
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }
        public CheckedListBoxItem Add(object value) { return Add(value, null, CheckState.Unchecked, true); }
        public CheckedListBoxItem Add(object value, bool isChecked) { return Add(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked, true); }
        public CheckedListBoxItem Add(object value, string description) { return Add(value, description, CheckState.Unchecked, true); }
        public CheckedListBoxItem Add(object value, CheckState state, bool enabled) { return Add(value, null, state, enabled); }
        internal void NotifyChanged() { Changed(); }
        protected override void OnInsert(int index, object value) { ((CheckedListBoxItem)value).Owner = this; }
        protected override void OnRemoveComplete(int index, object value) { ((CheckedListBoxItem)value).Owner = null; base.OnRemoveComplete(index, value); }
        public CheckedListBoxItem Add(object value, string description, CheckState state, bool enabled)
        {
            CheckedListBoxItem i = value as CheckedListBoxItem;
            if (i == null) { i = new CheckedListBoxItem(value, description, state); }
            i.Enabled = enabled;
            List.Add(i);
            return i;
        }
        public void AddRange(CheckedListBoxItem[] items) { BeginUpdate(); try { foreach (CheckedListBoxItem i in items) List.Add(i); } finally { EndUpdate(); } }
    }

    /// <summary>A RadioGroup choice.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() : this(null, "") { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; Enabled = true; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public override string ToString() { return Description; }
    }

    public class RadioGroupItemCollection : ItemCollectionBase
    {
        public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } set { List[index] = value; } }
        public int Add(RadioGroupItem item) { return List.Add(item); }
        public void AddRange(RadioGroupItem[] items) { BeginUpdate(); try { foreach (RadioGroupItem i in items) List.Add(i); } finally { EndUpdate(); } }
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i;
            return -1;
        }
        /// <summary>Enabled/Description of an item are plain fields; owners re-read them on Refresh.</summary>
        internal void NotifyChanged() { Changed(); }
    }

    /// <summary>A column of a LookUpEdit's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName, 0) { }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName, fieldName, width) { }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 0) { }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption, width) { }
        public LookUpColumnInfo(string fieldName, string caption, int width) { FieldName = fieldName; Caption = caption; Width = width; Visible = true; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
    }

    public class LookUpColumnInfoCollection : ItemCollectionBase
    {
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }
        public LookUpColumnInfo this[string fieldName] { get { foreach (LookUpColumnInfo c in List) if (c.FieldName == fieldName) return c; return null; } }
        public int Add(LookUpColumnInfo column) { return List.Add(column); }
        public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo c in columns) List.Add(c); }
    }

    // ---- event args ----
    /// <summary>A value about to change; Cancel keeps the old value.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) : this(oldValue, newValue, false) { }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : base(cancel) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode) { Value = value; AcceptValue = acceptValue; CloseMode = closeMode; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; private set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class QueryResultValueEventArgs : EventArgs
    {
        public object Value { get; set; }
    }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    /// <summary>Asks for the display value of a LookUpEdit row whose field is not in the data source.</summary>
    public class GetNotInListValueEventArgs : EventArgs
    {
        public GetNotInListValueEventArgs(string fieldName, int recordIndex) { FieldName = fieldName; RecordIndex = recordIndex; }
        public string FieldName { get; private set; }
        public int RecordIndex { get; private set; }
        public object Value { get; set; }
    }
    public delegate void GetNotInListValueEventHandler(object sender, GetNotInListValueEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    /// <summary>Input mask of a text editor.</summary>
    public class MaskProperties
    {
        public MaskProperties() { PlaceHolder = '_'; ShowPlaceHolders = true; SaveLiteral = true; IgnoreMaskBlank = true; EditMask = ""; }
        public event EventHandler Changed;
        MaskType maskType;
        string editMask;
        public MaskType MaskType { get { return maskType; } set { maskType = value; OnChanged(); } }
        public string EditMask { get { return editMask; } set { editMask = value ?? ""; OnChanged(); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; }
        public char PlaceHolder { get; set; }
        public bool ShowPlaceHolders { get; set; }
        public bool SaveLiteral { get; set; }
        public bool BeepOnError { get; set; }
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        /// <summary>True when text is (or, partial, may still become) a match of a RegEx mask. Other mask kinds accept all.</summary>
        public bool IsTextAllowed(string text, bool partial)
        {
            // Only RegEx and Regular masks are checked here. Every other mask type, Numeric and
            // DateTime included, accepts any text in this stub, whereas DevExpress limits typing
            // for those masks too.
            if ((maskType != MaskType.RegEx && maskType != MaskType.Regular) || editMask.Length == 0 || string.IsNullOrEmpty(text)) return true;
            if (Regex.IsMatch(text, "^(?:" + editMask + ")$")) return true;
            if (!partial) return false;
            RegexPrefix p = RegexPrefix.Parse(editMask);
            // A mask with groups, alternation or anchors makes Parse return null, and then any
            // partial text passes. DevExpress RegEx masks restrict input under those constructs as
            // well.
            return p == null || p.IsPrefix(text);
        }
    }

    /// <summary>Prefix test for masks made of a plain sequence of atoms (\d, [..], ., literals) with quantifiers.</summary>
    internal class RegexPrefix
    {
        readonly System.Collections.Generic.List<string> atoms = new System.Collections.Generic.List<string>();
        readonly System.Collections.Generic.List<int> min = new System.Collections.Generic.List<int>(), max = new System.Collections.Generic.List<int>();

        public static RegexPrefix Parse(string mask)
        {
            RegexPrefix p = new RegexPrefix();
            int i = 0;
            while (i < mask.Length)
            {
                string atom;
                char c = mask[i];
                if (c == '(' || c == ')' || c == '|' || c == '^' || c == '$') return null;
                if (c == '\\' && i + 1 < mask.Length) { atom = mask.Substring(i, 2); i += 2; }
                else if (c == '[') { int e = mask.IndexOf(']', i + 1); if (e < 0) return null; atom = mask.Substring(i, e - i + 1); i = e + 1; }
                else { atom = c == '.' ? "." : Regex.Escape(c.ToString()); i++; }
                int mn = 1, mx = 1;
                if (i < mask.Length)
                {
                    char q = mask[i];
                    if (q == '?') { mn = 0; i++; }
                    else if (q == '*') { mn = 0; mx = int.MaxValue; i++; }
                    else if (q == '+') { mx = int.MaxValue; i++; }
                    else if (q == '{')
                    {
                        int e = mask.IndexOf('}', i);
                        if (e < 0) return null;
                        string[] parts = mask.Substring(i + 1, e - i - 1).Split(',');
                        if (!int.TryParse(parts[0], out mn)) return null;
                        mx = parts.Length == 1 ? mn : parts[1].Length == 0 ? int.MaxValue : int.Parse(parts[1]);
                        i = e + 1;
                    }
                }
                p.atoms.Add(atom); p.min.Add(mn); p.max.Add(mx);
            }
            return p;
        }

        /// <summary>Runs the text through the atom sequence as a set of (atom, count) states.</summary>
        public bool IsPrefix(string text)
        {
            System.Collections.Generic.HashSet<long> states = new System.Collections.Generic.HashSet<long>();
            states.Add(0);
            foreach (char ch in text)
            {
                System.Collections.Generic.HashSet<long> next = new System.Collections.Generic.HashSet<long>();
                foreach (long s in Closure(states))
                {
                    int a = (int)(s >> 32), n = (int)(s & 0xffffffff);
                    if (a >= atoms.Count || n >= max[a]) continue;
                    if (Regex.IsMatch(ch.ToString(), "^" + atoms[a] + "$")) next.Add(((long)a << 32) | (uint)(n + 1));
                }
                if (next.Count == 0) return false;
                states = next;
            }
            return true;
        }

        System.Collections.Generic.HashSet<long> Closure(System.Collections.Generic.HashSet<long> states)
        {
            System.Collections.Generic.HashSet<long> all = new System.Collections.Generic.HashSet<long>(states);
            System.Collections.Generic.Queue<long> q = new System.Collections.Generic.Queue<long>(states);
            while (q.Count > 0)
            {
                long s = q.Dequeue();
                int a = (int)(s >> 32), n = (int)(s & 0xffffffff);
                if (a < atoms.Count && n >= min[a]) { long t = (long)(a + 1) << 32; if (all.Add(t)) q.Enqueue(t); }
            }
            return all;
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Layout of an editor: Bounds (whole control), ContentRect (inside the border), MaskBoxRect (where the text box sits).</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; private set; }
        public BaseEdit OwnerEdit { get { return Item == null ? null : Item.OwnerEdit; } }
        public Rectangle Bounds { get; set; }
        public Rectangle ContentRect { get; set; }
        public object EditValue { get; set; }
        public string DisplayText { get; set; }

        public virtual void CalcViewInfo(Graphics g)
        {
            bool border = Item == null || Item.BorderStyle != DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Rectangle r = Bounds;
            // The border is taken as a fixed two pixels on each side for every style but NoBorder,
            // whereas DevExpress measures it per border style and skin.
            if (border) r.Inflate(-2, -2);
            ContentRect = r;
        }
        public virtual void CalcViewInfo(Graphics g, MouseButtons buttons, Point mousePosition, Rectangle bounds) { Bounds = bounds; CalcViewInfo(g); }
    }

    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(RepositoryItem item) : base(item) { }
        public Rectangle MaskBoxRect { get; set; }
        public override void CalcViewInfo(Graphics g)
        {
            base.CalcViewInfo(g);
            // The text box gets all of ContentRect, in ButtonEditViewInfo too, so no room is kept
            // for editor buttons. DevExpress lays the buttons out beside the text area.
            MaskBoxRect = ContentRect;
        }
    }

    public class ButtonEditViewInfo : TextEditViewInfo
    {
        public ButtonEditViewInfo(RepositoryItem item) : base(item) { }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    using DevExpress.XtraEditors.ViewInfo;

    /// <summary>What a painter draws with: the view info, a graphics cache and the bounds.</summary>
    public class ControlGraphicsInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) { ViewInfo = viewInfo; Cache = cache; Bounds = bounds; }
        public BaseEditViewInfo ViewInfo { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
    }

    /// <summary>Draws an editor: background and border, then content.</summary>
    public class BaseEditPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
            DrawBorder(info);
            DrawContent(info);
        }
        protected virtual void DrawBorder(ControlGraphicsInfoArgs info)
        {
            RepositoryItem item = info.ViewInfo.Item;
            if (item != null && item.BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder) return;
            Rectangle r = info.Bounds;
            r.Width--; r.Height--;
            // Every style but NoBorder is drawn as the same one-pixel ControlDark frame, whereas
            // DevExpress draws each BorderStyles value and each skin in its own way.
            info.Graphics.DrawRectangle(info.Cache.GetPen(SystemColors.ControlDark), r);
        }
        protected virtual void DrawContent(ControlGraphicsInfoArgs info)
        {
            BaseEdit edit = info.ViewInfo.OwnerEdit;
            Color back = edit != null ? edit.BackColor : SystemColors.Window;
            info.Graphics.FillRectangle(info.Cache.GetSolidBrush(back), info.ViewInfo.ContentRect);
        }
    }

    /// <summary>
    /// Adds nothing to BaseEditPainter, so only the border and background are drawn and no display
    /// text is painted, unlike the DevExpress TextEditPainter.
    /// </summary>
    public class TextEditPainter : BaseEditPainter
    {
        public TextEditPainter() { }
    }

    /// <summary>
    /// Adds nothing to TextEditPainter, so editor buttons are never painted, whereas the DevExpress
    /// ButtonEditPainter draws them.
    /// </summary>
    public class ButtonEditPainter : TextEditPainter { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}
