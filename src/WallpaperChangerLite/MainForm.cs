using System.Windows.Forms;
using Microsoft.Win32;
using System.ComponentModel;
using System.Collections.Generic;

namespace WallpaperChangerLite
{
  public sealed partial class MainForm : Form, IModelObserver
  {
    /// <summary>
    /// The window registers itself with the parent through SetWallpaperView before any control is filled, so
    /// the parent can reach the window during setup.
    /// </summary>
    public MainForm(WallpaperManager parent, WallpaperState data, Settings2 settings)
    {
      InitializeComponent();

      this.data = data;
      this.parent = parent;
      this.settings = settings;

      parent.SetWallpaperView(this);

      InitializeFileNameTextBoxes();
      InitializeImageListBoxes();

      this.DoubleBuffered = true;

      // initialize image control
      SetDefaultImage(data, DefaultImageCase.resizable);
      // Matches the menu strip to the form colour so the strip does not stand out.
      menuStrip.BackColor = this.BackColor;

      // put options on the GUI
      SetIntervalControl(false);
      backgroundColorButton.BackColor = data.GetBackgroundColor();
      SetWallpaperPlacementChoice(data.GetPlacement());
      writeWallpapersCheckBox.Checked = settings.GetWriteWallpapers();
      logDesktopCheckBox.Checked = settings.GetLogDesktop();
      intervalTextBox.Text = settings.GetInterval().ToString();
      SetIntervalUnitChoice(settings.GetIntervalUnit());
      // Nothing has been changed yet, so there is nothing to reset.
      resetButton.Enabled = false;

      // Handlers are attached last so that filling the controls above does not fire change events.
      AttachEventHandlers();
    }

    /// <summary>
    /// Closing the window only minimises it; the user's close is cancelled, so the form stays alive
    /// and the timer keeps running. Other closes, such as Windows shutting down, go ahead.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.UserClosing)
      {
        e.Cancel = true;
        this.WindowState = FormWindowState.Minimized;
      }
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

    /// <summary>
    /// Shows the playlist's name beside the list.
    /// </summary>
    public void SetPlaylistName(string name)
    {
      label11.Text = name;
    }

    /// <summary>
    /// Whether opening a playlist resumes after the last applied image, as the File menu's check
    /// says.
    /// </summary>
    public bool ShouldResume()
    {
      return toolStripMenuItem6.Checked;
    }

    /// <summary>
    /// Wallpaper shows the first selected image and its details; Model lists the playlist and its
    /// selection.
    /// </summary>
    public void ModelStateChanged(object sender, PlaylistOption option)
    {
      if (option == PlaylistOption.Wallpaper)
      {
        SetDefaultImage(data, DefaultImageCase.resizable);
        InitializeFileNameTextBoxes();
      }
      else
      {
        InitializeImageListBoxes();
      }
    }

    private enum DefaultImageCase
    {
      resizable, // the preview scales the image to its box
    }

    // shows the model's first selected image: resized in the preview, as a thumbnail, and at its
    // full size
    private void SetDefaultImage(WallpaperState state, DefaultImageCase imageCase)
    {
      if (imageCase == DefaultImageCase.resizable)
      {
        pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
      }
      pictureBox1.Image = state.GetResizedImage();
      pictureBox2.Image = state.GetSmallImage();
      pictureBox3.Image = state.GetImage();
    }

    // shows the path, size and format of the first selected image
    private void InitializeFileNameTextBoxes()
    {
      List<WallpaperItem> selected = data.AllSelectedImages();
      ImageInfo info = new ImageInfo(selected.Count > 0 ? selected[0].GetPath() : string.Empty);
      System.Drawing.Size size = info.GetImageSize();
      label7.Text = info.GetFilePath();
      label8.Text = size.IsEmpty ? string.Empty : size.Width + " x " + size.Height;
      label9.Text = info.GetImageFormat();
    }

    // lists the playlist and selects the model's selection, without handing it back to the model
    private void InitializeImageListBoxes()
    {
      showingModel = true;
      listBox1.BeginUpdate();
      listBox1.Items.Clear();
      List<WallpaperItem> selected = data.AllSelectedImages();
      foreach (WallpaperItem item in data.GetImages())
      {
        listBox1.SetSelected(listBox1.Items.Add(item), selected.Contains(item));
      }
      listBox1.EndUpdate();
      showingModel = false;
    }

    private void SetIntervalControl(bool readOnly)
    {
      intervalTextBox.ReadOnly = readOnly;
    }

    // the choices are listed in the enum's order, which starts at 1
    private void SetWallpaperPlacementChoice(WallpaperStyle style)
    {
      comboBox1.SelectedIndex = (int)style - 1;
    }

    private void SetIntervalUnitChoice(IntervalUnit unit)
    {
      comboBox2.SelectedIndex = (int)unit;
    }

