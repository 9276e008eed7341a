namespace tTunes
{
    partial class SongInfoForm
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
            this.label_Title = new System.Windows.Forms.Label();
            this.textBox_Title = new System.Windows.Forms.TextBox();
            this.label_Artist = new System.Windows.Forms.Label();
            this.textBox_Artist = new System.Windows.Forms.TextBox();
            this.label_Album = new System.Windows.Forms.Label();
            this.textBox_Album = new System.Windows.Forms.TextBox();
            this.label_TrackNumber = new System.Windows.Forms.Label();
            this.textBox_TrackNumber = new System.Windows.Forms.TextBox();
            this.label_DiscNumber = new System.Windows.Forms.Label();
            this.textBox_DiscNumber = new System.Windows.Forms.TextBox();
            this.label_Year = new System.Windows.Forms.Label();
            this.textBox_Year = new System.Windows.Forms.TextBox();
            this.label_Lyrics = new System.Windows.Forms.Label();
            this.textBox_Lyrics = new System.Windows.Forms.TextBox();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Location = new System.Drawing.Point(13, 17);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(60, 12);
            this.label_Title.TabIndex = 1;
            this.label_Title.Text = "제목";
            // 
            // textBox_Title
            // 
            this.textBox_Title.Location = new System.Drawing.Point(80, 13);
            this.textBox_Title.Name = "textBox_Title";
            this.textBox_Title.Size = new System.Drawing.Size(290, 21);
            this.textBox_Title.TabIndex = 2;
            // 
            // label_Artist
            // 
            this.label_Artist.AutoSize = true;
            this.label_Artist.Location = new System.Drawing.Point(13, 44);
            this.label_Artist.Name = "label_Artist";
            this.label_Artist.Size = new System.Drawing.Size(60, 12);
            this.label_Artist.TabIndex = 3;
            this.label_Artist.Text = "아티스트";
            // 
            // textBox_Artist
            // 
            this.textBox_Artist.Location = new System.Drawing.Point(80, 40);
            this.textBox_Artist.Name = "textBox_Artist";
            this.textBox_Artist.Size = new System.Drawing.Size(290, 21);
            this.textBox_Artist.TabIndex = 4;
            // 
            // label_Album
            // 
            this.label_Album.AutoSize = true;
            this.label_Album.Location = new System.Drawing.Point(13, 71);
            this.label_Album.Name = "label_Album";
            this.label_Album.Size = new System.Drawing.Size(60, 12);
            this.label_Album.TabIndex = 5;
            this.label_Album.Text = "앨범";
            // 
            // textBox_Album
            // 
            this.textBox_Album.Location = new System.Drawing.Point(80, 67);
            this.textBox_Album.Name = "textBox_Album";
            this.textBox_Album.Size = new System.Drawing.Size(290, 21);
            this.textBox_Album.TabIndex = 6;
            // 
            // label_TrackNumber
            // 
            this.label_TrackNumber.AutoSize = true;
            this.label_TrackNumber.Location = new System.Drawing.Point(13, 98);
            this.label_TrackNumber.Name = "label_TrackNumber";
            this.label_TrackNumber.Size = new System.Drawing.Size(60, 12);
            this.label_TrackNumber.TabIndex = 7;
            this.label_TrackNumber.Text = "트랙";
            // 
            // textBox_TrackNumber
            // 
            this.textBox_TrackNumber.Location = new System.Drawing.Point(80, 94);
            this.textBox_TrackNumber.Name = "textBox_TrackNumber";
            this.textBox_TrackNumber.Size = new System.Drawing.Size(290, 21);
            this.textBox_TrackNumber.TabIndex = 8;
            // 
            // label_DiscNumber
            // 
            this.label_DiscNumber.AutoSize = true;
            this.label_DiscNumber.Location = new System.Drawing.Point(13, 125);
            this.label_DiscNumber.Name = "label_DiscNumber";
            this.label_DiscNumber.Size = new System.Drawing.Size(60, 12);
            this.label_DiscNumber.TabIndex = 9;
            this.label_DiscNumber.Text = "디스크";
            // 
            // textBox_DiscNumber
            // 
            this.textBox_DiscNumber.Location = new System.Drawing.Point(80, 121);
            this.textBox_DiscNumber.Name = "textBox_DiscNumber";
            this.textBox_DiscNumber.Size = new System.Drawing.Size(290, 21);
            this.textBox_DiscNumber.TabIndex = 10;
            // 
            // label_Year
            // 
            this.label_Year.AutoSize = true;
            this.label_Year.Location = new System.Drawing.Point(13, 152);
            this.label_Year.Name = "label_Year";
            this.label_Year.Size = new System.Drawing.Size(60, 12);
            this.label_Year.TabIndex = 11;
            this.label_Year.Text = "발매일";
            // 
            // textBox_Year
            // 
            this.textBox_Year.Location = new System.Drawing.Point(80, 148);
            this.textBox_Year.Name = "textBox_Year";
            this.textBox_Year.Size = new System.Drawing.Size(290, 21);
            this.textBox_Year.TabIndex = 12;
            // 
            // label_Lyrics
            // 
            this.label_Lyrics.AutoSize = true;
            this.label_Lyrics.Location = new System.Drawing.Point(13, 179);
            this.label_Lyrics.Name = "label_Lyrics";
            this.label_Lyrics.Size = new System.Drawing.Size(60, 12);
            this.label_Lyrics.TabIndex = 13;
            this.label_Lyrics.Text = "가사";
            // 
            // textBox_Lyrics
            // 
            this.textBox_Lyrics.Location = new System.Drawing.Point(80, 175);
            this.textBox_Lyrics.Multiline = true;
            this.textBox_Lyrics.Name = "textBox_Lyrics";
            this.textBox_Lyrics.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Lyrics.Size = new System.Drawing.Size(290, 200);
            this.textBox_Lyrics.TabIndex = 14;
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(13, 385);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Save.TabIndex = 15;
            this.button_Save.Text = "저장";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(94, 385);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 16;
            this.button_Close.Text = "닫기";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // SongInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 420);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.textBox_Lyrics);
            this.Controls.Add(this.label_Lyrics);
            this.Controls.Add(this.textBox_Year);
            this.Controls.Add(this.label_Year);
            this.Controls.Add(this.textBox_DiscNumber);
            this.Controls.Add(this.label_DiscNumber);
            this.Controls.Add(this.textBox_TrackNumber);
            this.Controls.Add(this.label_TrackNumber);
            this.Controls.Add(this.textBox_Album);
            this.Controls.Add(this.label_Album);
            this.Controls.Add(this.textBox_Artist);
            this.Controls.Add(this.label_Artist);
            this.Controls.Add(this.textBox_Title);
            this.Controls.Add(this.label_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SongInfoForm";
            this.Text = "노래 정보";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SongInfoForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.TextBox textBox_Title;
        private System.Windows.Forms.Label label_Artist;
        private System.Windows.Forms.TextBox textBox_Artist;
        private System.Windows.Forms.Label label_Album;
        private System.Windows.Forms.TextBox textBox_Album;
        private System.Windows.Forms.Label label_TrackNumber;
        private System.Windows.Forms.TextBox textBox_TrackNumber;
        private System.Windows.Forms.Label label_DiscNumber;
        private System.Windows.Forms.TextBox textBox_DiscNumber;
        private System.Windows.Forms.Label label_Year;
        private System.Windows.Forms.TextBox textBox_Year;
        private System.Windows.Forms.Label label_Lyrics;
        private System.Windows.Forms.TextBox textBox_Lyrics;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Close;
    }
}
