/*
 * Checks what fetching lyrics and covers leaves in the LV_MP3 list and in the selected iTunes
 * tracks, driving the main form through the Ui helpers. Each test starts from a form whose data
 * Ui.GetData has already fetched, then reads the tracks back through Tracks and CoverWidth. The
 * second test also opens SettingForm through Apply, ticks boxes and presses 바로 적용 to run the
 * stored selection again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTunesLib;
using Xunit;

namespace tTunes.Tests
{
    public class GetDataTests
    {
        [Fact]
        public void GetDataWritesFetchedLyricsAndCoversIntoTheTracks()
        {
            using (MainForm main = Ui.GetData())
            {

                ListView list = Ui.Get<ListView>(main, "LV_MP3");
                // Column 7 holds each row's status; the rows showing 가져옴 (rows 1, 2 and 4) are the
                // ones the next assertion expects in red, and the sixth row, the stream, is not
                // red.
                Assert.Equal(new[] { "가져옴", "가져옴", "유지", "가져옴", "없음" }, list.Items.Cast<ListViewItem>().Take(5).Select(row => row.SubItems[7].Text));
                Assert.Equal(new[] { true, true, false, true, false, false }, list.Items.Cast<ListViewItem>().Select(row => row.BackColor == Color.Red));
                // A stream is listed by name, in its own row and image slot.
                Assert.Equal(new[] { "Internet Radio", "5" }, new[] { list.Items[5].SubItems[1].Text, list.Items[5].ImageIndex.ToString() });

                // A new iTunesApp reads the selection again from the file that ITUNES_SELECTION
                // names, so these values are what the form wrote into the tracks.
                Func<int, IITFileOrCDTrack> tracks = Tracks(new iTunesApp().SelectedTracks);
                Assert.StartsWith("봄날이 오면\n", tracks(1).Lyrics);
                Assert.Equal(300, CoverWidth(tracks(1), 1));
                Assert.Equal("Morning light upon my face\n아침 햇살이 비쳐요\nA brand new day begins\n", tracks(2).Lyrics);
                Assert.Equal(0, tracks(2).Artwork.Count);
                Assert.StartsWith("푸른 바다 위로", tracks(3).Lyrics);
                Assert.Equal(1, tracks(3).Artwork.Count);
                Assert.StartsWith("Rain is falling", tracks(4).Lyrics);
                Assert.Equal(1, tracks(4).Artwork.Count);
                Assert.Equal("", tracks(5).Lyrics);
                Assert.Equal(0, tracks(5).Artwork.Count);
            }
        }

        [Fact]
        public void SwitchesDecideWhatIsReplacedOrClearedWhenApplyRerunsTheStoredSelection()
        {
            using (MainForm main = Ui.GetData())
            {
                // Once fetched, the selection is no longer what iTunes hands out: 바로 적용 must use the stored one.
                Environment.SetEnvironmentVariable("ITUNES_SELECTION", null);

                // Ticks the overwrite switches for lyrics and larger covers and the three delete
                // switches; row 2, shown as 유지 after the first fetch, then reads 가져옴.
                Apply(main, "checkBox_LyricsOverwrite", "checkBox_CoverLargeOverwrite", "checkBox_DeleteInfo", "checkBox_DeleteAlbumArtist", "checkBox_DeleteGenre");
                Func<int, IITFileOrCDTrack> tracks = Tracks(Ui.Get<IITTrackCollection>(main, "_SelectedTracks"));
                Assert.Equal("가져옴", Ui.Get<ListView>(main, "LV_MP3").Items[2].SubItems[7].Text);
                Assert.StartsWith("바다가 부르는 소리", tracks(3).Lyrics);
                // A larger cover takes the place of the first one.
                Assert.Equal(100, CoverWidth(tracks(3), 1));
                Assert.Equal(1, tracks(3).Artwork.Count);
                Assert.Equal(1, tracks(1).Artwork.Count);
                Assert.Equal(1, tracks(4).Artwork.Count);
                // After the delete switches, album artist and genre of track 1 are empty, while
                // grouping, composer and comment keep their values.
                Assert.Equal(new[] { "", "봄 노래", "김작곡", "라디오에서 들은 곡", "" },
                    new[] { tracks(1).AlbumArtist, tracks(1).Grouping, tracks(1).Composer, tracks(1).Comment, tracks(1).Genre });

                // Apply only ticks the boxes it is given; with downloaded covers now allowed to be
                // overwritten, track 4's cover is replaced by one 120 wide and its count stays
                // one.
                Apply(main, "checkBox_CoverDownloadOverwrite");
                Assert.Equal(120, CoverWidth(tracks(4), 1));
                Assert.Equal(1, tracks(4).Artwork.Count);
            }
        }

        /// <summary>
        /// The file tracks of a selection, 1-based.
        /// </summary>
        static Func<int, IITFileOrCDTrack> Tracks(IITTrackCollection selection)
        {
            // The cast throws for a stream row, so only the indexes of file tracks may be passed.
            return index => (IITFileOrCDTrack)selection[index];
        }

        /// <summary>
        /// Ticks the boxes in SettingForm, opened from the toolbar, and presses 바로 적용.
        /// </summary>
        static void Apply(MainForm main, params string[] boxes)
        {
            Ui.Get<ToolStripButton>(main, "Setting_ToolStripButton").PerformClick();
            SettingForm setting = Ui.Open<SettingForm>();
            foreach (string box in boxes)
            {
                Ui.Get<CheckBox>(setting, box).Checked = true;
            }
            Ui.Get<Button>(setting, "button_Apply").PerformClick();
        }

        static int CoverWidth(IITFileOrCDTrack track, int cover)
        {
            // The cover is copied to a temporary file, since the track hands out covers only as
            // files, and measured there with System.Drawing.
            string file = Path.GetTempFileName();
            track.Artwork[cover].SaveArtworkToFile(file);
            using (Image image = Image.FromFile(file))
            {
                return image.Width;
            }
        }
    }
}
