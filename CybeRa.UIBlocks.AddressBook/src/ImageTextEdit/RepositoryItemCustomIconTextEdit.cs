using System.Windows.Forms;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace ImageTextEdit
{
    /// <summary>
    /// Settings of a CustomIconTextEdit: the icon (ImageList, ImageIndex) drawn at the left of the
    /// text, and the events of clicking and choosing it.
    /// </summary>
    public class RepositoryItemCustomIconTextEdit : RepositoryItemTextEdit, IIconSelector
    {
        public const string CustomIconTextEditName = "CustomIconTextEdit";

        private object imageList;
        private int imageIndex = -1;

        static RepositoryItemCustomIconTextEdit()
        {
            RegisterCustomIconTextEdit();
        }

        public static void RegisterCustomIconTextEdit()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomIconTextEditName, typeof(CustomIconTextEdit),
                typeof(RepositoryItemCustomIconTextEdit), typeof(CustomIconTextEditViewInfo), new CustomIconTextEditPainter(), true));
        }

        public override string EditorTypeName { get { return CustomIconTextEditName; } }

        public object ImageList
        {
            get { return imageList; }
            set { imageList = value; OnPropertiesChanged(); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; OnPropertiesChanged(); }
        }

        public event IconClickEventHandler IconClick;
        public event OnIconSelectionEventHandler OnIconSelection;

        public void RaiseIconClick(MouseEventArgs e)
        {
            if (IconClick != null)
                IconClick(OwnerEdit, e);
        }

        /// <summary>
        /// Lets the handlers choose the icon about to be drawn.
        /// </summary>
        public void RaiseOnIconSelection(OnIconSelectionEventArgs e)
        {
            if (OnIconSelection != null)
                OnIconSelection(OwnerEdit, e);
        }
    }
}
