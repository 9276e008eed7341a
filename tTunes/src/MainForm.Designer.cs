namespace tTunes
{
    /// <summary>
    /// 메인폼클래스
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem tagForITunesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem About_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Setting_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Exit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip ToolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripButton Save_ToolStripButton;
        private System.Windows.Forms.ToolStripButton GetData_ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton Help_ToolStripButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolStripButton Setting_ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList ArtworkimageList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView LV_MP3;

        /// <summary>
        /// 필요한 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Designer 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tagForITunesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.About_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Setting_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.Save_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.GetData_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Setting_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Help_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ArtworkimageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.LV_MP3 = new System.Windows.Forms.ListView();
            this.menuStrip.SuspendLayout();
            this.ToolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tagForITunesToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1084, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // tagForITunesToolStripMenuItem
            // 
            this.tagForITunesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.About_ToolStripMenuItem,
            this.Setting_ToolStripMenuItem,
            this.Exit_ToolStripMenuItem});
            this.tagForITunesToolStripMenuItem.Name = "tagForITunesToolStripMenuItem";
            this.tagForITunesToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.tagForITunesToolStripMenuItem.Text = "tTunes";
            // 
            // About_ToolStripMenuItem
            // 
            this.About_ToolStripMenuItem.Name = "About_ToolStripMenuItem";
            this.About_ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.About_ToolStripMenuItem.Text = "tTunes에 대하여";
            this.About_ToolStripMenuItem.Click += new System.EventHandler(this.About_ToolStripMenuItem_Click);
            // 
            // Setting_ToolStripMenuItem
            // 
            this.Setting_ToolStripMenuItem.Name = "Setting_ToolStripMenuItem";
            this.Setting_ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.Setting_ToolStripMenuItem.Text = "환경설정";
            this.Setting_ToolStripMenuItem.Click += new System.EventHandler(this.Setting_ToolStripMenuItem_Click);
            // 
            // Exit_ToolStripMenuItem
            // 
            this.Exit_ToolStripMenuItem.Name = "Exit_ToolStripMenuItem";
            this.Exit_ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.Exit_ToolStripMenuItem.Text = "종료";
            this.Exit_ToolStripMenuItem.Click += new System.EventHandler(this.Exit_ToolStripMenuItem_Click);
            // 
            // ToolStrip
            // 
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Save_ToolStripButton,
            this.GetData_ToolStripButton,
            this.toolStripSeparator,
            this.Setting_ToolStripButton,
            this.toolStripSeparator1,
            this.Help_ToolStripButton});
            this.ToolStrip.Location = new System.Drawing.Point(0, 24);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Size = new System.Drawing.Size(1084, 25);
            this.ToolStrip.TabIndex = 1;
            this.ToolStrip.Text = "toolStrip1";
            // 
            // Save_ToolStripButton
            // 
            this.Save_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Save_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Save_ToolStripButton.Image")));
            this.Save_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Save_ToolStripButton.Name = "Save_ToolStripButton";
            this.Save_ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.Save_ToolStripButton.Text = "저장";
            this.Save_ToolStripButton.Click += new System.EventHandler(this.Save_ToolStripButton_Click);
            // 
            // GetData_ToolStripButton
            // 
            this.GetData_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GetData_ToolStripButton.Image = global::tTunes.Properties.Resources.getdata;
            this.GetData_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GetData_ToolStripButton.Name = "GetData_ToolStripButton";
            this.GetData_ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.GetData_ToolStripButton.Text = "정보가져오기";
            this.GetData_ToolStripButton.Click += new System.EventHandler(this.GetData_ToolStripButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // Setting_ToolStripButton
            // 
            this.Setting_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Setting_ToolStripButton.Image = global::tTunes.Properties.Resources.Setting;
            this.Setting_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Setting_ToolStripButton.Name = "Setting_ToolStripButton";
            this.Setting_ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.Setting_ToolStripButton.Text = "환경설정";
            this.Setting_ToolStripButton.Click += new System.EventHandler(this.Setting_ToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // Help_ToolStripButton
            // 
            this.Help_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Help_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Help_ToolStripButton.Image")));
            this.Help_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Help_ToolStripButton.Name = "Help_ToolStripButton";
            this.Help_ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.Help_ToolStripButton.Text = "도움말";
            this.Help_ToolStripButton.Click += new System.EventHandler(this.Help_ToolStripButton_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Location = new System.Drawing.Point(0, 440);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(1084, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // ArtworkimageList
            // 
            this.ArtworkimageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ArtworkimageList.ImageSize = new System.Drawing.Size(40, 40);
            this.ArtworkimageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.LV_MP3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1084, 391);
            this.panel1.TabIndex = 3;
            // 
            // LV_MP3
            // 
            this.LV_MP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_MP3.Location = new System.Drawing.Point(0, 0);
            this.LV_MP3.Name = "LV_MP3";
            this.LV_MP3.Size = new System.Drawing.Size(1084, 391);
            this.LV_MP3.TabIndex = 0;
            this.LV_MP3.UseCompatibleStateImageBehavior = false;
            this.LV_MP3.DoubleClick += new System.EventHandler(this.LV_MP3_MouseDoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 462);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.ToolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(1100, 500);
            this.Name = "MainForm";
            this.Text = "tTuens (Build 20120803)";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
