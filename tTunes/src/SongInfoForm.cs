/*
 * Edits one file track's tags. The constructor copies the track's fields into text boxes. Save
 * checks that track, disc and year are numbers, writes every box back to the track, calls
 * UpdateInfoFromFile and closes the form. Any close then calls reSync(false) on the main window.
 */
using System;
using System.Windows.Forms;
using iTunesLib;
using tLyrics;

namespace tTunes
{
    public partial class SongInfoForm : Form
    {
        /// <summary>
        /// Used only when the form closes.
        /// </summary>
        private IMainInterface mainfrm = null;
        private IITFileOrCDTrack iTrackInfo = null;
        private Utils utils = new Utils();

        public SongInfoForm(IMainInterface frm, IITFileOrCDTrack trackInfo)
        {
            InitializeComponent();
            mainfrm = frm;
            iTrackInfo = trackInfo;
            // Must follow InitializeComponent, because the text boxes exist only after it runs.
            InitializeUI();
        }

        private void InitializeUI()
        {
            textBox_Title.Text = iTrackInfo.Name;
            textBox_Artist.Text = iTrackInfo.Artist;
            textBox_Album.Text = iTrackInfo.Album;
            textBox_TrackNumber.Text = iTrackInfo.TrackNumber.ToString();
            textBox_DiscNumber.Text = iTrackInfo.DiscNumber.ToString();
            textBox_Year.Text = iTrackInfo.Year.ToString();
            textBox_Lyrics.Text = iTrackInfo.Lyrics;
        }

        /// <summary>
        /// Nothing is written unless track, disc and year are all numbers.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            // The checks short-circuit, so only the first bad field's message is shown; with track
            // "x" and year "12a", only the 트랙 message appears.
            if (!isNumberField(textBox_TrackNumber, label_TrackNumber) || !isNumberField(textBox_DiscNumber, label_DiscNumber) || !isNumberField(textBox_Year, label_Year))
            {
                return;
            }

            iTrackInfo.Name = textBox_Title.Text;
            iTrackInfo.Artist = textBox_Artist.Text;
            iTrackInfo.Album = textBox_Album.Text;
            iTrackInfo.TrackNumber = int.Parse(textBox_TrackNumber.Text);
            iTrackInfo.DiscNumber = int.Parse(textBox_DiscNumber.Text);
            iTrackInfo.Year = int.Parse(textBox_Year.Text);
            iTrackInfo.Lyrics = textBox_Lyrics.Text;
            iTrackInfo.UpdateInfoFromFile();

            // Closing raises FormClosed, which tells the main window to redraw.
            this.Close();
        }

        private bool isNumberField(TextBox numberBox, Label numberLabel)
        {
            if (utils.IsNumber(numberBox.Text))
            {
                return true;
            }
            // Begins with the field's label, for example "발매일 항목에는 숫자만 입력해 주세요.".
            MessageBox.Show(numberLabel.Text + " 항목에는 숫자만 입력해 주세요.");
            return false;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Also covers the title-bar close; the main window only redraws, it does not resync.
        /// </summary>
        private void SongInfoForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainfrm.reSync(false);
        }
    }
}
