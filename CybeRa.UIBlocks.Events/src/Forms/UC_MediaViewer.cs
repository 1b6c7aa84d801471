using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTab;
using CybeRa.UIBlocks.TextManager;

namespace CybeRa.UIBlocks.Events.Forms
{
    /// <summary>
    /// Shows the media files of the active event: texts and pictures on the pages of
    /// cMediaTabControl, each video on a page with a UC_MJPEGPlayer, which plays the file while
    /// it is still being downloaded.
    /// </summary>
    public class UC_MediaViewer : cMediaTabControl
    {
        private iTextManager textManager;
        private cMediaList mediaList;
        // file state of each text and picture shown, by media id
        private readonly Dictionary<int, eMediaFileState> shownStates = new Dictionary<int, eMediaFileState>();
        private readonly Dictionary<int, UC_MJPEGPlayer> players = new Dictionary<int, UC_MJPEGPlayer>();

        /// <summary>
        /// The event whose media are shown; set from the media loading thread.
        /// </summary>
        public cEventData EventData { get; set; }

        public new iTextManager TextManager
        {
            set
            {
                textManager = value;
                base.TextManager = value;
            }
        }

        /// <summary>
        /// Shows a new list; set again with the same list, it reloads the pages whose file state
        /// changed and adds a video page once the video file has been started.
        /// </summary>
        public cMediaList MediaList
        {
            set
            {
                if (value != mediaList)
                {
                    Clear();
                    mediaList = value;
                }

                cMediaList newMedia = new cMediaList(0);
                cMediaList changedMedia = new cMediaList(0);
                foreach (cMedia media in value)
                {
                    if (media.Type == eMediaType.VIDEO)
                    {
                        if (!players.ContainsKey(media.Id) && media.MediaFile is string)
                        {
                            showVideo(media);
                        }
                        continue;
                    }

                    eMediaFileState shownState;
                    bool shown = shownStates.TryGetValue(media.Id, out shownState);
                    if (shown && shownState == media.MediaFileState)
                    {
                        continue;
                    }
                    shownStates[media.Id] = media.MediaFileState;
                    (shown ? changedMedia : newMedia).Add(media);
                }
                ShowMediaFiles(newMedia);
                UpdateMediaFiles(changedMedia);
            }
        }

        private void showVideo(cMedia _media)
        {
            XtraTabPage page = TabPages.Add();
            page.Tag = _media;
            page.Text = string.Format(textManager.GetText("JV_EV_EventMediaVideo"), players.Count + 1);

            UC_MJPEGPlayer player = new UC_MJPEGPlayer();
            player.Dock = DockStyle.Fill;
            player.TextManager = textManager;
            // the player's snapshot button shows the frame on screen, to be saved as a picture
            player.Snapshot += delegate(System.Drawing.Image _image)
            {
                new CybeRa.Components.VideoPlayer.FSnapShot(new System.Drawing.Bitmap(_image)).ShowDialog(player);
            };
            page.Controls.Add(player);
            players.Add(_media.Id, player);
            player.Open((string)_media.MediaFile);
            player.VideoViewedSize = (UC_MJPEGPlayer.eVideoViewedSize)ImageViewedSize;
            // as with cMediaTabControl, only the video on the visible page starts playing
            if (page == SelectedTabPage)
            {
                player.Play();
            }
        }

        /// <summary>
        /// Applies ImageViewedSize to the pictures and the videos.
        /// </summary>
        public void RepaintMediaFiles()
        {
            RepaintImages();
            // both enums list FitToWindow, Percent200, Percent100, Percent50 in this order
            foreach (UC_MJPEGPlayer player in players.Values)
            {
                player.VideoViewedSize = (UC_MJPEGPlayer.eVideoViewedSize)ImageViewedSize;
            }
        }

        /// <summary>
        /// Stops the videos and removes all pages.
        /// </summary>
        public void Clear()
        {
            foreach (UC_MJPEGPlayer player in players.Values)
            {
                player.Close();
            }
            players.Clear();
            shownStates.Clear();
            ClearPages();
            mediaList = null;
        }

        public void Close()
        {
            Clear();
        }
    }
}
