namespace tTunes
{
    partial class SettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkBox_Lyrics = new System.Windows.Forms.CheckBox();
            this.checkBox_LyricsOverwrite = new System.Windows.Forms.CheckBox();
            this.checkBox_CoverGet = new System.Windows.Forms.CheckBox();
            this.checkBox_CoverLargeOverwrite = new System.Windows.Forms.CheckBox();
            this.checkBox_CoverDownloadOverwrite = new System.Windows.Forms.CheckBox();
            this.checkBox_DeleteAlbumArtist = new System.Windows.Forms.CheckBox();
            this.checkBox_DeleteGenre = new System.Windows.Forms.CheckBox();
            this.checkBox_DeleteComment = new System.Windows.Forms.CheckBox();
            this.checkBox_DeleteComposer = new System.Windows.Forms.CheckBox();
            this.checkBox_DeleteGrouping = new System.Windows.Forms.CheckBox();
            this.checkBox_DeleteInfo = new System.Windows.Forms.CheckBox();
            this.button_Apply = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox_Lyrics
            // 
            this.checkBox_Lyrics.AutoSize = true;
            this.checkBox_Lyrics.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_Lyrics.Location = new System.Drawing.Point(13, 13);
            this.checkBox_Lyrics.Name = "checkBox_Lyrics";
            this.checkBox_Lyrics.Size = new System.Drawing.Size(196, 16);
            this.checkBox_Lyrics.TabIndex = 1;
            this.checkBox_Lyrics.Text = "Lyrics - 가사를 불러옵니다.";
            this.checkBox_Lyrics.UseVisualStyleBackColor = true;
            this.checkBox_Lyrics.CheckedChanged += new System.EventHandler(this.checkBox_Lyrics_CheckedChanged);
            // 
            // checkBox_LyricsOverwrite
            // 
            this.checkBox_LyricsOverwrite.AutoSize = true;
            this.checkBox_LyricsOverwrite.Location = new System.Drawing.Point(31, 35);
            this.checkBox_LyricsOverwrite.Name = "checkBox_LyricsOverwrite";
            this.checkBox_LyricsOverwrite.Size = new System.Drawing.Size(279, 16);
            this.checkBox_LyricsOverwrite.TabIndex = 2;
            this.checkBox_LyricsOverwrite.Text = "OverWrite - 기존에 가사가 있어도 덮어 씁니다.";
            this.checkBox_LyricsOverwrite.UseVisualStyleBackColor = true;
            this.checkBox_LyricsOverwrite.CheckedChanged += new System.EventHandler(this.checkBox_LyricsOverwrite_CheckedChanged);
            // 
            // checkBox_CoverGet
            // 
            this.checkBox_CoverGet.AutoSize = true;
            this.checkBox_CoverGet.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_CoverGet.Location = new System.Drawing.Point(13, 58);
            this.checkBox_CoverGet.Name = "checkBox_CoverGet";
            this.checkBox_CoverGet.Size = new System.Drawing.Size(169, 16);
            this.checkBox_CoverGet.TabIndex = 3;
            this.checkBox_CoverGet.Text = "앨범 커버를 불러옵니다.";
            this.checkBox_CoverGet.UseVisualStyleBackColor = true;
            this.checkBox_CoverGet.CheckedChanged += new System.EventHandler(this.checkBox_CoverGet_CheckedChanged);
            // 
            // checkBox_CoverLargeOverwrite
            // 
            this.checkBox_CoverLargeOverwrite.AutoSize = true;
            this.checkBox_CoverLargeOverwrite.Location = new System.Drawing.Point(31, 81);
            this.checkBox_CoverLargeOverwrite.Name = "checkBox_CoverLargeOverwrite";
            this.checkBox_CoverLargeOverwrite.Size = new System.Drawing.Size(295, 16);
            this.checkBox_CoverLargeOverwrite.TabIndex = 4;
            this.checkBox_CoverLargeOverwrite.Text = "Overwrite - 현재 이미지보다 큰 경우 덮어 씁니다.";
            this.checkBox_CoverLargeOverwrite.UseVisualStyleBackColor = true;
            this.checkBox_CoverLargeOverwrite.CheckedChanged += new System.EventHandler(this.checkBox_CoverLargeOverwrite_CheckedChanged);
            // 
            // checkBox_CoverDownloadOverwrite
            // 
            this.checkBox_CoverDownloadOverwrite.AutoSize = true;
            this.checkBox_CoverDownloadOverwrite.Location = new System.Drawing.Point(49, 103);
            this.checkBox_CoverDownloadOverwrite.Name = "checkBox_CoverDownloadOverwrite";
            this.checkBox_CoverDownloadOverwrite.Size = new System.Drawing.Size(236, 16);
            this.checkBox_CoverDownloadOverwrite.TabIndex = 5;
            this.checkBox_CoverDownloadOverwrite.Text = "아이튠즈에서 받은 커버도 덮어 씁니다.";
            this.checkBox_CoverDownloadOverwrite.UseVisualStyleBackColor = true;
            this.checkBox_CoverDownloadOverwrite.CheckedChanged += new System.EventHandler(this.checkBox_CoverDownloadOverwrite_CheckedChanged);
            // 
            // checkBox_DeleteAlbumArtist
            // 
            this.checkBox_DeleteAlbumArtist.AutoSize = true;
            this.checkBox_DeleteAlbumArtist.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_DeleteAlbumArtist.Location = new System.Drawing.Point(31, 147);
            this.checkBox_DeleteAlbumArtist.Name = "checkBox_DeleteAlbumArtist";
            this.checkBox_DeleteAlbumArtist.Size = new System.Drawing.Size(180, 16);
            this.checkBox_DeleteAlbumArtist.TabIndex = 6;
            this.checkBox_DeleteAlbumArtist.Text = "앨범아티스트를 제거 합니다.";
            this.checkBox_DeleteAlbumArtist.UseVisualStyleBackColor = true;
            this.checkBox_DeleteAlbumArtist.CheckedChanged += new System.EventHandler(this.checkBox_DeleteAlbumArtist_CheckedChanged);
            // 
            // checkBox_DeleteGenre
            // 
            this.checkBox_DeleteGenre.AutoSize = true;
            this.checkBox_DeleteGenre.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_DeleteGenre.Location = new System.Drawing.Point(31, 235);
            this.checkBox_DeleteGenre.Name = "checkBox_DeleteGenre";
            this.checkBox_DeleteGenre.Size = new System.Drawing.Size(132, 16);
            this.checkBox_DeleteGenre.TabIndex = 7;
            this.checkBox_DeleteGenre.Text = "장르를 제거 합니다.";
            this.checkBox_DeleteGenre.UseVisualStyleBackColor = true;
            this.checkBox_DeleteGenre.CheckedChanged += new System.EventHandler(this.checkBox_DeleteGenre_CheckedChanged);
            // 
            // checkBox_DeleteComment
            // 
            this.checkBox_DeleteComment.AutoSize = true;
            this.checkBox_DeleteComment.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_DeleteComment.Location = new System.Drawing.Point(31, 213);
            this.checkBox_DeleteComment.Name = "checkBox_DeleteComment";
            this.checkBox_DeleteComment.Size = new System.Drawing.Size(128, 16);
            this.checkBox_DeleteComment.TabIndex = 8;
            this.checkBox_DeleteComment.Text = "메모를 제거합니다.";
            this.checkBox_DeleteComment.UseVisualStyleBackColor = true;
            this.checkBox_DeleteComment.CheckedChanged += new System.EventHandler(this.checkBox_DeleteComment_CheckedChanged);
            // 
            // checkBox_DeleteComposer
            // 
            this.checkBox_DeleteComposer.AutoSize = true;
            this.checkBox_DeleteComposer.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_DeleteComposer.Location = new System.Drawing.Point(31, 191);
            this.checkBox_DeleteComposer.Name = "checkBox_DeleteComposer";
            this.checkBox_DeleteComposer.Size = new System.Drawing.Size(140, 16);
            this.checkBox_DeleteComposer.TabIndex = 9;
            this.checkBox_DeleteComposer.Text = "작곡가를 제거 합니다";
            this.checkBox_DeleteComposer.UseVisualStyleBackColor = true;
            this.checkBox_DeleteComposer.CheckedChanged += new System.EventHandler(this.checkBox_DeleteComposer_CheckedChanged);
            // 
            // checkBox_DeleteGrouping
            // 
            this.checkBox_DeleteGrouping.AutoSize = true;
            this.checkBox_DeleteGrouping.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_DeleteGrouping.Location = new System.Drawing.Point(31, 169);
            this.checkBox_DeleteGrouping.Name = "checkBox_DeleteGrouping";
            this.checkBox_DeleteGrouping.Size = new System.Drawing.Size(156, 16);
            this.checkBox_DeleteGrouping.TabIndex = 10;
            this.checkBox_DeleteGrouping.Text = "그룹짓기를 제거 합니다.";
            this.checkBox_DeleteGrouping.UseVisualStyleBackColor = true;
            this.checkBox_DeleteGrouping.CheckedChanged += new System.EventHandler(this.checkBox_DeleteGrouping_CheckedChanged);
            // 
            // checkBox_DeleteInfo
            // 
            this.checkBox_DeleteInfo.AutoSize = true;
            this.checkBox_DeleteInfo.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkBox_DeleteInfo.Location = new System.Drawing.Point(13, 125);
            this.checkBox_DeleteInfo.Name = "checkBox_DeleteInfo";
            this.checkBox_DeleteInfo.Size = new System.Drawing.Size(133, 16);
            this.checkBox_DeleteInfo.TabIndex = 11;
            this.checkBox_DeleteInfo.Text = "불필요한 정보제거";
            this.checkBox_DeleteInfo.UseVisualStyleBackColor = true;
            this.checkBox_DeleteInfo.CheckedChanged += new System.EventHandler(this.checkBox_DeleteInfo_CheckedChanged);
            // 
            // button_Apply
            // 
            this.button_Apply.Location = new System.Drawing.Point(13, 277);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Size = new System.Drawing.Size(75, 23);
            this.button_Apply.TabIndex = 13;
            this.button_Apply.Text = "바로 적용";
            this.button_Apply.UseVisualStyleBackColor = true;
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(94, 277);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 14;
            this.button_Close.Text = "닫기";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 312);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Apply);
            this.Controls.Add(this.checkBox_DeleteInfo);
            this.Controls.Add(this.checkBox_DeleteGrouping);
            this.Controls.Add(this.checkBox_DeleteComposer);
            this.Controls.Add(this.checkBox_DeleteComment);
            this.Controls.Add(this.checkBox_DeleteGenre);
            this.Controls.Add(this.checkBox_DeleteAlbumArtist);
            this.Controls.Add(this.checkBox_CoverDownloadOverwrite);
            this.Controls.Add(this.checkBox_CoverLargeOverwrite);
            this.Controls.Add(this.checkBox_CoverGet);
            this.Controls.Add(this.checkBox_LyricsOverwrite);
            this.Controls.Add(this.checkBox_Lyrics);
            this.MaximumSize = new System.Drawing.Size(400, 350);
            this.MinimumSize = new System.Drawing.Size(400, 350);
            this.Name = "SettingForm";
            this.Text = "환경 설정";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SettingForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBox_Lyrics;
        private System.Windows.Forms.CheckBox checkBox_LyricsOverwrite;
        private System.Windows.Forms.CheckBox checkBox_CoverGet;
        private System.Windows.Forms.CheckBox checkBox_CoverLargeOverwrite;
        private System.Windows.Forms.CheckBox checkBox_CoverDownloadOverwrite;
        private System.Windows.Forms.CheckBox checkBox_DeleteAlbumArtist;
        private System.Windows.Forms.CheckBox checkBox_DeleteGenre;
        private System.Windows.Forms.CheckBox checkBox_DeleteComment;
        private System.Windows.Forms.CheckBox checkBox_DeleteComposer;
        private System.Windows.Forms.CheckBox checkBox_DeleteGrouping;
        private System.Windows.Forms.CheckBox checkBox_DeleteInfo;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.Button button_Close;
    }
}
