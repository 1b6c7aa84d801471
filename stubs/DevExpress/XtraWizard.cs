// Stand-in for the DevExpress WinForms suite: DevExpress.XtraWizard (a wizard of pages with Back/Next/Cancel/Finish
// buttons and page-changing events), built on WinForms panels and buttons. Written from the callers in CybeRa.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Imitates a page wizard with WinForms panels and buttons: adding a page hides it, gives it
    /// its owner and shows it if none is selected yet. Back and Next first raise their click event
    /// (Handled stops the move), then stepping one index raises SelectedPageChanging, whose handler
    /// may cancel or redirect Page to another listed page, before the page is shown and
    /// SelectedPageChanged follows. Page setters call back into the owner to refresh buttons or
    /// repaint, and the last page swaps Next for Finish. Cancel and Finish set the owning form's
    /// DialogResult and close it unless a handler sets Handled.
    /// </summary>
    public enum Direction { Forward, Backward }

    /// <summary>A page of a WizardControl; the wizard shows one page at a time in its content area.</summary>
    public class BaseWizardPage : Panel
    {
        bool allowNext = true, allowBack = true, allowCancel = true;
        internal WizardControl Owner;

        public bool AllowNext { get { return allowNext; } set { allowNext = value; if (Owner != null) Owner.UpdateButtons(); } }
        public bool AllowBack { get { return allowBack; } set { allowBack = value; if (Owner != null) Owner.UpdateButtons(); } }
        public bool AllowCancel { get { return allowCancel; } set { allowCancel = value; if (Owner != null) Owner.UpdateButtons(); } }

        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; if (Owner != null) Owner.Invalidate(); } }

        internal virtual bool IsExterior { get { return false; } }
    }

    /// <summary>An interior page: title (Text) and DescriptionText in a header band above the page.</summary>
    public class WizardPage : BaseWizardPage
    {
        string descriptionText = "";
        public string DescriptionText { get { return descriptionText; } set { descriptionText = value ?? ""; if (Owner != null) Owner.Invalidate(); } }
    }

    /// <summary>The first page: wizard image on the left, title, IntroductionText and ProceedText.</summary>
    public class WelcomeWizardPage : BaseWizardPage
    {
        string introductionText = "", proceedText = "To continue, click Next.";
        public string IntroductionText { get { return introductionText; } set { introductionText = value ?? ""; if (Owner != null) Owner.Invalidate(); } }
        public string ProceedText { get { return proceedText; } set { proceedText = value ?? ""; if (Owner != null) Owner.Invalidate(); } }
        internal override bool IsExterior { get { return true; } }
    }

    /// <summary>The last page: wizard image on the left, title, FinishText and ProceedText.</summary>
    public class CompletionWizardPage : BaseWizardPage
    {
        string finishText = "", proceedText = "To close this wizard, click Finish.";
        public string FinishText { get { return finishText; } set { finishText = value ?? ""; if (Owner != null) Owner.Invalidate(); } }
        public string ProceedText { get { return proceedText; } set { proceedText = value ?? ""; if (Owner != null) Owner.Invalidate(); } }
        internal override bool IsExterior { get { return true; } }
    }

    public class WizardPageCollection : IEnumerable
    {
        readonly ArrayList list = new ArrayList();
        readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public BaseWizardPage this[int index] { get { return (BaseWizardPage)list[index]; } }
        public int IndexOf(BaseWizardPage page) { return list.IndexOf(page); }
        public void Add(BaseWizardPage page)
        {
            list.Add(page);
            page.Owner = owner;
            page.Visible = false;
            if (!owner.Controls.Contains(page)) owner.Controls.Add(page);
            if (owner.SelectedPage == null) owner.ShowPage(page);
            owner.LayoutPages();
        }
        public void AddRange(BaseWizardPage[] pages) { foreach (BaseWizardPage p in pages) Add(p); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class WizardPageChangingEventArgs : CancelEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; private set; }
        /// <summary>The page about to be shown; a handler may point it at another page.</summary>
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; private set; }
    }
    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; private set; }
        public Direction Direction { get; private set; }
    }
    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; private set; }
        public bool Handled { get; set; }
    }
    public class CustomizeCommandButtonsEventArgs : EventArgs
    {
        public CustomizeCommandButtonsEventArgs(BaseWizardPage page, Button prev, Button next, Button cancel, Button finish)
        { Page = page; PrevButton = prev; NextButton = next; CancelButton = cancel; FinishButton = finish; }
        public BaseWizardPage Page { get; private set; }
        public Button PrevButton { get; private set; }
        public Button NextButton { get; private set; }
        public Button CancelButton { get; private set; }
        public Button FinishButton { get; private set; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);
    public delegate void WizardCustomizeCommandButtonsEventHandler(object sender, CustomizeCommandButtonsEventArgs e);

    /// <summary>
    /// Shows one page at a time above a row of Back/Next/Cancel/Finish buttons. Moving raises SelectedPageChanging
    /// (the handler may cancel or redirect), then SelectedPageChanged; Cancel and Finish close the owning form.
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        const int ButtonBar = 46, Header = 64;
        readonly WizardPageCollection pages;
        readonly Button btnPrev = new Button(), btnNext = new Button(), btnCancel = new Button(), btnFinish = new Button();
        BaseWizardPage selected;
        Image image;
        int imageWidth = 164;

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardCommandButtonClickEventHandler NextClick, PrevClick, CancelClick, FinishClick;
        public event WizardCustomizeCommandButtonsEventHandler CustomizeCommandButtons;

        public WizardControl()
        {
            pages = new WizardPageCollection(this);
            Dock = DockStyle.Fill;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = SystemColors.Control;
            PreviousText = "< Back"; NextText = "Next >"; CancelText = "Cancel"; FinishText = "Finish";
            foreach (Button b in new Button[] { btnPrev, btnNext, btnFinish, btnCancel }) { b.Size = new Size(80, 26); Controls.Add(b); }
            btnPrev.Click += delegate { Move(Direction.Backward, PrevClick); };
            btnNext.Click += delegate { Move(Direction.Forward, NextClick); };
            btnCancel.Click += delegate { if (!Raise(CancelClick)) CloseForm(DialogResult.Cancel); };
            btnFinish.Click += delegate { if (!Raise(FinishClick)) CloseForm(DialogResult.OK); };
        }

        public WizardPageCollection Pages { get { return pages; } }
        public string PreviousText { get { return btnPrev.Text; } set { btnPrev.Text = value; } }
        public string NextText { get { return btnNext.Text; } set { btnNext.Text = value; } }
        public string CancelText { get { return btnCancel.Text; } set { btnCancel.Text = value; } }
        public string FinishText { get { return btnFinish.Text; } set { btnFinish.Text = value; } }
        public Image Image { get { return image; } set { image = value; Invalidate(); } }
        public int ImageWidth { get { return imageWidth; } set { imageWidth = value; LayoutPages(); } }

        public BaseWizardPage SelectedPage
        {
            get { return selected; }
            set { int i = pages.IndexOf(value); if (i >= 0 && value != selected) ChangePage(value, i > SelectedPageIndex ? Direction.Forward : Direction.Backward); }
        }
        public int SelectedPageIndex { get { return selected == null ? -1 : pages.IndexOf(selected); } }

        /// <summary>Moves on to the next page as the Next button does.</summary>
        public void SetNextPage() { Move(Direction.Forward, null); }
        public void SetPreviousPage() { Move(Direction.Backward, null); }

        bool Raise(WizardCommandButtonClickEventHandler handler)
        {
            if (handler == null) return false;
            WizardCommandButtonClickEventArgs e = new WizardCommandButtonClickEventArgs(selected);
            handler(this, e);
            return e.Handled;
        }

        void Move(Direction direction, WizardCommandButtonClickEventHandler click)
        {
            if (Raise(click)) return;
            int i = SelectedPageIndex + (direction == Direction.Forward ? 1 : -1);
            if (i < 0 || i >= pages.Count) return;
            ChangePage(pages[i], direction);
        }

        void ChangePage(BaseWizardPage target, Direction direction)
        {
            BaseWizardPage prev = selected;
            WizardPageChangingEventArgs e = new WizardPageChangingEventArgs(prev, target, direction);
            if (SelectedPageChanging != null) SelectedPageChanging(this, e);
            if (e.Cancel || e.Page == null || pages.IndexOf(e.Page) < 0) return;
            ShowPage(e.Page);
            if (SelectedPageChanged != null) SelectedPageChanged(this, new WizardPageChangedEventArgs(prev, e.Page, direction));
        }

        internal void ShowPage(BaseWizardPage page)
        {
            if (selected != null) selected.Visible = false;
            selected = page;
            LayoutPages();
            page.Visible = true;
            page.BringToFront();
            UpdateButtons();
            Invalidate();
        }

        void CloseForm(DialogResult result)
        {
            Form f = FindForm();
            if (f == null) return;
            f.DialogResult = result;
            f.Close();
        }

        internal void UpdateButtons()
        {
            if (selected == null) return;
            bool last = SelectedPageIndex == pages.Count - 1;
            btnPrev.Visible = true; btnCancel.Visible = true;
            btnNext.Visible = !last; btnFinish.Visible = last;
            btnPrev.Enabled = SelectedPageIndex > 0 && selected.AllowBack;
            btnNext.Enabled = selected.AllowNext;
            btnCancel.Enabled = selected.AllowCancel;
            if (CustomizeCommandButtons != null)
                CustomizeCommandButtons(this, new CustomizeCommandButtonsEventArgs(selected, btnPrev, btnNext, btnCancel, btnFinish));
            LayoutButtons();
        }

        void LayoutButtons()
        {
            int x = ClientSize.Width - 12, y = ClientSize.Height - ButtonBar + 10;
            foreach (Button b in new Button[] { btnCancel, btnFinish, btnNext, btnPrev })
            {
                if (!b.Visible) continue;
                x -= b.Width;
                b.Location = new Point(x, y);
                x -= b == btnCancel ? 14 : 4;
            }
        }

        internal void LayoutPages()
        {
            // Before the wizard has a size the pages keep theirs, so their anchored controls are
            // placed against the page size they were designed for.
            if (ClientSize.Width == 0 || ClientSize.Height == 0) return;
            foreach (BaseWizardPage p in pages)
            {
                int w = ClientSize.Width, h = ClientSize.Height - ButtonBar;
                p.Bounds = p.IsExterior
                    ? new Rectangle(imageWidth + 12, 96, Math.Max(0, w - imageWidth - 24), Math.Max(0, h - 96 - 36))
                    : new Rectangle(12, Header + 8, Math.Max(0, w - 24), Math.Max(0, h - Header - 16));
            }
            LayoutButtons();
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); LayoutPages(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int w = ClientSize.Width, h = ClientSize.Height - ButtonBar;
            g.DrawLine(SystemPens.ControlDark, 0, h, w, h);
            if (selected == null) return;
            using (Font title = new Font(Font.FontFamily, selected.IsExterior ? 14f : 9f, FontStyle.Bold))
            {
                if (selected.IsExterior)
                {
                    Rectangle img = new Rectangle(0, 0, imageWidth, h);
                    g.FillRectangle(SystemBrushes.ControlLight, img);
                    if (image != null) g.DrawImage(image, new Rectangle(0, 0, Math.Min(imageWidth, image.Width), Math.Min(h, image.Height)));
                    WelcomeWizardPage wp = selected as WelcomeWizardPage;
                    CompletionWizardPage cp = selected as CompletionWizardPage;
                    string text = wp != null ? wp.IntroductionText : cp.FinishText;
                    string proceed = wp != null ? wp.ProceedText : cp.ProceedText;
                    int x = imageWidth + 12, tw = Math.Max(0, w - x - 12);
                    g.DrawString(selected.Text, title, SystemBrushes.ControlText, new RectangleF(x, 12, tw, 44));
                    g.DrawString(text, Font, SystemBrushes.ControlText, new RectangleF(x, 60, tw, 34));
                    g.DrawString(proceed, Font, SystemBrushes.ControlText, new RectangleF(x, h - 30, tw, 24));
                }
                else
                {
                    g.FillRectangle(SystemBrushes.Window, 0, 0, w, Header);
                    g.DrawLine(SystemPens.ControlDark, 0, Header, w, Header);
                    g.DrawString(selected.Text, title, SystemBrushes.WindowText, new RectangleF(16, 10, Math.Max(0, w - 32), 20));
                    g.DrawString(((WizardPage)selected).DescriptionText, Font, SystemBrushes.WindowText, new RectangleF(28, 32, Math.Max(0, w - 44), 30));
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { LayoutPages(); UpdateButtons(); }
    }
}
