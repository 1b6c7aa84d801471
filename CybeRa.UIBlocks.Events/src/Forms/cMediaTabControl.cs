/*
 * Shows a list of media items as tabs, one page per item, and fills each page according to the
 * item's load state and type. ShowMediaFiles creates the pages and titles them from localized
 * patterns, with a separate running number per media type. UpdateMediaFiles later rebuilds the
 * pages whose item Id matches a newer copy. Each page's Tag holds its cMedia and each picture
 * box's Tag holds the image's original size, which RepaintImages reuses to resize pictures after
 * ImageViewedSize changes. The text manager has to be assigned before ShowMediaFiles runs, because
 * the page titles are read from it.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraTab;

using System.IO;
using CybeRa.UIBlocks.TextManager;
using CybeRa.Components.VideoPlayer;

namespace CybeRa.UIBlocks.Events.Forms
{
    public class cMediaTabControl : XtraTabControl
    {
        /// <summary>
        /// Source of the localized tab title patterns; it can only be set, through TextManager.
        /// </summary>
        private iTextManager textManager = null;
        /// <summary>
        /// Display mode applied to every picture; with the default Percent100, showImage takes its
        /// default branch and shows the image at its original size.
        /// </summary>
        private eImageViewedSize imageViewedSize = eImageViewedSize.Percent100;

        /// <summary>
        /// Adds one page per item in list order without removing existing pages, so calling it
        /// twice adds the tabs again unless ClearPages runs in between.
        /// </summary>
        public void ShowMediaFiles(cMediaList _mediaList)
        {
            // Counters run per type: for items picture, text, picture the titles get 1, 1 and 2,
            // formatted into the image, text and image patterns.
            int textCounter = 0;
            int imageCounter = 0;
            int videoCounter = 0;

            XtraTabPage page;

            foreach (cMedia media in _mediaList)
            {
                page = TabPages.Add();
                // The page carries its item so UpdateMediaFiles can find it by Id.
                page.Tag = media;
                switch (media.Type)
                {
                    case eMediaType.TEXT:
                        textCounter++;
                        page.Text = string.Format(textManager.GetText("JV_EV_EventMediaText"), textCounter);
                        break;
                    case eMediaType.VIDEO:
                        videoCounter++;
                        page.Text = string.Format(textManager.GetText("JV_EV_EventMediaVideo"), videoCounter);
                        break;
                    case eMediaType.PICTURE:
                        imageCounter++;
                        page.Text = string.Format(textManager.GetText("JV_EV_EventMediaImage"), imageCounter);
                        break;
                    // Audio and any other type still get a page, but no title text is set.
                    default:
                        break;
                }

                loadMediaPage(page, media);
            }
        }

        /// <summary>
        /// Matches incoming items to pages by Id and rebuilds those pages from each item's current
        /// state. For example, a page showing the loading label gets its media once the item
        /// arrives as READY. Items without a page are ignored, and no pages are added here.
        /// </summary>
        public void UpdateMediaFiles(cMediaList _mediaList)
        {
            foreach (cMedia item in _mediaList)
            {
                foreach (XtraTabPage page in this.TabPages)
                {
                    cMedia media = page.Tag as cMedia;
                    if (media.Id == item.Id)
                    {
                        page.Tag = item;
                        page.Controls.Clear();
                        loadMediaPage(page, item);
                    }
                }
            }
        }

        /// <summary>
        /// Closes every video player before the pages are removed, so playback is stopped before
        /// its page goes away.
        /// </summary>
        public void ClearPages()
        {
            foreach (XtraTabPage page in TabPages)
            {
                foreach (Control item in page.Controls)
                {
                    if (item is UVideoPlayer)
                    {
                        (item as UVideoPlayer).Close();
                    }
                }
            }
            TabPages.Clear();
        }

        /// <summary>
        /// Re-applies the current ImageViewedSize to every picture box, using the original size
        /// stored in its Tag. Call it after changing ImageViewedSize, because the setter alone
        /// resizes nothing.
        /// </summary>
        public void RepaintImages()
        {
            foreach (XtraTabPage page in TabPages)
            {
                foreach (Control item in page.Controls)
                {
                    if (item is System.Windows.Forms.PictureBox)
                    {
                        showImage(item, (System.Drawing.Size)item.Tag, imageViewedSize);
                    }
                }
            }
        }

        public iTextManager TextManager
        {
            set { textManager = value; }
        }

        public eImageViewedSize ImageViewedSize
        {
            get { return imageViewedSize; }
            set { imageViewedSize = value; }
        }

        /// <summary>
        /// Chooses the page content from the file state. NOT_LOADED gets a waiting label and READY
        /// gets the media. NOT_EXIST and IO_ERROR both get the same error label. LOADING and any
        /// other state add nothing.
        /// </summary>
        private void loadMediaPage(XtraTabPage _page, cMedia _media)
        {
            switch (_media.MediaFileState)
            {
                case eMediaFileState.NOT_LOADED:
                    show_LoadingFilePage(_page);
                    break;
                case eMediaFileState.LOADING:
                    break;
                case eMediaFileState.READY:
                    show_MediaPage(_page, _media);
                    break;
                case eMediaFileState.NOT_EXIST:
                case eMediaFileState.IO_ERROR:
                    show_IOErrorPage(_page);
                    break;
                default:
                    break;
            }
        }

        private void show_LoadingFilePage(XtraTabPage _page)
        {
            System.Windows.Forms.Label waitLabel = new System.Windows.Forms.Label();
            waitLabel.Text = "Media file is beeing loaded...";
            waitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            waitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            _page.Controls.Add(waitLabel);
        }

        private void show_IOErrorPage(XtraTabPage _page)
        {
            System.Windows.Forms.Label ioErrorLabel = new System.Windows.Forms.Label();
            ioErrorLabel.Text = "File doesn't exist.";
            ioErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            ioErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            _page.Controls.Add(ioErrorLabel);
        }

        /// <summary>
        /// TEXT shows the string held in MediaFile. VIDEO docks a player over the file path held
        /// there. PICTURE shows a zooming picture box over the Image held there. AUDIO adds
        /// nothing.
        /// </summary>
        private void show_MediaPage(XtraTabPage _page, cMedia _media)
        {
            switch (_media.Type)
            {
                case eMediaType.TEXT:
                    System.Windows.Forms.Label messageLabel = new System.Windows.Forms.Label();
                    messageLabel.Text = (string)(_media.MediaFile as object);
                    messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                    _page.Controls.Add(messageLabel);
                    break;
                case eMediaType.VIDEO:
                    UVideoPlayer videoPlayer = new UVideoPlayer();
                    videoPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
                    videoPlayer.VideoFile = new FileInfo((string)(_media.MediaFile as object));
                    _page.Controls.Add(videoPlayer);
                    // A new player starts only on the selected page, so rebuilding a background
                    // tab does not start playback.
                    if (_page == this.SelectedTabPage)
                    {
                        videoPlayer.Play();
                    }

                    break;
                case eMediaType.AUDIO:
                    break;
                case eMediaType.PICTURE:
                    System.Windows.Forms.PictureBox imageBox = new System.Windows.Forms.PictureBox();
                    imageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
                    imageBox.Image = _media.MediaFile as System.Drawing.Image;
                    // The original size is stored in Tag so RepaintImages can resize the box later
                    // without the media item.
                    imageBox.Tag = (_media.MediaFile as System.Drawing.Image).Size;
                    // The box must be on the page before showImage runs, because showImage centres
                    // it using its parent's size.
                    _page.Controls.Add(imageBox);
                    showImage(imageBox, (_media.MediaFile as System.Drawing.Image).Size, imageViewedSize);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sizes and centres a picture control inside its parent. The location is half the
        /// difference between parent and viewed size on each axis, using integer division. An
        /// 800x600 image at Percent50 becomes 400x300 and, in a 1000x700 page, lands at (300, 200).
        /// At Percent200 it becomes 1600x1200 and lands at (-300, -250), so an oversized image
        /// overflows equally on all sides.
        /// </summary>
        private void showImage(Control _imageControl, System.Drawing.Size _imageSize, eImageViewedSize _size)
        {
            // Layout is suspended while dock, size and location change, and resumed once all are
            // set.
            _imageControl.SuspendLayout();
            // With no anchors, the control keeps its set size when the page is resized.
            _imageControl.Anchor = System.Windows.Forms.AnchorStyles.None;

            System.Drawing.Size imageViewingSize;
            System.Drawing.Point imageLocation;

            switch (_size)
            {
                case eImageViewedSize.FitToWindow:
                    // Fill makes the control take the page size; the Zoom size mode set in
                    // show_MediaPage keeps the aspect ratio.
                    _imageControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    break;
                case eImageViewedSize.Percent50:
                    _imageControl.Dock = System.Windows.Forms.DockStyle.None;
                    imageViewingSize = new System.Drawing.Size(_imageSize.Width / 2, _imageSize.Height / 2);
                    _imageControl.Size = imageViewingSize;
                    imageLocation = new System.Drawing.Point(((_imageControl.Parent.Size - imageViewingSize)).Width / 2, ((_imageControl.Parent.Size - imageViewingSize)).Height / 2);
                    _imageControl.Location = imageLocation;
                    break;
                case eImageViewedSize.Percent200:
                    _imageControl.Dock = System.Windows.Forms.DockStyle.None;
                    imageViewingSize = new System.Drawing.Size(_imageSize.Width * 2, _imageSize.Height * 2);
                    _imageControl.Size = imageViewingSize;
                    imageLocation = new System.Drawing.Point(((_imageControl.Parent.Size - imageViewingSize)).Width / 2, ((_imageControl.Parent.Size - imageViewingSize)).Height / 2);
                    _imageControl.Location = imageLocation;
                    break;
                // Percent100 and any other mode show the image at its original size.
                default:
                    _imageControl.Dock = System.Windows.Forms.DockStyle.None;
                    _imageControl.Size = _imageSize;
                    imageLocation = new System.Drawing.Point((_imageControl.Parent.Size - _imageSize).Width / 2, (_imageControl.Parent.Size - _imageSize).Height / 2);
                    _imageControl.Location = imageLocation;
                    break;
            }
            _imageControl.Refresh();
            _imageControl.ResumeLayout();
        }
    }
}