    private void AttachEventHandlers()
    {
      toolStripMenuItem3.Click += new System.EventHandler(parent.BrowseImages);
      toolStripMenuItem4.Click += new System.EventHandler(OpenPlaylist);
      toolStripMenuItem5.Click += new System.EventHandler(SavePlaylist);
      toolStripMenuItem7.Click += new System.EventHandler(ExitProgram);
      toolStripMenuItem8.Click += new System.EventHandler(SetWallpaperNow);
      toolStripMenuItem9.Click += new System.EventHandler(NextWallpaper);
      toolStripMenuItem10.Click += new System.EventHandler(StartRotating);
      toolStripMenuItem11.Click += delegate { parent.StopTimer(); };
      toolStripMenuItem12.Click += delegate { ChangeItems(parent.AddImages, listBox1.Items); };
      toolStripMenuItem13.Click += delegate { ChangeItems(parent.SkipImages, listBox1.SelectedItems); };
      toolStripMenuItem14.Click += delegate { ChangeItems(parent.RemoveImages, listBox1.SelectedItems); };
      toolStripMenuItem15.Click += new System.EventHandler(ShowWindow);
      toolStripMenuItem16.Click += new System.EventHandler(NextWallpaper);
      toolStripMenuItem17.Click += new System.EventHandler(ExitProgram);
      listBox1.SelectedIndexChanged += new System.EventHandler(ListSelectionChanged);
      comboBox1.SelectedIndexChanged += new System.EventHandler(PlacementChanged);
      comboBox2.SelectedIndexChanged += new System.EventHandler(OptionChanged);
      intervalTextBox.TextChanged += new System.EventHandler(OptionChanged);
      writeWallpapersCheckBox.CheckedChanged += new System.EventHandler(OptionChanged);
      logDesktopCheckBox.CheckedChanged += new System.EventHandler(OptionChanged);
      backgroundColorButton.Click += new System.EventHandler(ChooseBackgroundColor);
      resetButton.Click += new System.EventHandler(ResetOptions);
    }

    // hands a copy of the given list items to one of the parent's list actions
    private void ChangeItems(ItemsListHandler handler, System.Collections.IEnumerable items)
    {
      List<WallpaperItem> list = new List<WallpaperItem>();
      foreach (WallpaperItem item in items)
      {
        list.Add(item);
      }
      handler(list);
    }

    private void ListSelectionChanged(object sender, System.EventArgs e)
    {
      if (!showingModel)
      {
        ChangeItems(parent.ReplaceImages, listBox1.SelectedItems);
      }
    }

    private void OpenPlaylist(object sender, System.EventArgs e)
    {
      OpenFileDialog dialog = new OpenFileDialog();
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        parent.TryLoadPlaylist(dialog.FileName);
      }
    }

    private void SavePlaylist(object sender, System.EventArgs e)
    {
      SaveFileDialog dialog = new SaveFileDialog();
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        parent.SavePlaylist(dialog.FileName);
      }
    }

    private void SetWallpaperNow(object sender, System.EventArgs e)
    {
      List<WallpaperItem> selected = data.AllSelectedImages();
      if (selected.Count > 0)
      {
        parent.ApplyWallpaper(selected[0]);
      }
    }

    private void NextWallpaper(object sender, System.EventArgs e)
    {
      parent.Tick();
    }

    // a count that is not a number starts the timer as zero does
    private void StartRotating(object sender, System.EventArgs e)
    {
      int count;
      int.TryParse(intervalTextBox.Text, out count);
      parent.SetInterval(count, (IntervalUnit)comboBox2.SelectedIndex);
    }

    private void ShowWindow(object sender, System.EventArgs e)
    {
      this.Show();
      this.WindowState = FormWindowState.Normal;
      this.Activate();
    }

    // The user's close is cancelled, so the program ends by disposing the window, which ends
    // Application.Run without closing it.
    private void ExitProgram(object sender, System.EventArgs e)
    {
      notifyIcon.Visible = false;
      this.Dispose();
    }

    private void PlacementChanged(object sender, System.EventArgs e)
    {
      parent.SetWallpaperStyle((WallpaperStyle)(comboBox1.SelectedIndex + 1));
      OptionChanged(sender, e);
    }

    private void OptionChanged(object sender, System.EventArgs e)
    {
      resetButton.Enabled = true;
    }

    private void ChooseBackgroundColor(object sender, System.EventArgs e)
    {
      ColorDialog dialog = new ColorDialog();
      dialog.Color = data.GetBackgroundColor();
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        data.SetBackgroundColor(dialog.Color);
        backgroundColorButton.BackColor = dialog.Color;
        OptionChanged(sender, e);
      }
    }

    // puts back the options that the settings gave
    private void ResetOptions(object sender, System.EventArgs e)
    {
      data.SetBackgroundColor(settings.GetBackColor());
      backgroundColorButton.BackColor = settings.GetBackColor();
      SetWallpaperPlacementChoice(settings.GetWallpaperStyle());
      writeWallpapersCheckBox.Checked = settings.GetWriteWallpapers();
      logDesktopCheckBox.Checked = settings.GetLogDesktop();
      intervalTextBox.Text = settings.GetInterval().ToString();
      SetIntervalUnitChoice(settings.GetIntervalUnit());
      resetButton.Enabled = false;
    }

    private delegate void ItemsListHandler(List<WallpaperItem> items);

    private bool visible = true;
    private bool showingModel = false;
    private WallpaperManager parent;
    private WallpaperState data;
    private Settings2 settings;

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
    private IntervalTextBox intervalTextBox;
    private ComboBox comboBox2;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private CheckBox writeWallpapersCheckBox;
    private CheckBox logDesktopCheckBox;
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
