/*
 * Checks the Save button of a window loaded from a fresh sample copy. Before each save, the test
 * puts a new temp folder in the private folder dialog's SelectedPath. Ui.Answer then presses OK or
 * Cancel on the confirmation box. The saved files are named "artist - title.ext", and the test
 * compares the titles it finds there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace tTunes.Tests
{
    public class SaveTests
    {
        [Fact]
        public void SaveWritesEachTracksLyricsAndFirstCoverIntoTheChosenFolder()
        {
            using (MainForm main = Ui.GetData())
            {
                string folder = Choose(main);
                Ui.Answer(() => Ui.Get<ToolStripButton>(main, "Save_ToolStripButton").PerformClick(), "OK");

                // Ordinal sort puts "Rainy Day" (R) before "Track 02" (T) and both before the
                // Hangul titles; only "Track 02" has no cover, so it has no .png.
                Assert.Equal(new[] { "Rainy Day", "Track 02", "바다", "봄날" }, Titles(folder, "*.txt"));
                Assert.Equal(new[] { "Rainy Day", "바다", "봄날" }, Titles(folder, "*.png"));
                Assert.Equal("봄날이 오면\n꽃길을 걸어요\nSpring has come again\n우리 함께 노래해요", File.ReadAllText(Path.Combine(folder, "가나다 밴드 - 봄날.txt"), Encoding.UTF8));
                using (Image spring = Image.FromFile(Path.Combine(folder, "가나다 밴드 - 봄날.png")))
                using (Image sea = Image.FromFile(Path.Combine(folder, "파도소리 - 바다.png")))
                {
                    // The two covers have different widths, 300 and 20, so each file was written
                    // from its own track's image.
                    Assert.Equal(300, spring.Width);
                    Assert.Equal(20, sea.Width);
                }
            }
        }

        [Fact]
        public void SaveWritesNothingOnCancelAndAsksForASelectionWhenNothingIsListed()
        {
            using (MainForm main = Ui.GetData())
            {
                string folder = Choose(main);
                Ui.Answer(() => Ui.Get<ToolStripButton>(main, "Save_ToolStripButton").PerformClick(), "Cancel");
                Assert.Empty(Directory.GetFiles(folder));
            }
            // A window that never fetched data has nothing listed, so Save asks for a selection.
            using (MainForm main = new MainForm())
            {
                string message = Ui.Answer(() => Ui.Get<ToolStripButton>(main, "Save_ToolStripButton").PerformClick());
                Assert.StartsWith("선택된 노래가 없습니다.", message);
            }
        }

        static string Choose(MainForm main)
        {
            // A GUID in the name gives each call its own empty folder.
            string folder = Path.Combine(Path.GetTempPath(), "tTunes-save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Ui.Get<FolderBrowserDialog>(main, "folderBrowserDialog").SelectedPath = folder;
            return folder;
        }

        /// <summary>
        /// The titles in the names of the folder's files, "artist - title.ext", in order.
        /// </summary>
        static string[] Titles(string folder, string pattern)
        {
            // Keeps the text after the first " - ", so "가나다 밴드 - 봄날" gives "봄날"; ordinal order
            // does not depend on culture.
            return Directory.GetFiles(folder, pattern).Select(Path.GetFileNameWithoutExtension)
                .Select(name => name.Substring(name.IndexOf(" - ") + 3)).OrderBy(title => title, StringComparer.Ordinal).ToArray();
        }
    }
}
