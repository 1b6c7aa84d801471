// Stand-in for the DevExpress WinForms suite: XtraEditors forms, containers, labels, buttons and the message box
// (XtraForm, XtraUserControl, XtraScrollableControl, PanelControl, GroupControl, SplitContainerControl,
// SplitterControl, LabelControl, SimpleButton, CheckButton, ListBoxControl, XtraMessageBox), built on the WinForms
// Form, UserControl, ScrollableControl, Panel, SplitContainer, Splitter, Label, Button, CheckBox, ListBox and
// MessageBox. Written from the callers in CybeRa.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates the suite's editor controls on the matching WinForms controls. Each keeps an
    /// AppearanceObject whose Changed event reapplies it and repaints, and a UserLookAndFeel made
    /// for it. DX-only properties are mapped onto their WinForms counterparts where one exists.
    /// XtraPaint holds the shared pieces: hooking an appearance, the default font, border drawing
    /// and image-location mapping. Borders, captions, gradients, images beside text and separator
    /// lines are painted by hand in OnPaint, and DisplayRectangle is shrunk by the border and
    /// caption so docked children sit inside them.
    /// </summary>
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LineLocation { Default, Top, Bottom, Left, Right, Center }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>Shared helpers: applying an AppearanceObject to a control, drawing DX border styles.</summary>
    internal static class XtraPaint
    {
        public static void Hook(Control c, AppearanceObject a)
        {
            // DevExpress controls take a transparent background colour (designers set it)
            typeof(Control).GetMethod("SetStyle", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { ControlStyles.SupportsTransparentBackColor, true });
            a.Changed += delegate { a.ApplyTo(c); c.Invalidate(); };
        }
        static Font defaultFont;
        /// <summary>The suite's own font, Tahoma 8.25, which measures the 6x13 the designers were drawn at; where Tahoma is
        /// missing, its substitute at the size that measures no larger.</summary>
        public static Font DefaultFont
        {
            get
            {
                for (float size = 8.25f; defaultFont == null; size -= 0.25f)
                    using (ContainerControl c = new ContainerControl())
                    {
                        c.Font = new Font("Tahoma", size);
                        c.AutoScaleMode = AutoScaleMode.Font;
                        if (size <= 6f || (c.CurrentAutoScaleDimensions.Width <= 6f && c.CurrentAutoScaleDimensions.Height <= 13f)) defaultFont = c.Font;
                    }
                return defaultFont;
            }
        }
        public static void DrawBorder(Graphics g, Rectangle r, BorderStyles style, Color color)
        {
            if (style == BorderStyles.NoBorder || r.Width <= 0 || r.Height <= 0) return;
            if (style == BorderStyles.Style3D) { ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken); return; }
            ControlPaint.DrawBorder(g, r, color.IsEmpty ? SystemColors.ControlDark : color, ButtonBorderStyle.Solid);
        }
        public static ContentAlignment ToAlignment(ImageLocation l)
        {
            switch (l)
            {
                case ImageLocation.TopCenter: return ContentAlignment.TopCenter;
                case ImageLocation.TopLeft: return ContentAlignment.TopLeft;
                case ImageLocation.TopRight: return ContentAlignment.TopRight;
                case ImageLocation.MiddleCenter: return ContentAlignment.MiddleCenter;
                case ImageLocation.MiddleRight: return ContentAlignment.MiddleRight;
                case ImageLocation.BottomCenter: return ContentAlignment.BottomCenter;
                case ImageLocation.BottomLeft: return ContentAlignment.BottomLeft;
                case ImageLocation.BottomRight: return ContentAlignment.BottomRight;
                default: return ContentAlignment.MiddleLeft;
            }
        }
    }

    public class XtraForm : Form
    {
        readonly UserLookAndFeel lookAndFeel;
        AutoScaleMode autoScaleMode;
        public XtraForm() { lookAndFeel = new UserLookAndFeel(this); Font = XtraPaint.DefaultFont; }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        /// <summary>With the suite's font the designers' font scaling changes nothing, so its forms keep their designed
        /// sizes; a font that measures otherwise would grow every control (twice in inherited designers) while the sizes
        /// set in code stay. The mode is kept and not applied.</summary>
        public new AutoScaleMode AutoScaleMode { get { return autoScaleMode; } set { autoScaleMode = value; base.AutoScaleMode = AutoScaleMode.None; } }
        /// <summary>A dialog that hides itself in place of closing (its FormClosing cancelled, to be shown again, as
        /// About does) ends its ShowDialog, and Windows enables the forms the dialog disabled again. Mono enables them
        /// (its list disabled_by_showdialog) only when a form closes, so here that list is enabled when a dialog hides.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            System.Collections.IList disabled = Modal && !Visible ? typeof(Form).GetField("disabled_by_showdialog", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(this) as System.Collections.IList : null;
            if (disabled != null)
            {
                foreach (Form form in disabled) form.Enabled = true;
                disabled.Clear();
            }
            base.OnVisibleChanged(e);
        }
    }

    public class XtraUserControl : UserControl
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel;
        AutoScaleMode autoScaleMode;
        public XtraUserControl() { lookAndFeel = new UserLookAndFeel(this); XtraPaint.Hook(this, appearance); Font = XtraPaint.DefaultFont; }
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        /// <summary>Kept and not applied, as in XtraForm: the designed sizes stay.</summary>
        public new AutoScaleMode AutoScaleMode { get { return autoScaleMode; } set { autoScaleMode = value; base.AutoScaleMode = AutoScaleMode.None; } }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel;
        public XtraScrollableControl()
        {
            lookAndFeel = new UserLookAndFeel(this);
            XtraPaint.Hook(this, appearance);
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public bool FireScrollEventOnMouseWheel { get; set; }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int before = VerticalScroll.Value;
            base.OnMouseWheel(e);
            if (FireScrollEventOnMouseWheel && VerticalScroll.Value != before)
                OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, before, VerticalScroll.Value, ScrollOrientation.VerticalScroll));
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (appearance.Options.UseBorderColor) XtraPaint.DrawBorder(e.Graphics, new Rectangle(0, 0, Width - 1, Height - 1), BorderStyles.Simple, appearance.BorderColor);
        }
    }

    /// <summary>Panel with a DX border style and appearance.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel;
        BorderStyles borderStyle = BorderStyles.Default;
        public PanelControl()
        {
            lookAndFeel = new UserLookAndFeel(this);
            XtraPaint.Hook(this, appearance);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public new BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; PerformLayout(); Invalidate(); } }
        /// <summary>
        /// Here this is a flag that is stored and never read, so nothing is drawn; the suite's
        /// PanelControl takes an image in this property and paints it inside the panel.
        /// </summary>
        public bool ContentImage { get; set; }
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        protected int BorderWidth { get { return borderStyle == BorderStyles.NoBorder ? 0 : borderStyle == BorderStyles.Style3D ? 2 : 1; } }
        public override Rectangle DisplayRectangle
        {
            get { Rectangle r = base.DisplayRectangle; int b = BorderWidth; r.Inflate(-b, -b); return r; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!appearance.BackColor2.IsEmpty && !appearance.BackColor.IsEmpty && Width > 0 && Height > 0)
                using (LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, appearance.BackColor, appearance.BackColor2, appearance.GradientMode))
                    e.Graphics.FillRectangle(b, ClientRectangle);
            XtraPaint.DrawBorder(e.Graphics, new Rectangle(0, 0, Width, Height), borderStyle, appearance.Options.UseBorderColor ? appearance.BorderColor : Color.Empty);
        }
    }

    /// <summary>A panel with a caption bar (Text) above its content, like a GroupBox.</summary>
    public class GroupControl : PanelControl
    {
        readonly AppearanceObject appearanceCaption = new AppearanceObject();
        bool showCaption = true;
        public GroupControl()
        {
            BorderStyle = BorderStyles.Default;
            appearanceCaption.Changed += delegate { PerformLayout(); Invalidate(); };
        }
        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; PerformLayout(); Invalidate(); } }
        int CaptionHeight { get { return showCaption ? CaptionFont.Height + 6 : 0; } }
        Font CaptionFont { get { return appearanceCaption.Options.UseFont ? appearanceCaption.Font : Font; } }
        public override Rectangle DisplayRectangle
        {
            get { Rectangle r = base.DisplayRectangle; int h = CaptionHeight; r.Y += h; r.Height = Math.Max(0, r.Height - h); return r; }
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); PerformLayout(); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!showCaption) return;
            Rectangle r = new Rectangle(BorderWidth, BorderWidth, Width - 2 * BorderWidth, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, r);
            e.Graphics.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
            TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            HorzAlignment h = appearanceCaption.Options.UseTextOptions ? appearanceCaption.TextOptions.HAlignment : HorzAlignment.Near;
            f |= h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            r.Inflate(-4, 0);
            Color fore = appearanceCaption.Options.UseForeColor ? appearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, CaptionFont, r, Enabled ? fore : SystemColors.GrayText, f);
        }
    }

    /// <summary>One side of a SplitContainerControl.</summary>
    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel() { BorderStyle = BorderStyles.NoBorder; Dock = DockStyle.Fill; }
    }

    /// <summary>Two panels with a movable splitter, on a WinForms SplitContainer; Horizontal = side by side.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        readonly SplitGroupPanel panel1 = new SplitGroupPanel(), panel2 = new SplitGroupPanel();
        readonly UserLookAndFeel lookAndFeel;
        public SplitContainerControl()
        {
            lookAndFeel = new UserLookAndFeel(this);
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
            Horizontal = true;
        }
        public new SplitGroupPanel Panel1 { get { return panel1; } }
        public new SplitGroupPanel Panel2 { get { return panel2; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplyPosition(); }
        }
        int pendingPosition = -1;
        /// <summary>Splitter distance; a value the current size cannot take yet is applied once the control is large enough.</summary>
        public int SplitterPosition
        {
            get { return pendingPosition >= 0 ? pendingPosition : SplitterDistance; }
            set { pendingPosition = value; ApplyPosition(); }
        }
        void ApplyPosition()
        {
            if (pendingPosition < 0) return;
            int extent = Orientation == Orientation.Vertical ? Width : Height;
            if (pendingPosition + SplitterWidth + Panel2MinSize > extent) return;
            try { SplitterDistance = pendingPosition; pendingPosition = -1; } catch (ArgumentException) { } catch (InvalidOperationException) { }
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyPosition(); }
        public new SplitFixedPanel FixedPanel
        {
            get { return base.FixedPanel == System.Windows.Forms.FixedPanel.Panel1 ? SplitFixedPanel.Panel1 : base.FixedPanel == System.Windows.Forms.FixedPanel.Panel2 ? SplitFixedPanel.Panel2 : SplitFixedPanel.None; }
            set { base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; }
        }
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }
    }

    public class SplitterControl : Splitter
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel;
        public SplitterControl() { lookAndFeel = new UserLookAndFeel(this); XtraPaint.Hook(this, appearance); }
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
    }

    /// <summary>Label drawn with its Appearance (font, colors, text layout, image); AutoSizeMode sizes it to the text.</summary>
    public class LabelControl : Label
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        BorderStyles borderStyle = BorderStyles.Default;
        bool allowHtml;
        public LabelControl()
        {
            appearance.Changed += delegate { appearance.ApplyTo(this); AdjustSize(); Invalidate(); };
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            base.AutoSize = true;
            LineColor = Color.Empty;
        }
        public AppearanceObject Appearance { get { return appearance; } }
        public new LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; base.AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; AdjustSize(); } }
        public new BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
        public ImageAlignToText ImageAlignToText { get; set; }
        /// <summary>
        /// Tags are only stripped here, so the label shows plain text; the suite's LabelControl
        /// renders its supported tags as formatting such as bold, italic and colour.
        /// </summary>
        public bool AllowHtmlString { get { return allowHtml; } set { allowHtml = value; AdjustSize(); Invalidate(); } }
        public LineLocation LineLocation { get; set; }
        public Color LineColor { get; set; }
        public bool LineVisible { get; set; }

        string ShownText { get { return allowHtml ? Regex.Replace(Text ?? "", "<[^>]*>", "") : Text ?? ""; } }
        Image ShownImage { get { return appearance.Image ?? ImageCollection.GetImageListImage(appearance.ImageList, appearance.ImageIndex); } }
        TextFormatFlags Flags
        {
            get
            {
                TextOptions t = appearance.TextOptions;
                TextFormatFlags f = TextFormatFlags.NoPrefix;
                f |= t.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : t.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
                f |= t.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter : t.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
                if (t.WordWrap == WordWrap.Wrap || autoSizeMode == LabelAutoSizeMode.Vertical) f |= TextFormatFlags.WordBreak;
                if (t.Trimming == Trimming.EllipsisCharacter || t.Trimming == Trimming.EllipsisWord) f |= TextFormatFlags.EndEllipsis;
                return f;
            }
        }
        bool ImageBesideText { get { return ImageAlignToText != ImageAlignToText.None && ShownImage != null; } }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(ShownText, Font, autoSizeMode == LabelAutoSizeMode.Vertical ? new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue) : new Size(int.MaxValue, int.MaxValue), Flags);
            if (ImageBesideText)
            {
                Size i = ShownImage.Size;
                bool side = ImageAlignToText <= ImageAlignToText.RightBottom;
                text = side ? new Size(text.Width + i.Width + 3, Math.Max(text.Height, i.Height)) : new Size(Math.Max(text.Width, i.Width), text.Height + i.Height + 3);
            }
            return new Size(text.Width + Padding.Horizontal, text.Height + Padding.Vertical);
        }
        void AdjustSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.Vertical) Height = GetPreferredSize(Size.Empty).Height;
            else if (base.AutoSize) Size = GetPreferredSize(Size.Empty);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); AdjustSize(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AdjustSize(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); if (autoSizeMode == LabelAutoSizeMode.Vertical) AdjustSize(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (!appearance.BackColor2.IsEmpty && !appearance.BackColor.IsEmpty && r.Width > 0 && r.Height > 0)
                using (LinearGradientBrush b = new LinearGradientBrush(r, appearance.BackColor, appearance.BackColor2, appearance.GradientMode)) e.Graphics.FillRectangle(b, r);
            r = new Rectangle(r.X + Padding.Left, r.Y + Padding.Top, r.Width - Padding.Horizontal, r.Height - Padding.Vertical);
            Image img = ShownImage;
            if (img != null)
            {
                Rectangle ir;
                if (ImageBesideText)
                {
                    bool left = ImageAlignToText <= ImageAlignToText.LeftBottom, right = !left && ImageAlignToText <= ImageAlignToText.RightBottom;
                    int y = ImageAlignToText == ImageAlignToText.LeftTop || ImageAlignToText == ImageAlignToText.RightTop ? r.Y
                        : ImageAlignToText == ImageAlignToText.LeftBottom || ImageAlignToText == ImageAlignToText.RightBottom ? r.Bottom - img.Height : r.Y + (r.Height - img.Height) / 2;
                    if (left) { ir = new Rectangle(r.X, y, img.Width, img.Height); r = new Rectangle(r.X + img.Width + 3, r.Y, r.Width - img.Width - 3, r.Height); }
                    else if (right) { ir = new Rectangle(r.Right - img.Width, y, img.Width, img.Height); r.Width -= img.Width + 3; }
                    else if (ImageAlignToText >= ImageAlignToText.BottomLeft) { ir = new Rectangle(r.X + (r.Width - img.Width) / 2, r.Bottom - img.Height, img.Width, img.Height); r.Height -= img.Height + 3; }
                    else { ir = new Rectangle(r.X + (r.Width - img.Width) / 2, r.Y, img.Width, img.Height); r = new Rectangle(r.X, r.Y + img.Height + 3, r.Width, r.Height - img.Height - 3); }
                }
                else
                {
                    ContentAlignment a = appearance.ImageAlign == 0 ? ContentAlignment.MiddleLeft : appearance.ImageAlign;
                    int x = (a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0 ? r.X + (r.Width - img.Width) / 2
                        : (a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? r.Right - img.Width : r.X;
                    int y = (a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0 ? r.Y + (r.Height - img.Height) / 2
                        : (a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0 ? r.Bottom - img.Height : r.Y;
                    ir = new Rectangle(x, y, img.Width, img.Height);
                }
                e.Graphics.DrawImage(img, ir);
            }
            string text = ShownText;
            TextRenderer.DrawText(e.Graphics, text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, Flags);
            if (LineLocation != LineLocation.Default || LineVisible)
            {
                Color lc = LineColor.IsEmpty ? SystemColors.ControlDark : LineColor;
                using (Pen p = new Pen(lc))
                {
                    Size ts = TextRenderer.MeasureText(text, Font);
                    int y = LineLocation == LineLocation.Top ? r.Top : LineLocation == LineLocation.Bottom ? r.Bottom - 1 : r.Y + r.Height / 2;
                    if (LineLocation == LineLocation.Center || LineLocation == LineLocation.Default) { if (r.X + ts.Width + 4 < r.Right) e.Graphics.DrawLine(p, r.X + ts.Width + 4, y, r.Right, y); }
                    else e.Graphics.DrawLine(p, r.Left, y, r.Right, y);
                }
            }
            XtraPaint.DrawBorder(e.Graphics, ClientRectangle, borderStyle == BorderStyles.Default ? BorderStyles.NoBorder : borderStyle, appearance.BorderColor);
        }
    }

    /// <summary>Push button; its image can come from an image list/collection (ImageList + ImageIndex).</summary>
    public class SimpleButton : Button
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel;
        object imageList;
        int imageIndex = -1;
        ImageLocation imageLocation;
        Image image;
        BorderStyles buttonStyle;
        public SimpleButton()
        {
            lookAndFeel = new UserLookAndFeel(this);
            appearance.Changed += delegate { ApplyAppearance(); };
        }
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public new object ImageList { get { return imageList; } set { imageList = value; UpdateImage(); } }
        public new int ImageIndex { get { return imageIndex; } set { imageIndex = value; UpdateImage(); } }
        public new Image Image { get { return image; } set { image = value; UpdateImage(); } }
        public ImageLocation ImageLocation { get { return imageLocation; } set { imageLocation = value; UpdateImage(); } }
        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; FlatStyle = value == BorderStyles.Simple || value == BorderStyles.UltraFlat || value == BorderStyles.Flat || value == BorderStyles.HotFlat ? FlatStyle.Flat : FlatStyle.Standard; }
        }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }

        void UpdateImage()
        {
            base.Image = image ?? ImageCollection.GetImageListImage(imageList, imageIndex);
            ContentAlignment a = XtraPaint.ToAlignment(imageLocation);
            base.ImageAlign = imageLocation == ImageLocation.Default ? ContentAlignment.MiddleLeft : a;
            TextImageRelation = base.Image == null || string.IsNullOrEmpty(Text) ? TextImageRelation.Overlay
                : imageLocation == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText
                : imageLocation == ImageLocation.MiddleRight ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
        }
        void ApplyAppearance()
        {
            appearance.ApplyTo(this);
            if (appearance.Options.UseTextOptions)
                TextAlign = appearance.TextOptions.ToContentAlignment();
            Invalidate();
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); UpdateImage(); }

        /// <summary>The size that fits the caption and the image.</summary>
        public Size CalcBestSize()
        {
            Size t = TextRenderer.MeasureText(Text ?? "", Font);
            Image img = base.Image;
            int w = t.Width + 20, h = t.Height + 10;
            if (img != null)
            {
                if (TextImageRelation == TextImageRelation.ImageAboveText) { w = Math.Max(w, img.Width + 20); h += img.Height + 4; }
                else { w += img.Width + 4; h = Math.Max(h, img.Height + 10); }
            }
            return new Size(w, h);
        }
    }

    /// <summary>Toggle button (a check box shown as a button): Checked flips on click.</summary>
    public class CheckButton : CheckBox
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel;
        BorderStyles buttonStyle;
        public CheckButton()
        {
            base.Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            lookAndFeel = new UserLookAndFeel(this);
            appearance.Changed += delegate { appearance.ApplyTo(this); Invalidate(); };
        }
        public new AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; FlatStyle = value == BorderStyles.Simple || value == BorderStyles.UltraFlat || value == BorderStyles.Flat || value == BorderStyles.HotFlat ? FlatStyle.Flat : FlatStyle.Standard; }
        }
        /// <summary>
        /// Only stored here, so each button toggles on its own; in the suite, CheckButtons that
        /// share a group index act as a radio group, where checking one unchecks the others.
        /// </summary>
        public int GroupIndex { get; set; }
        /// <summary>
        /// Stored and never used here, so no image shows; the suite's CheckButton draws an image
        /// taken from this list.
        /// </summary>
        public new object ImageList { get; set; }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }
        readonly AppearanceObject appearance = new AppearanceObject();
        public ListBoxControl() { XtraPaint.Hook(this, appearance); }
        public AppearanceObject Appearance { get { return appearance; } }
    }

    /// <summary>Message box (WinForms MessageBox); a look and feel argument is accepted and ignored.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return Show(owner, text, caption, buttons, icon, defaultButton); }
    }
}
