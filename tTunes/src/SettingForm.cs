/*
 * Shows the tag-processing options as checkboxes, loading each one from a static flag on MainForm
 * and writing it straight back whenever the box changes, so MainForm reads the new values without
 * any save step. A checked parent box (lyrics, cover, info removal) enables its child boxes. The
 * form reports back through the IMainInterface it receives: Alive on every close, and reSync(true)
 * after Apply.
 */
using System;
using System.Windows.Forms;

namespace tTunes
{
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Host that Alive and reSync are called on; it is set before InitializeUI runs.
        /// </summary>
        private IMainInterface mainfrm = null;

        public SettingForm(IMainInterface frm)
        {
            // Controls and their CheckedChanged handlers must exist first. Loading values in
            // InitializeUI then raises those handlers, but each one writes back the flag it was
            // just loaded from.
            InitializeComponent();
            mainfrm = frm;
            InitializeUI();
        }

        /// <summary>
        /// Called again by the parent handlers. Setting Checked to its current value raises no
        /// event, so the nested calls stop. A disabled child keeps its checked state, so its flag
        /// is left as stored.
        /// </summary>
        private void InitializeUI()
        {
            checkBox_Lyrics.Checked = MainForm._isLyricsGet;
            checkBox_LyricsOverwrite.Checked = MainForm._isLyricsOverwrite;
            checkBox_LyricsOverwrite.Enabled = checkBox_Lyrics.Checked;

            checkBox_CoverGet.Checked = MainForm._isCoverGet;
            checkBox_CoverLargeOverwrite.Checked = MainForm._isCoverOverwrite;
            checkBox_CoverDownloadOverwrite.Checked = MainForm._isCoverDownloadOverwrite;
            checkBox_CoverLargeOverwrite.Enabled = checkBox_CoverGet.Checked;
            // Both cover options follow CoverGet only; the download option does not depend on the
            // large-image option.
            checkBox_CoverDownloadOverwrite.Enabled = checkBox_CoverGet.Checked;

            checkBox_DeleteInfo.Checked = MainForm._isDeleteInfo;
            checkBox_DeleteAlbumArtist.Checked = MainForm._isDeleteAlbumArtist;
            checkBox_DeleteGrouping.Checked = MainForm._isDeleteGrouping;
            checkBox_DeleteComposer.Checked = MainForm._isDeleteComposer;
            checkBox_DeleteComment.Checked = MainForm._isDeleteComment;
            checkBox_DeleteGenre.Checked = MainForm._isDeleteGenre;

            checkBox_DeleteAlbumArtist.Enabled = checkBox_DeleteInfo.Checked;
            checkBox_DeleteGrouping.Enabled = checkBox_DeleteInfo.Checked;
            checkBox_DeleteComposer.Enabled = checkBox_DeleteInfo.Checked;
            checkBox_DeleteComment.Enabled = checkBox_DeleteInfo.Checked;
            checkBox_DeleteGenre.Enabled = checkBox_DeleteInfo.Checked;
        }

        /// <summary>
        /// Handlers have already stored every flag, so Apply only closes the form and asks the host
        /// to resync.
        /// </summary>
        private void button_Apply_Click(object sender, EventArgs e)
        {
            this.Close();
            mainfrm.Alive();

            //적용!
            mainfrm.reSync(true);
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
            mainfrm.Alive();
        }

        /// <summary>
        /// Also runs when the form is closed from the title bar, so the host hears Alive even
        /// without either button.
        /// </summary>
        private void SettingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainfrm.Alive();
        }

        /// <summary>
        /// Parent handlers rerun InitializeUI so their child boxes become enabled or disabled at
        /// once.
        /// </summary>
        private void checkBox_Lyrics_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isLyricsGet = checkBox_Lyrics.Checked;
            InitializeUI();
        }

        /// <summary>
        /// Child handlers only store their flag; enabling is left to the parent.
        /// </summary>
        private void checkBox_LyricsOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isLyricsOverwrite = checkBox_LyricsOverwrite.Checked;
        }

        private void checkBox_CoverGet_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isCoverGet = checkBox_CoverGet.Checked;
            InitializeUI();
        }

        private void checkBox_CoverLargeOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isCoverOverwrite = checkBox_CoverLargeOverwrite.Checked;
        }

        private void checkBox_CoverDownloadOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isCoverDownloadOverwrite = checkBox_CoverDownloadOverwrite.Checked;
        }

        private void checkBox_DeleteInfo_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isDeleteInfo = checkBox_DeleteInfo.Checked;
            InitializeUI();
        }

        private void checkBox_DeleteAlbumArtist_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isDeleteAlbumArtist = checkBox_DeleteAlbumArtist.Checked;
        }

        private void checkBox_DeleteGrouping_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isDeleteGrouping = checkBox_DeleteGrouping.Checked;
        }

        private void checkBox_DeleteComposer_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isDeleteComposer = checkBox_DeleteComposer.Checked;
        }

        private void checkBox_DeleteComment_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isDeleteComment = checkBox_DeleteComment.Checked;
        }

        private void checkBox_DeleteGenre_CheckedChanged(object sender, EventArgs e)
        {
            MainForm._isDeleteGenre = checkBox_DeleteGenre.Checked;
        }

    }
}
