/*
 * Shows a captured bitmap in a zoomed picture box sized to fit it, and saves that same bitmap in
 * the format picked in the save dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CybeRa.Components.VideoPlayer
{
    /// <summary>
    /// Shows a frame taken from the video player and lets the user save it as a picture.
    /// </summary>
    public partial class FSnapShot : DevExpress.XtraEditors.XtraForm
    {
        private Bitmap snapShot;

        public FSnapShot(Bitmap _snapShot)
        {
            InitializeComponent();
            snapShot = _snapShot;
            PB_SnapShot.Image = snapShot;
            // The window is never smaller than a 320x240 picture area, plus the button strip; a
            // 200x150 frame gives a 320x276 client area.
            ClientSize = new Size(Math.Max(320, snapShot.Width), Math.Max(240, snapShot.Height) + P_Buttons.Height);
        }

        private void SB_Save_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|Bitmap (*.bmp)|*.bmp";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // FilterIndex counts from 1, so index 2 gives PNG, 3 gives BMP, and 1 or anything
                // else gives JPEG.
                ImageFormat format = dialog.FilterIndex == 2 ? ImageFormat.Png : dialog.FilterIndex == 3 ? ImageFormat.Bmp : ImageFormat.Jpeg;
                snapShot.Save(dialog.FileName, format);
            }
        }

        private void SB_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
