// Stand-in for the DevExpress WinForms suite: DevExpress.Utils (appearance objects, image collections,
// tool tips, formats, enums) built on System.Drawing / WinForms. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates the DevExpress.Utils appearance, image, format and tool-tip classes on plain
    /// System.Drawing and WinForms: appearances paint through a GraphicsCache and copy themselves
    /// onto controls, image sources resolve an index to an Image, and every tool tip shown by a
    /// ToolTipController goes through the one WinForms ToolTip it owns.
    /// </summary>
    public enum DefaultBoolean { True, False, Default }
    /// <summary>A column option typed bool by older callers and DefaultBoolean by newer ones; takes either.</summary>
    public struct OptionBoolean
    {
        readonly bool value;
        OptionBoolean(bool _value) { value = _value; }
        public static implicit operator OptionBoolean(bool _value) { return new OptionBoolean(_value); }
        public static implicit operator OptionBoolean(DefaultBoolean _value) { return new OptionBoolean(_value != DefaultBoolean.False); }
        public static implicit operator bool(OptionBoolean _value) { return _value.value; }
    }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum GroupElementLocation { Default, BeforeText, AfterText }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipType { Default, Standard, SuperTip }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    /// <summary>Text layout of an appearance.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }

        public StringFormat GetStringFormat()
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            switch (Trimming)
            {
                case Trimming.None: sf.Trimming = StringTrimming.None; break;
                case Trimming.Word: sf.Trimming = StringTrimming.Word; break;
                case Trimming.EllipsisWord: sf.Trimming = StringTrimming.EllipsisWord; break;
                case Trimming.EllipsisPath: sf.Trimming = StringTrimming.EllipsisPath; break;
                case Trimming.Character: sf.Trimming = StringTrimming.Character; break;
                default: sf.Trimming = StringTrimming.EllipsisCharacter; break;
            }
            return sf;
        }

        public ContentAlignment ToContentAlignment()
        {
            int h = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = VAlignment == VertAlignment.Center ? 1 : VAlignment == VertAlignment.Bottom ? 2 : 0;
            return (ContentAlignment)(1 << (v * 4 + h));
        }
    }

    /// <summary>Which appearance settings are in force.</summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    /// <summary>Colors, font, image and text layout of a control or element; Changed is raised on every set.</summary>
    public class AppearanceObject
    {
        Color foreColor = Color.Empty, backColor = Color.Empty, backColor2 = Color.Empty, borderColor = Color.Empty;
        Font font;
        Image image;
        readonly TextOptions textOptions = new TextOptions();
        readonly AppearanceOptions options = new AppearanceOptions();

        public event EventHandler Changed;
        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public Color ForeColor { get { return foreColor; } set { foreColor = value; options.UseForeColor = true; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; options.UseBorderColor = true; OnChanged(); } }
        public Font Font { get { Font f = font ?? Control.DefaultFont; return FontStyleDelta == FontStyle.Regular ? f : new Font(f, f.Style | FontStyleDelta); } set { font = value; options.UseFont = value != null; OnChanged(); } }
        public FontStyle FontStyleDelta { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get { return image; } set { image = value; options.UseImage = value != null; OnChanged(); } }
        public object ImageList { get; set; }
        public int ImageIndex { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public TextOptions TextOptions { get { return textOptions; } }
        public AppearanceOptions Options { get { return options; } }

        public void Assign(AppearanceObject source)
        {
            foreColor = source.foreColor; backColor = source.backColor; backColor2 = source.backColor2; borderColor = source.borderColor;
            font = source.font; image = source.image; GradientMode = source.GradientMode; ImageAlign = source.ImageAlign; ImageList = source.ImageList;
            textOptions.HAlignment = source.textOptions.HAlignment; textOptions.VAlignment = source.textOptions.VAlignment;
            textOptions.WordWrap = source.textOptions.WordWrap; textOptions.Trimming = source.textOptions.Trimming;
            options.UseFont = source.options.UseFont; options.UseForeColor = source.options.UseForeColor; options.UseBackColor = source.options.UseBackColor;
            options.UseBorderColor = source.options.UseBorderColor; options.UseTextOptions = source.options.UseTextOptions; options.UseImage = source.options.UseImage;
            OnChanged();
        }

        /// <summary>Fills bounds with BackColor (a gradient to BackColor2 when that is set).</summary>
        public void DrawBackground(DevExpress.Utils.Drawing.GraphicsCache cache, Rectangle bounds)
        {
            if (backColor.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0) return;
            if (backColor2.IsEmpty)
                cache.Graphics.FillRectangle(cache.GetSolidBrush(backColor), bounds);
            else
                using (LinearGradientBrush b = new LinearGradientBrush(bounds, backColor, backColor2, GradientMode))
                    cache.Graphics.FillRectangle(b, bounds);
        }

        public void DrawString(DevExpress.Utils.Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            using (StringFormat sf = textOptions.GetStringFormat())
                cache.Graphics.DrawString(text ?? "", Font, cache.GetSolidBrush(foreColor.IsEmpty ? SystemColors.ControlText : foreColor), bounds, sf);
        }

        /// <summary>Copies the colors and font in use onto a WinForms control.</summary>
        public void ApplyTo(Control c)
        {
            // a transparent colour shows the parent's background, which a plain control gets by inheriting it; a
            // transparent text colour on a container draws no text of its own and leaves its children's text as it was
            if (options.UseBackColor && !backColor.IsEmpty) c.BackColor = backColor.A < 255 ? Color.Empty : backColor;
            if (options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor.A < 255 ? Color.Empty : foreColor;
            if (options.UseFont && font != null) c.Font = font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Display format: FormatString applied to values of FormatType.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (string.IsNullOrEmpty(FormatString)) return value.ToString();
            IFormattable f = value as IFormattable;
            if (FormatString.Contains("{")) return string.Format(FormatString, value);
            return f != null ? f.ToString(FormatString, null) : value.ToString();
        }
    }

    /// <summary>A key combination (Keys.None = none).</summary>
    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        public override string ToString() { return Key == Keys.None ? "" : Key.ToString(); }
    }

    /// <summary>Serialized image list of an ImageCollection (designer data).</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images = new List<Image>();
    }

    /// <summary>A list of images addressed by index or key.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public class ImageCollectionImages : IEnumerable
        {
            readonly ImageCollection owner;
            readonly List<Image> images = new List<Image>();
            readonly List<string> keys = new List<string>();
            internal ImageCollectionImages(ImageCollection owner) { this.owner = owner; }

            public int Count { get { return images.Count; } }
            public Image this[int index] { get { return images[index]; } }
            public Image this[string key] { get { int i = keys.IndexOf(key); return i < 0 ? null : images[i]; } }
            public void Add(Image image) { Add(image, ""); }
            public void Add(Image image, string key) { images.Add(image); keys.Add(key ?? ""); }
            public void AddRange(Image[] images) { foreach (Image i in images) Add(i); }
            public void Clear() { images.Clear(); keys.Clear(); }
            public int IndexOf(string key) { return keys.IndexOf(key); }

            /// <summary>Names image index; where the image stream supplied no image there, a blank one stands in.</summary>
            public void SetKeyName(int index, string name)
            {
                while (images.Count <= index) Add(new Bitmap(Math.Max(1, owner.ImageSize.Width), Math.Max(1, owner.ImageSize.Height)));
                keys[index] = name;
            }
            public IEnumerator GetEnumerator() { return images.GetEnumerator(); }
        }

        readonly ImageCollectionImages images;
        public ImageCollection() { images = new ImageCollectionImages(this); ImageSize = new Size(16, 16); TransparentColor = Color.Transparent; }
        public ImageCollection(IContainer container) : this() { if (container != null) container.Add(this); }

        public ImageCollectionImages Images { get { return images; } }
        public Size ImageSize { get; set; }
        public Color TransparentColor { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Designer image data; null (no data) leaves the collection as it is.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { ImageCollectionStreamer s = new ImageCollectionStreamer(); foreach (Image i in images) s.Images.Add(i); return s; }
            set { if (value == null) return; images.Clear(); foreach (Image i in value.Images) images.Add(i); }
        }

        /// <summary>Image at index of an image source (ImageCollection, WinForms ImageList or Image list), or null.</summary>
        public static Image GetImageListImage(object imageList, int index)
        {
            if (index < 0 || imageList == null) return null;
            ImageCollection ic = imageList as ImageCollection;
            if (ic != null) return index < ic.Images.Count ? ic.Images[index] : null;
            System.Windows.Forms.ImageList il = imageList as System.Windows.Forms.ImageList;
            if (il != null) return index < il.Images.Count ? il.Images[index] : null;
            IList l = imageList as IList;
            if (l != null) return index < l.Count ? l[index] as Image : null;
            return null;
        }
    }

    // ---- tool tips ----
    public class BaseToolTipItem
    {
        public string Text { get; set; }
    }
    public class ToolTipItem : BaseToolTipItem
    {
        public int LeftIndent { get; set; }
        public Image Image { get; set; }
    }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : CollectionBase
    {
        public BaseToolTipItem this[int index] { get { return (BaseToolTipItem)List[index]; } }
        public BaseToolTipItem Add(BaseToolTipItem item) { List.Add(item); return item; }
        public ToolTipItem Add(string text) { ToolTipItem i = new ToolTipItem(); i.Text = text; List.Add(i); return i; }
        public ToolTipTitleItem AddTitle(string text) { ToolTipTitleItem i = new ToolTipTitleItem(); i.Text = text; List.Add(i); return i; }
    }

    /// <summary>A tool tip made of title and text items.</summary>
    public class SuperToolTip
    {
        readonly ToolTipItemCollection items = new ToolTipItemCollection();
        public ToolTipItemCollection Items { get { return items; } }
        public bool IsEmpty { get { return items.Count == 0; } }

        public override string ToString()
        {
            List<string> parts = new List<string>();
            foreach (BaseToolTipItem i in items) if (!string.IsNullOrEmpty(i.Text)) parts.Add(i.Text);
            return string.Join(Environment.NewLine, parts.ToArray());
        }
    }

    /// <summary>The tip to show for an object under the mouse.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipIconType IconType { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object obj, ToolTipControlInfo info, Point controlMousePosition)
        { SelectedControl = control; SelectedObject = obj; Info = info; ControlMousePosition = controlMousePosition; }
        public Control SelectedControl { get; private set; }
        public object SelectedObject { get; private set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; private set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows tips for the controls it serves, on a WinForms ToolTip; GetActiveObjectInfo lets a client name the tip for the point under the mouse.</summary>
    public class ToolTipController : Component
    {
        static ToolTipController defaultController;
        public static ToolTipController DefaultController { get { return defaultController ?? (defaultController = new ToolTipController()); } }

        readonly ToolTip tip = new ToolTip();
        readonly Dictionary<Control, string> titles = new Dictionary<Control, string>();
        readonly Dictionary<Control, string> texts = new Dictionary<Control, string>();
        readonly Dictionary<Control, ToolTipControlInfo> shown = new Dictionary<Control, ToolTipControlInfo>();

        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { if (container != null) container.Add(this); }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>
        /// ToolTipType and Rounded are only stored and nothing here reads them, so every tip shows
        /// as a plain WinForms tool tip, unlike DevExpress, where these choose the look of the tip.
        /// </summary>
        public ToolTipType ToolTipType { get; set; }
        public bool Rounded { get; set; }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }

        public void SetToolTip(Control control, string text) { texts[control] = text; Refresh(control); }
        public void SetTitle(Control control, string title) { titles[control] = title; Refresh(control); }
        /// <summary>
        /// The control argument is ignored: the icon is set on the one shared ToolTip, so it
        /// applies to every control this controller serves, unlike DevExpress, which keeps an icon
        /// type per control.
        /// </summary>
        public void SetToolTipIconType(Control control, ToolTipIconType type)
        {
            tip.ToolTipIcon = type == ToolTipIconType.Error || type == ToolTipIconType.Hand ? ToolTipIcon.Error
                : type == ToolTipIconType.Warning || type == ToolTipIconType.Exclamation ? ToolTipIcon.Warning
                : type == ToolTipIconType.None ? ToolTipIcon.None : ToolTipIcon.Info;
        }
        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (control == null) return;
            // A SuperToolTip is reduced to the text of its items joined by line breaks, so its
            // images, indents and title styling are dropped, unlike DevExpress, which draws them.
            if (superTip == null) texts.Remove(control); else texts[control] = superTip.ToString();
            Refresh(control);
        }
        void Refresh(Control control)
        {
            string text; texts.TryGetValue(control, out text);
            string title; titles.TryGetValue(control, out title);
            // The title also lives on the shared ToolTip, and an empty title leaves the last one
            // in place, so a control without a title can show another control's title, unlike
            // DevExpress, which keeps a title per control.
            if (!string.IsNullOrEmpty(title)) tip.ToolTipTitle = title;
            tip.SetToolTip(control, text);
        }

        public void ShowHint(string text, Point screenPoint)
        {
            Form f = Form.ActiveForm;
            if (f == null) return;
            tip.Show(text, f, f.PointToClient(screenPoint), AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }
        public void ShowHint(ToolTipControlInfo info)
        {
            ShowHint(info.SuperTip != null ? info.SuperTip.ToString() : info.Text, Cursor.Position);
        }
        public void HideHint()
        {
            Form f = Form.ActiveForm;
            if (f != null) tip.Hide(f);
        }

        /// <summary>Serves control: on mouse moves asks GetActiveObjectInfo for the tip at the mouse and shows it.</summary>
        public void AddClientControl(Control control)
        {
            control.MouseMove += delegate(object s, MouseEventArgs e)
            {
                if (GetActiveObjectInfo == null) return;
                ToolTipControllerGetActiveObjectInfoEventArgs a = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, e.Location);
                GetActiveObjectInfo(this, a);
                ToolTipControlInfo old; shown.TryGetValue(control, out old);
                if (a.Info == null) { if (old != null) { tip.Hide(control); shown.Remove(control); } return; }
                if (old != null && Equals(old.Object, a.Info.Object)) return;
                shown[control] = a.Info;
                tip.ToolTipTitle = a.Info.Title ?? "";
                tip.Show(a.Info.SuperTip != null ? a.Info.SuperTip.ToString() : a.Info.Text, control, e.X + 12, e.Y + 18, AutoPopDelay > 0 ? AutoPopDelay : 5000);
            };
            control.MouseLeave += delegate { tip.Hide(control); shown.Remove(control); };
        }
        public void RemoveClientControl(Control control) { texts.Remove(control); tip.SetToolTip(control, null); }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.Utils.Controls
{
    public enum ExpandButtonMode { Normal, Inverted }
}

