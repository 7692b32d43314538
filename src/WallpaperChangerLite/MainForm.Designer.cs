namespace WallpaperChangerLite
{
  partial class MainForm
  {
    /// <summary>
    /// Creates, places and labels the window's controls. Handlers are attached later, in
    /// AttachEventHandlers.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.pictureBox3 = new System.Windows.Forms.PictureBox();
      this.pictureBox4 = new System.Windows.Forms.PictureBox();
      this.pictureBox5 = new System.Windows.Forms.PictureBox();
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this.comboBox2 = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.intervalTextBox = new WallpaperChangerLite.IntervalTextBox();
      this.writeWallpapersCheckBox = new System.Windows.Forms.CheckBox();
      this.logDesktopCheckBox = new System.Windows.Forms.CheckBox();
      this.resetButton = new System.Windows.Forms.Button();
      this.backgroundColorButton = new System.Windows.Forms.Button();
      this.button1 = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.menuStrip.SuspendLayout();
      this.contextMenuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
      this.SuspendLayout();
      //
      // menuStrip
      //
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem1,
        this.toolStripMenuItem2});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Size = new System.Drawing.Size(800, 24);
      //
      // toolStripMenuItem1
      //
      this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem3,
        this.toolStripMenuItem4,
        this.toolStripMenuItem5,
        this.toolStripMenuItem6,
        this.toolStripSeparator1,
        this.toolStripMenuItem7});
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Text = "&File";
      //
      // toolStripMenuItem2
      //
      this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem8,
        this.toolStripMenuItem9,
        this.toolStripMenuItem10,
        this.toolStripMenuItem11,
        this.toolStripSeparator2,
        this.toolStripMenuItem12,
        this.toolStripMenuItem13,
        this.toolStripMenuItem14});
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Text = "&Wallpaper";
      //
      // toolStripMenuItem3
      //
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Text = "&Add Images...";
      //
      // toolStripMenuItem4
      //
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      this.toolStripMenuItem4.Text = "&Open Playlist...";
      //
      // toolStripMenuItem5
      //
      this.toolStripMenuItem5.Name = "toolStripMenuItem5";
      this.toolStripMenuItem5.Text = "&Save Playlist...";
      //
      // toolStripMenuItem6
      //
      this.toolStripMenuItem6.Name = "toolStripMenuItem6";
      this.toolStripMenuItem6.Text = "&Resume Playlist on Open";
      this.toolStripMenuItem6.Checked = true;
      this.toolStripMenuItem6.CheckOnClick = true;
      //
      // toolStripSeparator1
      //
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      //
      // toolStripMenuItem7
      //
      this.toolStripMenuItem7.Name = "toolStripMenuItem7";
      this.toolStripMenuItem7.Text = "E&xit";
      //
      // toolStripMenuItem8
      //
      this.toolStripMenuItem8.Name = "toolStripMenuItem8";
      this.toolStripMenuItem8.Text = "&Set Wallpaper Now";
      //
      // toolStripMenuItem9
      //
      this.toolStripMenuItem9.Name = "toolStripMenuItem9";
      this.toolStripMenuItem9.Text = "&Next Wallpaper";
      //
      // toolStripMenuItem10
      //
      this.toolStripMenuItem10.Name = "toolStripMenuItem10";
      this.toolStripMenuItem10.Text = "S&tart Rotating";
      //
      // toolStripMenuItem11
      //
      this.toolStripMenuItem11.Name = "toolStripMenuItem11";
      this.toolStripMenuItem11.Text = "St&op Rotating";
      //
      // toolStripSeparator2
      //
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      //
      // toolStripMenuItem12
      //
      this.toolStripMenuItem12.Name = "toolStripMenuItem12";
      this.toolStripMenuItem12.Text = "Select &All";
      //
      // toolStripMenuItem13
      //
      this.toolStripMenuItem13.Name = "toolStripMenuItem13";
      this.toolStripMenuItem13.Text = "S&kip Selected";
      //
      // toolStripMenuItem14
      //
      this.toolStripMenuItem14.Name = "toolStripMenuItem14";
      this.toolStripMenuItem14.Text = "&Remove Selected";
      //
      // contextMenuStrip
      //
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem15,
        this.toolStripMenuItem16,
        this.toolStripMenuItem17});
      this.contextMenuStrip.Name = "contextMenuStrip";
      //
      // toolStripMenuItem15
      //
      this.toolStripMenuItem15.Name = "toolStripMenuItem15";
      this.toolStripMenuItem15.Text = "&Show";
      //
      // toolStripMenuItem16
      //
      this.toolStripMenuItem16.Name = "toolStripMenuItem16";
      this.toolStripMenuItem16.Text = "&Next Wallpaper";
      //
      // toolStripMenuItem17
      //
      this.toolStripMenuItem17.Name = "toolStripMenuItem17";
      this.toolStripMenuItem17.Text = "E&xit";
      //
      // notifyIcon
      //
      this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
      this.notifyIcon.Icon = this.Icon;
      this.notifyIcon.Text = Constants.AppName;
      this.notifyIcon.Visible = true;
      //
      // groupBox1
      //
      this.groupBox1.Controls.Add(this.label10);
      this.groupBox1.Controls.Add(this.label11);
      this.groupBox1.Controls.Add(this.listBox1);
      this.groupBox1.Location = new System.Drawing.Point(12, 31);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(220, 441);
      this.groupBox1.Text = "Images";
      //
      // label10
      //
      this.label10.Location = new System.Drawing.Point(6, 19);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(50, 17);
      this.label10.Text = "Playlist:";
      this.label10.AutoSize = true;
      //
      // label11
      //
      this.label11.Location = new System.Drawing.Point(62, 19);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(152, 17);
      this.label11.Text = "";
      this.label11.AutoEllipsis = true;
      //
      // listBox1
      //
      this.listBox1.Location = new System.Drawing.Point(6, 42);
      this.listBox1.Name = "listBox1";
      this.listBox1.Size = new System.Drawing.Size(208, 394);
      this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.listBox1.IntegralHeight = false;
      //
      // groupBox2
      //
      this.groupBox2.Controls.Add(this.pictureBox1);
      this.groupBox2.Controls.Add(this.pictureBox2);
      this.groupBox2.Controls.Add(this.pictureBox3);
      this.groupBox2.Controls.Add(this.pictureBox4);
      this.groupBox2.Controls.Add(this.pictureBox5);
      this.groupBox2.Location = new System.Drawing.Point(238, 31);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(550, 265);
      this.groupBox2.Text = "Preview";
      //
      // pictureBox1
      //
      this.pictureBox1.Location = new System.Drawing.Point(6, 19);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(322, 242);
      this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox1.TabStop = false;
      //
      // pictureBox2
      //
      this.pictureBox2.Location = new System.Drawing.Point(334, 19);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(159, 123);
      this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox2.TabStop = false;
      //
      // pictureBox3
      //
      this.pictureBox3.Location = new System.Drawing.Point(334, 148);
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.Size = new System.Drawing.Size(159, 113);
      this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox3.TabStop = false;
      //
      // pictureBox4
      //
      this.pictureBox4.Location = new System.Drawing.Point(499, 19);
      this.pictureBox4.Name = "pictureBox4";
      this.pictureBox4.Size = new System.Drawing.Size(45, 45);
      this.pictureBox4.TabStop = false;
      //
      // pictureBox5
      //
      this.pictureBox5.Location = new System.Drawing.Point(499, 70);
      this.pictureBox5.Name = "pictureBox5";
      this.pictureBox5.Size = new System.Drawing.Size(45, 45);
      this.pictureBox5.TabStop = false;
      //
      // groupBox3
      //
      this.groupBox3.Controls.Add(this.label4);
      this.groupBox3.Controls.Add(this.label5);
      this.groupBox3.Controls.Add(this.label6);
      this.groupBox3.Controls.Add(this.label7);
      this.groupBox3.Controls.Add(this.label8);
      this.groupBox3.Controls.Add(this.label9);
      this.groupBox3.Location = new System.Drawing.Point(238, 302);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(270, 170);
      this.groupBox3.Text = "Details";
      //
      // label4
      //
      this.label4.Location = new System.Drawing.Point(6, 24);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(50, 17);
      this.label4.Text = "Path:";
      this.label4.AutoSize = true;
      //
      // label5
      //
      this.label5.Location = new System.Drawing.Point(6, 49);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(50, 17);
      this.label5.Text = "Size:";
      this.label5.AutoSize = true;
      //
      // label6
      //
      this.label6.Location = new System.Drawing.Point(6, 74);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(50, 17);
      this.label6.Text = "Format:";
      this.label6.AutoSize = true;
      //
      // label7
      //
      this.label7.Location = new System.Drawing.Point(62, 24);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(202, 17);
      this.label7.Text = "";
      this.label7.AutoEllipsis = true;
      //
      // label8
      //
      this.label8.Location = new System.Drawing.Point(62, 49);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(202, 17);
      this.label8.Text = "";
      this.label8.AutoEllipsis = true;
      //
      // label9
      //
      this.label9.Location = new System.Drawing.Point(62, 74);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(202, 17);
      this.label9.Text = "";
      this.label9.AutoEllipsis = true;
      //
      // groupBox4
      //
      this.groupBox4.Controls.Add(this.label1);
      this.groupBox4.Controls.Add(this.comboBox1);
      this.groupBox4.Controls.Add(this.label2);
      this.groupBox4.Controls.Add(this.intervalTextBox);
      this.groupBox4.Controls.Add(this.comboBox2);
      this.groupBox4.Controls.Add(this.label3);
      this.groupBox4.Controls.Add(this.backgroundColorButton);
      this.groupBox4.Controls.Add(this.writeWallpapersCheckBox);
      this.groupBox4.Controls.Add(this.logDesktopCheckBox);
      this.groupBox4.Controls.Add(this.button1);
      this.groupBox4.Controls.Add(this.resetButton);
      this.groupBox4.Location = new System.Drawing.Point(514, 302);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(274, 170);
      this.groupBox4.Text = "Options";
      //
      // label1
      //
      this.label1.Location = new System.Drawing.Point(6, 24);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(80, 17);
      this.label1.Text = "Placement:";
      this.label1.AutoSize = true;
      //
      // comboBox1
      //
      this.comboBox1.Location = new System.Drawing.Point(100, 20);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(120, 21);
      this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox1.Items.AddRange(new object[] {
        "Center",
        "Stretch",
        "Tile"});
      //
      // label2
      //
      this.label2.Location = new System.Drawing.Point(6, 51);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(88, 17);
      this.label2.Text = "Change every:";
      this.label2.AutoSize = true;
      //
      // intervalTextBox
      //
      this.intervalTextBox.Location = new System.Drawing.Point(100, 48);
      this.intervalTextBox.Name = "intervalTextBox";
      this.intervalTextBox.Size = new System.Drawing.Size(50, 20);
      //
      // comboBox2
      //
      this.comboBox2.Location = new System.Drawing.Point(156, 47);
      this.comboBox2.Name = "comboBox2";
      this.comboBox2.Size = new System.Drawing.Size(90, 21);
      this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox2.Items.AddRange(new object[] {
        "seconds",
        "minutes",
        "hours",
        "days"});
      //
      // label3
      //
      this.label3.Location = new System.Drawing.Point(6, 79);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(80, 17);
      this.label3.Text = "Background:";
      this.label3.AutoSize = true;
      //
      // backgroundColorButton
      //
      this.backgroundColorButton.Location = new System.Drawing.Point(100, 74);
      this.backgroundColorButton.Name = "backgroundColorButton";
      this.backgroundColorButton.Size = new System.Drawing.Size(50, 23);
      this.backgroundColorButton.Text = "";
      this.backgroundColorButton.UseVisualStyleBackColor = false;
      //
      // writeWallpapersCheckBox
      //
      this.writeWallpapersCheckBox.Location = new System.Drawing.Point(9, 103);
      this.writeWallpapersCheckBox.Name = "writeWallpapersCheckBox";
      this.writeWallpapersCheckBox.Size = new System.Drawing.Size(260, 20);
      this.writeWallpapersCheckBox.Text = "Write each wallpaper to disk";
      //
      // logDesktopCheckBox
      //
      this.logDesktopCheckBox.Location = new System.Drawing.Point(9, 124);
      this.logDesktopCheckBox.Name = "logDesktopCheckBox";
      this.logDesktopCheckBox.Size = new System.Drawing.Size(260, 20);
      this.logDesktopCheckBox.Text = "Log each desktop change";
      //
      // button1
      //
      this.button1.Location = new System.Drawing.Point(112, 143);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(75, 23);
      this.button1.Text = "button1";
      //
      // resetButton
      //
      this.resetButton.Location = new System.Drawing.Point(193, 143);
      this.resetButton.Name = "resetButton";
      this.resetButton.Size = new System.Drawing.Size(75, 23);
      this.resetButton.Text = "Reset";
      //
      // toolTip
      //
      this.toolTip.SetToolTip(this.intervalTextBox, "How often the wallpaper changes when rotating");
      this.toolTip.SetToolTip(this.backgroundColorButton, "The desktop colour around the wallpaper");
      //
      // MainForm
      //
      this.ClientSize = new System.Drawing.Size(800, 484);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.groupBox4);
      this.Controls.Add(this.menuStrip);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MainMenuStrip = this.menuStrip;
      this.MaximizeBox = false;
      this.Name = "MainForm";
      this.Text = Constants.AppName;
      this.groupBox1.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox3.PerformLayout();
      this.groupBox4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.contextMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
