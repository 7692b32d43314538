/*
 * Tests build a MainForm wired the same way as the constructor below and drive it through its
 * named controls. Each test gets a fresh temporary folder for its images, and Dispose deletes it
 * along with the form. The tests check that the settings' defaults reach the controls and that
 * images imported into WallpaperState appear in the list box. They also check that a selection
 * updates the preview and detail labels, that Reset restores the settings' values, and that only
 * an application exit closes the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WallpaperChangerLite;
using Xunit;

// The window created as Program creates it, with settings that are not loaded (their file name is
// hidden), so it shows the settings' defaults. Runs under Xvfb.
public class MainFormTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly WallpaperState state = new WallpaperState();
    private readonly MainForm form;

    public MainFormTests()
    {
        Directory.CreateDirectory(dir);
        Settings2 settings = new Settings2();
        state.SetBackgroundColor(settings.GetBackColor());
        state.SetStyle(settings.GetWallpaperStyle());
        WallpaperManager manager = new WallpaperManager(state);
        form = new MainForm(manager, state, settings);
        // The form can become the state's observer only once it exists, so this step has to come
        // after the constructor call.
        state.SetObserver(form);
        manager.SetSettings(settings);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Searches every nested control by Name and takes the first match; a missing name throws
    /// IndexOutOfRangeException, and a wrong type throws InvalidCastException.
    /// </summary>
    private T Control<T>(string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    [Fact]
    public void ShowsTheDefaultsListsTheModelAndPreviewsTheSelection()
    {
        Assert.Equal("5", Control<TextBox>("intervalTextBox").Text);
        Assert.Equal("minutes", Control<ComboBox>("comboBox2").SelectedItem);
        Assert.Equal("Center", Control<ComboBox>("comboBox1").SelectedItem);
        Assert.Equal(Color.Silver, Control<Button>("backgroundColorButton").BackColor);

        WallpaperItem a = WallpaperTests.MakeImage(dir, "a"), b = WallpaperTests.MakeImage(dir, "b");
        state.ImportImages(new List<WallpaperItem> { a, b });
        ListBox list = Control<ListBox>("listBox1");
        Assert.Equal(new object[] { a, b }, list.Items.Cast<object>());

        // A selection made in the list box should reach the state, so the state holds only b and
        // the preview and labels describe it.
        list.SetSelected(1, true);
        Assert.Equal(new[] { b }, state.AllSelectedImages());
        Assert.Equal(new object[] { b }, list.SelectedItems.Cast<object>());
        Assert.Same(state.GetResizedImage(), Control<PictureBox>("pictureBox1").Image);
        Assert.Equal(b.GetPath(), Control<Label>("label7").Text);
        Assert.Equal("40 x 30", Control<Label>("label8").Text);
    }

    [Fact]
    public void ResetPutsBackTheSettingsValues()
    {
        Button reset = Control<Button>("resetButton");
        Assert.False(reset.Enabled);

        // Index 2 is "Tile" in the combo box's item order, and the test expects the state's
        // placement to become WallpaperStyle.Tile.
        Control<ComboBox>("comboBox1").SelectedIndex = 2;
        Control<TextBox>("intervalTextBox").Text = "12";
        Assert.Equal(WallpaperStyle.Tile, state.GetPlacement());
        Assert.True(reset.Enabled);

        reset.PerformClick();
        Assert.Equal(WallpaperStyle.Center, state.GetPlacement());
        Assert.Equal("5", Control<TextBox>("intervalTextBox").Text);
        Assert.False(reset.Enabled);
    }

    [Fact]
    public void TheUsersCloseIsCancelledButAnExitCloses()
    {
        // Calling Close from code should be cancelled like a user's close, so the form is not
        // disposed.
        form.Close();
        Assert.False(form.IsDisposed);

        // Windows ending the session, like Application.Exit, closes with another reason.
        System.ComponentModel.CancelEventArgs exit = new System.ComponentModel.CancelEventArgs();
        Application.Exit(exit);
        Assert.False(exit.Cancel);
        Assert.True(form.IsDisposed);
    }
}