namespace DevExpress.Utils.Drawing
{
    public enum ProgressAnimationMode { Default, Cycle, PingPong }

    /// <summary>Draws images from an image source.</summary>
    public class ObjectPainter
    {
        public void DrawImage(GraphicsCache cache, object images, int index, Rectangle bounds, bool enabled)
        {
            Image img = ImageCollection.GetImageListImage(images, index);
            if (img == null) return;
            if (enabled) cache.Graphics.DrawImage(img, bounds);
            else ControlPaint.DrawImageDisabled(cache.Graphics, img, bounds.X, bounds.Y, Color.Transparent);
        }
    }

    /// <summary>A Graphics with cached brushes and pens.</summary>
    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();
        readonly ObjectPainter paint = new ObjectPainter();

        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }

        public Graphics Graphics { get; private set; }
        public ObjectPainter Paint { get { return paint; } }

        public Brush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!brushes.TryGetValue(color, out b)) brushes[color] = b = new SolidBrush(color);
            return b;
        }
        public Pen GetPen(Color color)
        {
            Pen p;
            if (!pens.TryGetValue(color, out p)) pens[color] = p = new Pen(color);
            return p;
        }
        public void FillRectangle(Color color, Rectangle r) { Graphics.FillRectangle(GetSolidBrush(color), r); }
        public void DrawString(string text, Font font, Brush brush, Rectangle r, StringFormat format) { Graphics.DrawString(text, font, brush, r, format); }

        public void Dispose()
        {
            foreach (SolidBrush b in brushes.Values) b.Dispose();
            foreach (Pen p in pens.Values) p.Dispose();
            brushes.Clear(); pens.Clear();
        }
    }
}

namespace DevExpress.Utils.Drawing.ControlLayout
{
    // Named only in a using alias of the callers.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.Utils.Gesture
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>Owner of context menus that editors use (set through their MenuManager).</summary>
    public interface IDXMenuManager { }
}

namespace DevExpress.Accessibility
{
    // Named only in using lines of the callers.
    internal static class NamespacePlaceholder { }
}
