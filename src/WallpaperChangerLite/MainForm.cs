using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using System.Collections.Generic;

namespace WallpaperChangerLite
{
  public sealed partial class MainForm : Form, e
  {
    /// <summary>
    /// The window registers itself with the parent through setGUI before any control is filled, so
    /// the parent can reach the window during setup.
    /// </summary>
    public MainForm(t parent, WallpaperState data, n program)
    {
      InitializeComponent();

      this.data = data;
      this.parent = parent;
      this.program = program;

      parent.setGUI(this);

      InitializeFileNameTextBoxes();
      InitializeImageListBoxes();

      this.DoubleBuffered = true;

      // initialize image control
      SetDefaultImage(data, DefaultImageCase.resizable);
      // Matches the menu strip to the form colour so the strip does not stand out.
      menuStrip.BackColor = this.BackColor;

      // put options on the GUI
      SetQuotaControl(false);
      backgroundColorButton.BackColor = data.GetBackgroundColor();
      SetWallpaperPlacementChoice(data.GetPlacement());
      actionOverImageCheckBox.Checked = program.IsUsingViews();
      actionOverTimeCheckBox.Checked = program.IsUsingTimer();
      quotaTextBox.Text = program.GetQuotaInDays().ToString();
      SetStartupChoice(program.GetStartupChoice());
      // Nothing has been changed yet, so there is nothing to reset.
      resetButton.Enabled = false;

      // Handlers are attached last so that filling the controls above does not fire change events.
      AttachEventHandlers();
    }

    /// <summary>
    /// Closing the window only minimises it; the close is always cancelled, so the form stays alive
    /// and the timer keeps running.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
      e.Cancel = true;
      this.WindowState = FormWindowState.Minimized;
    }

    /// <summary>
    /// Frees the designer components container before the base form disposes its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private delegate void ItemsListHandler(List<WallpaperItem> items);

    private bool visible = true;
    private t parent;
    private WallpaperState data;
    private n program;

    private System.ComponentModel.IContainer components;
    private GroupBox groupBox1;
    private GroupBox groupBox2;
    private GroupBox groupBox3;
    private PictureBox pictureBox1;
    private GroupBox groupBox4;
    private ListBox listBox1;
    private MenuStrip menuStrip;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem2;
    private ComboBox comboBox1;
    private Label label1;
    private IntervalTextBox quotaTextBox;
    private ComboBox comboBox2;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private CheckBox actionOverImageCheckBox;
    private CheckBox actionOverTimeCheckBox;
    private Label label6;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem toolStripMenuItem5;
    private ToolStripMenuItem toolStripMenuItem6;
    private ToolTip toolTip;
    private Label label7;
    private Label label8;
    private Label label9;
    private Label label10;
    private Label label11;
    private Button resetButton;
    private Button backgroundColorButton;
    private ToolStripMenuItem toolStripMenuItem7;
    private ToolStripMenuItem toolStripMenuItem8;
    private ToolStripMenuItem toolStripMenuItem9;
    private ToolStripMenuItem toolStripMenuItem10;
    private ToolStripMenuItem toolStripMenuItem11;
    private PictureBox pictureBox2;
    private PictureBox pictureBox3;
    private PictureBox pictureBox4;
    private PictureBox pictureBox5;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem toolStripMenuItem12;
    private ToolStripMenuItem toolStripMenuItem13;
    private ToolStripMenuItem toolStripMenuItem14;
    private ToolStripSeparator toolStripSeparator2;
    private NotifyIcon notifyIcon;
    private ContextMenuStrip contextMenuStrip;
    private ToolStripMenuItem toolStripMenuItem15;
    private ToolStripMenuItem toolStripMenuItem16;
    private ToolStripMenuItem toolStripMenuItem17;
    private Button button1;
  }
}
