/*
 * Drives MainForm through xUnit facts that reach its private controls and handlers by reflection
 * through Ui. The first fact builds the window without showing it and checks its list columns,
 * toolbar images and icon. The second opens the settings form and checks that the main window is
 * disabled until the form is closed. The third edits a song row from a fresh copy of the sample
 * and checks the selection file that ITUNES_SELECTION names and the list row.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace tTunes.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowBuildsWithItsColumnsAndToolbarImages()
        {
            using (MainForm main = new MainForm())
            {
                ListView list = Ui.Get<ListView>(main, "LV_MP3");
                // Later checks read list rows by column position, so title is SubItems[1] and 발매일
                // is SubItems[6].
                Assert.Equal(new[] { "앨범커버", "제목", "아티스트", "앨범", "트랙", "디스크", "발매일", "가사" },
                    list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                foreach (string button in new[] { "Save_ToolStripButton", "GetData_ToolStripButton", "Setting_ToolStripButton", "Help_ToolStripButton" })
                {
                    Assert.NotNull(Ui.Get<ToolStripButton>(main, button).Image);
                }
                Assert.NotNull(main.Icon);
            }
        }

        [Fact]
        public void SettingsFormEditsTheSwitchesAndClosingEnablesTheMainWindow()
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                Ui.Get<ToolStripButton>(main, "Setting_ToolStripButton").PerformClick();
                // Ui.Open returns the newest open SettingForm, or null if none is open.
                SettingForm setting = Ui.Open<SettingForm>();
                Assert.NotNull(setting);
                Assert.False(main.Enabled);

                Ui.Get<CheckBox>(setting, "checkBox_Lyrics").Checked = false;
                Assert.False(Ui.Get<CheckBox>(setting, "checkBox_LyricsOverwrite").Enabled);
                // _isLyricsGet is static, so unchecking the box changes it for the whole test
                // process.
                Assert.False(MainForm._isLyricsGet);

                Ui.Get<Button>(setting, "button_Close").PerformClick();
                Assert.True(main.Enabled);
                // A null result here shows the close button removed the form from
                // Application.OpenForms.
                Assert.Null(Ui.Open<SettingForm>());
            }
        }

        [Fact]
        public void SongInfoFormSavesAnEditAndRefusesAYearThatIsNoNumber()
        {
            // Each call copies the sample to a new temp folder, so edits here never reach another
            // test's data.
            using (MainForm main = Ui.GetData())
            {
                string selection = Environment.GetEnvironmentVariable("ITUNES_SELECTION");
                ListView list = Ui.Get<ListView>(main, "LV_MP3");

                // Row 1 is the second listed track, which the sample titles "Track 02".
                SongInfoForm songInfo = OpenSongInfo(main, list, 1);
                Assert.False(main.Enabled);
                Assert.Equal("Track 02", Ui.Get<TextBox>(songInfo, "textBox_Title").Text);
                Ui.Get<TextBox>(songInfo, "textBox_Title").Text = "Morning Light";
                Ui.Get<TextBox>(songInfo, "textBox_Year").Text = "2013";
                Ui.Get<Button>(songInfo, "button_Save").PerformClick();

                // Fields are tab-separated in the order file, title, artist, album, track, disc,
                // year, lyrics; here album and lyrics are empty, track is 2, disc 1, year 2013.
                Assert.Contains("02.mp3\tMorning Light\tUnknown Artist\t\t2\t1\t2013\t", File.ReadAllText(selection));
                Assert.Equal("Morning Light", list.Items[1].SubItems[1].Text);
                Assert.Equal("2013", list.Items[1].SubItems[6].Text);
                Assert.True(main.Enabled);

                string before = File.ReadAllText(selection);
                songInfo = OpenSongInfo(main, list, 1);
                Ui.Get<TextBox>(songInfo, "textBox_Title").Text = "Other";
                Ui.Get<TextBox>(songInfo, "textBox_Year").Text = "12a";
                // "12a" fails the number check, and Answer closes the message box and returns its
                // text.
                string message = Ui.Answer(() => Ui.Get<Button>(songInfo, "button_Save").PerformClick());

                Assert.Contains("발매일", message);
                // A refused save leaves the file unchanged and the form open.
                Assert.Equal(before, File.ReadAllText(selection));
                Assert.False(songInfo.IsDisposed);
                Ui.Get<Button>(songInfo, "button_Close").PerformClick();
                Assert.Equal("Morning Light", list.Items[1].SubItems[1].Text);

                // A stream has no details to edit.
                Assert.Null(OpenSongInfo(main, list, 5));
                Assert.True(main.Enabled);
            }
        }

        /// <summary>
        /// Focuses the row and then calls the private double-click handler directly, so no mouse
        /// input is needed; returns the newest SongInfoForm or null.
        /// </summary>
        static SongInfoForm OpenSongInfo(MainForm main, ListView list, int row)
        {
            list.Items[row].Focused = true;
            Ui.Call(main, "LV_MP3_MouseDoubleClick", list, EventArgs.Empty);
            return Ui.Open<SongInfoForm>();
        }
    }
}
