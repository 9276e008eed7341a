/*
 * Lists the tracks currently selected in iTunes and, on request, fills in their missing lyrics and
 * cover art from the tLyrics lookups, writing the results back through the iTunes COM library.
 * GetData reads the selection, hands it to reloadData, and stores it in _SelectedTracks, which
 * Save, the double-click editor and reSync reuse later. reloadData clears and rebuilds the whole
 * list on every call, and what it changes depends on the public static option flags, which the
 * constructor resets to their defaults. The settings and song-info windows open non-modally while
 * the main form is disabled; Alive and reSync re-enable it, and reSync also rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iTunesLib;
using tLyrics;

#pragma warning disable 1591

namespace tTunes
{
    public partial class MainForm : Form, IMainInterface
    {
        /// <summary>
        /// Option flags read by reloadData on every rebuild; being static, they are shared by all
        /// MainForm instances and reset whenever a new MainForm is constructed.
        /// </summary>
        public static bool _isLyricsGet;
        public static bool _isLyricsOverwrite;
        public static bool _isCoverGet;
        public static bool _isCoverOverwrite;
        public static bool _isCoverDownloadOverwrite;
        public static bool _isDeleteInfo;
        public static bool _isDeleteAlbumArtist;
        public static bool _isDeleteGrouping;
        public static bool _isDeleteComposer;
        public static bool _isDeleteComment;
        public static bool _isDeleteGenre;

        /// <summary>
        /// Collection from the last completed GetData, or null when nothing has been loaded; Save
        /// and the double-click handler refuse to act while it is null.
        /// </summary>
        private IITTrackCollection _SelectedTracks;
        /// <summary>
        /// Created together with the form, so the iTunes COM object exists before any button is
        /// pressed.
        /// </summary>
        private iTunesApp iTunes = new iTunesApp();
        private Utils utils = new Utils();


        /// <summary>
        /// InitializeComponent must run first, because InitializeUI uses the list view and image
        /// list that it creates.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            InitializeData();
            InitializeSetting();
            InitializeUI();
        }



        private void InitializeSetting()
        {
            _isLyricsGet = true;
            _isLyricsOverwrite = false;

            _isCoverGet = true;
            _isCoverOverwrite = false;
            _isCoverDownloadOverwrite = false;

            _isDeleteInfo = false;
            _isDeleteAlbumArtist = false;
            _isDeleteGrouping = false;
            _isDeleteComposer = false;
            _isDeleteComment = false;
            _isDeleteGenre = false;
        }

        private void InitializeData()
        {
            _SelectedTracks = null;
        }

        /// <summary>
        /// ListView.Clear removes the columns as well as the rows, so the eight columns are added
        /// again here on every rebuild; the image list is emptied so that image index i matches row
        /// i again.
        /// </summary>
        private void InitializeUI()
        {
            LV_MP3.Clear();
            ArtworkimageList.Images.Clear();

            LV_MP3.Columns.Add("앨범커버", 50, HorizontalAlignment.Center);
            LV_MP3.Columns.Add("제목", 250, HorizontalAlignment.Left);
            LV_MP3.Columns.Add("아티스트", 200, HorizontalAlignment.Left);
            LV_MP3.Columns.Add("앨범", 200, HorizontalAlignment.Left);
            LV_MP3.Columns.Add("트랙", 60, HorizontalAlignment.Left);
            LV_MP3.Columns.Add("디스크", 60, HorizontalAlignment.Left);
            LV_MP3.Columns.Add("발매일", 100, HorizontalAlignment.Left);
            LV_MP3.Columns.Add("가사", 60, HorizontalAlignment.Left);
            LV_MP3.View = View.Details;
            LV_MP3.FullRowSelect = true;
            LV_MP3.GridLines = true;
            LV_MP3.SmallImageList = this.ArtworkimageList;
        }


        /// <summary>
        /// Always goes through the same fixed temp file, overwriting it on every call, and returns
        /// an independent bitmap.
        /// </summary>
        private Image getCoverArt(IITArtwork iTunesArtwork)
        {
            string tempPath = System.IO.Path.GetTempPath() + "\\artwork.tmp";
            iTunesArtwork.SaveArtworkToFile(tempPath);
            System.IO.Stream imageStream = System.IO.File.Open(tempPath, System.IO.FileMode.Open);
            // Copied into a bitmap of its own, since an image read from a stream needs that stream open.
            System.Drawing.Image getArtwork = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(imageStream));
            imageStream.Close();

            return getArtwork;
        }
        /// <summary>
        /// Also reuses one fixed temp file, so the returned path is only valid until the next call.
        /// </summary>
        private string saveImage(Image saveArtwork)
        {
            string tempPath = System.IO.Path.GetTempPath() + "\\save.tmp";
            saveArtwork.Save(tempPath);

            return tempPath;
        }


        /// <summary>
        /// Opens the help page through the shell; for a Win32Exception, the message is shown only
        /// when ErrorCode equals this particular value, and any other exception always shows its
        /// message.
        /// </summary>
        private void About_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://help.example/2678531");
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }
        }

        private void Setting_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Setting_ToolStripButton_Click(sender, e);
        }

        private void Exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Writes each listed track's lyrics and first cover into a folder the user picks, as
        /// "artist - title.txt" (UTF-8) and "artist - title.png".
        /// </summary>
        private void Save_ToolStripButton_Click(object sender, EventArgs e)
        {
            if (_SelectedTracks == null)
            {
                MessageBox.Show("선택된 노래가 없습니다.\n아이튠즈에서 노래를 먼저 선택해 주세요.");
                return;
            }
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // iTunes collections are 1-based, so row i reads item i + 1; non-file tracks are
                // skipped and produce no files.
                for (int i = 0; i < _SelectedTracks.Count; i++)
                {
                    IITFileOrCDTrack iTrackInfo = _SelectedTracks[i + 1] as IITFileOrCDTrack;
                    if (iTrackInfo == null)
                    {
                        continue;
                    }
                    string savePath = System.IO.Path.Combine(folderBrowserDialog.SelectedPath, iTrackInfo.Artist + " - " + iTrackInfo.Name);

                    if (!utils.isEmpty(iTrackInfo.Lyrics))
                    {
                        // WriteAllText replaces any existing file of the same name.
                        System.IO.File.WriteAllText(savePath + ".txt", iTrackInfo.Lyrics, System.Text.Encoding.UTF8);
                    }
                    if (iTrackInfo.Artwork.Count > 0)
                    {
                        // Only the first cover, item 1 of the artwork collection, is exported.
                        getCoverArt(iTrackInfo.Artwork[1]).Save(savePath + ".png", System.Drawing.Imaging.ImageFormat.Png);
                    }
                }
            }
        }


        /// <summary>
        /// _SelectedTracks is cleared before the reload and set only after it returns, so if
        /// reloadData throws, the old selection is not kept.
        /// </summary>
        private void GetData_ToolStripButton_Click(object sender, EventArgs e)
        {
            _SelectedTracks = null;
            IITTrackCollection SelectedTracks = this.iTunes.SelectedTracks;
            reloadData(SelectedTracks, true);
            _SelectedTracks = SelectedTracks;
        }
        /// <summary>
        /// Rebuilds the list from SelectedTracks; when reSync is false it only displays the tracks,
        /// because every clearing, download and write-back below also requires reSync. Each
        /// iteration adds exactly one image to ArtworkimageList, whichever branch it takes, which
        /// keeps ImageIndex = i valid.
        /// </summary>
        private void reloadData(IITTrackCollection SelectedTracks, bool reSync)
        {
            InitializeUI();

            if (SelectedTracks != null)
            {
                for (int i = 0; i < SelectedTracks.Count; i++)
                {
                    IITFileOrCDTrack iTrackInfo = SelectedTracks[i + 1] as IITFileOrCDTrack;
                    if (iTrackInfo == null)
                    {
                        // A stream or URL track has no file to tag: it keeps its row and its image
                        // slot, so the rows after it stay aligned.
                        ArtworkimageList.Images.Add(global::tTunes.Properties.Resources.noArtwork);
                        // Only the title column is filled; the empty first string occupies the
                        // cover column.
                        LV_MP3.Items.Add(new ListViewItem(new string[] { "", SelectedTracks[i + 1].Name }, i));
                        continue;
                    }
                    bool isSaveNow = false;

                    // _isDeleteInfo acts as a master switch: the individual delete flags are
                    // ignored unless it is also set, and each one that is set replaces its field
                    // with an empty string.
                    if (reSync && _isDeleteInfo)
                    {
                        if (_isDeleteAlbumArtist)
                        {
                            iTrackInfo.AlbumArtist = "";
                        }
                        if (_isDeleteGrouping)
                        {
                            iTrackInfo.Grouping = "";
                        }
                        if (_isDeleteComposer)
                        {
                            iTrackInfo.Composer = "";
                        }
                        if (_isDeleteComment)
                        {
                            iTrackInfo.Comment = "";
                        }
                        if (_isDeleteGenre)
                        {
                            iTrackInfo.Genre = "";
                        }

                        iTrackInfo.UpdateInfoFromFile();
                    }

                    // The first column holds no text; the cover is shown through ImageIndex, set
                    // below.
                    ListViewItem iTrackItem = new ListViewItem();

                    iTrackItem.SubItems.Add(iTrackInfo.Name);
                    iTrackItem.SubItems.Add(iTrackInfo.Artist);
                    iTrackItem.SubItems.Add(iTrackInfo.Album);
                    iTrackItem.SubItems.Add(iTrackInfo.TrackNumber.ToString());
                    iTrackItem.SubItems.Add(iTrackInfo.DiscNumber.ToString());
                    iTrackItem.SubItems.Add(iTrackInfo.Year.ToString());

                    // One lookup object, keyed by file location, title, artist and album, serves
                    // both the lyrics and the cover searches for this track.
                    tLyrics.Lyrics dlLyrics = new Lyrics(iTrackInfo.Location, iTrackInfo.Name, iTrackInfo.Artist, iTrackInfo.Album);
                    // Empty lyrics are fetched when lyric retrieval is on; existing lyrics are
                    // replaced only if _isLyricsOverwrite is also set. Only the first result is
                    // used, and the column shows whether lyrics were fetched, are missing, or were
                    // kept.
                    if (utils.isEmpty(iTrackInfo.Lyrics))
                    {
                        if (reSync && _isLyricsGet)
                        {
                            List<string> Lyrics = dlLyrics.getLyrics(false);
                            if (Lyrics.Count > 0)
                            {
                                iTrackInfo.Lyrics = Lyrics[0];
                                iTrackItem.SubItems.Add("가져옴");
                                isSaveNow = true;

                                iTrackInfo.UpdateInfoFromFile();
                            }
                            else
                                iTrackItem.SubItems.Add("없음");
                        }
                        else
                            iTrackItem.SubItems.Add("없음");
                    }
                    else
                    {
                        if ((reSync && _isLyricsGet) && _isLyricsOverwrite)
                        {
                            List<string> Lyrics = dlLyrics.getLyrics(false);
                            if (Lyrics.Count > 0)
                            {
                                iTrackInfo.Lyrics = Lyrics[0];
                                iTrackItem.SubItems.Add("가져옴");
                                isSaveNow = true;
                                iTrackInfo.UpdateInfoFromFile();
                            }
                            else
                                iTrackItem.SubItems.Add("유지");
                        }
                        else
                            iTrackItem.SubItems.Add("유지");
                    }


                    IITArtworkCollection tempArtworks = iTrackInfo.Artwork;
                    if (tempArtworks.Count > 0)
                    {
                        IITArtwork tempArtwork = tempArtworks[1];
                        // Exported even when reSync is false, because the current cover is always
                        // needed for the list image.
                        System.Drawing.Image CoverArt = getCoverArt(tempArtwork);

                        if (reSync && _isCoverGet)
                        {
                            bool isGetArtwork = false;

                            List<System.Drawing.Image> dlArtworks = dlLyrics.getCoverArt(false);

                            if (dlArtworks.Count > 0)
                            {
                                // Each candidate is compared with the current CoverArt, which may
                                // already have been replaced by an earlier candidate. For example,
                                // with an existing 300x300 cover and candidates of 500x500,
                                // 400x400 and 600x600, the 500 image replaces it, the 400 image
                                // fails the test, and the 600 image wins.
                                for (int k = 0; k < dlArtworks.Count; k++)
                                {
                                    System.Drawing.Image dlArtwork = dlArtworks[k];

                                    // A candidate must be strictly larger in both width and
                                    // height; an equal width or height is rejected.
                                    if (CoverArt.Width < dlArtwork.Width && CoverArt.Height < dlArtwork.Height)
                                    {
                                        if (_isCoverOverwrite)
                                        {
                                            // An existing cover whose IsDownloadedArtwork is true
                                            // is replaced only when _isCoverDownloadOverwrite is
                                            // set.
                                            if (!((tempArtwork.IsDownloadedArtwork && !_isCoverDownloadOverwrite)))
                                            {
                                                CoverArt = dlArtwork;
                                                isGetArtwork = true;
                                            }
                                        }
                                    }
                                }
                            }

                            if (isGetArtwork)
                            {
                                isSaveNow = true;
                                // The chosen image goes through a temp file because the artwork
                                // object is updated from a file path.
                                tempArtwork.SetArtworkFromFile(saveImage(CoverArt));
                                iTrackInfo.UpdateInfoFromFile();

                            }
                        }
                        // Adds either the original cover or the downloaded replacement, so the
                        // list shows what the track now carries.
                        ArtworkimageList.Images.Add(CoverArt);
                    }
                    else
                    {
                        if (reSync && _isCoverGet)
                        {
                            List<System.Drawing.Image> dlArtworks = dlLyrics.getCoverArt(false);

                            if (dlArtworks.Count > 0)
                            {
                                // With no cover to compare against, the first downloaded image is
                                // taken without any size test.
                                ArtworkimageList.Images.Add(dlArtworks[0]);
                                iTrackInfo.AddArtworkFromFile(saveImage(dlArtworks[0]));
                                isSaveNow = true;
                                iTrackInfo.UpdateInfoFromFile();
                            }
                            else
                            {
                                ArtworkimageList.Images.Add(global::tTunes.Properties.Resources.noArtwork);
                            }
                        }
                        else
                        {
                            ArtworkimageList.Images.Add(global::tTunes.Properties.Resources.noArtwork);
                        }
                    }
                    iTrackItem.ImageIndex = i;

                    // A row whose lyrics or cover were written back is colored red.
                    if (isSaveNow)
                    {
                        iTrackInfo.UpdateInfoFromFile();
                        iTrackItem.BackColor = System.Drawing.Color.Red;
                    }
                    
                    LV_MP3.Items.Add(iTrackItem);
                }
            }
            else
            {
                MessageBox.Show("선택된 노래가 없습니다.\n아이튠즈에서 노래를 먼저 선택해 주세요.");
            }
        }

        private void Help_ToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://help.example/2678531");
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }
        }

        /// <summary>
        /// Disables the main form while the settings window stays non-modal; Alive or reSync
        /// re-enable it.
        /// </summary>
        private void Setting_ToolStripButton_Click(object sender, EventArgs e)
        {
            Enabled = false;
            SettingForm settingForm = new SettingForm(this);
            settingForm.Show();
        }

        private void LV_MP3_MouseDoubleClick(object sender, EventArgs e)
        {
            // A row's index maps to item Index + 1 of the stored collection, which is 1-based.
            if (_SelectedTracks != null)
            {
                ListView SelectedItem = (ListView)sender;
                // Guards against a focused row beyond the stored collection and against a stream
                // track, which has no details to edit; FocusedItem is assumed non-null here.
                if (_SelectedTracks.Count >= SelectedItem.FocusedItem.Index + 1 && _SelectedTracks[SelectedItem.FocusedItem.Index + 1] is IITFileOrCDTrack)
                {
                    IITFileOrCDTrack iTrackInfo = (IITFileOrCDTrack)_SelectedTracks[SelectedItem.FocusedItem.Index + 1];
                    // Opens a non-modal editor for the track and disables this form until Alive or
                    // reSync is called.
                    SongInfoForm songInfoForm = new SongInfoForm(this, iTrackInfo);
                    songInfoForm.Show();
                    this.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Only re-enables the form and leaves the list as it is.
        /// </summary>
        public void Alive()
        {
            this.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the list from the stored selection; with resync false it only refreshes the
        /// display, and if nothing is stored, the list is cleared and the no-selection message
        /// appears.
        /// </summary>
        public void reSync(bool resync)
        {
            this.Enabled = true;
            reloadData(_SelectedTracks, resync);
        }
    }
}

#pragma warning restore 1591
