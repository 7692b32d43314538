/*
 * Connects view actions to the WallpaperState model, a WallpaperSetter and a RotationTimer built
 * on that same model. Playlists are saved and loaded through PlaylistStore, and after a save or a
 * successful load the path goes to the settings and the file name to the view. ApplyWallpaper
 * stores the applied image path in the settings, and TryLoadPlaylist reads that path back to
 * resume after it. The settings and view arrive later through SetSettings and SetWallpaperView, so
 * most uses check them for null first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WallpaperChangerLite;

/// <summary>
/// Links the view's buttons to the WallpaperState model and the rotation timer. The views are
/// attached later through SetSettings and SetWallpaperView.
/// </summary>
public sealed class WallpaperManager
{
    public WallpaperManager(WallpaperState model)
    {
        _model = model;
        _setter = new WallpaperSetter();

        _timer = new RotationTimer(model);
        // Stays null until SetSettings is called, so SavePlaylist and TryLoadPlaylist check it
        // before use.
        _settings = null;
    }

    #region Actions

    public void Tick()
    {
        // Runs the timer's tick handler at once, without waiting for the interval, passing a null
        // sender and null arguments.
        _timer.OnTick(null, null);
    }

    public void SavePlaylist(string path)
    {
        PlaylistStore store = new PlaylistStore();
        store.SavePlaylist(path, _model.GetImages(), true);
        if (_settings != null)
        {
            // Uses the same setting key that TryLoadPlaylist writes after a successful load.
            _settings.WriteSetting(StringTable.Lookup(1048527993), path);
        }

        if (_view != null)
        {
            _view.SetPlaylistName(Path.GetFileNameWithoutExtension(path));
        }
    }

    public bool TryLoadPlaylist(string path)
    {
        PlaylistStore store = new PlaylistStore();
        List<WallpaperItem> items = store.LoadPlaylist(path);
        // A playlist with no items leaves the model, settings and view untouched and returns
        // false.
        if (items.Count > 0)
        {

            // The whole list becomes the model's images, then ReplaceImages gets only the first
            // item, and observers hear of the wallpaper change before the model change.
            _model.SetImages(items);
            List<WallpaperItem> first = new List<WallpaperItem>();
            first.Add(items[0]);
            _model.ReplaceImages(first);
            _model.NotifyObservers(PlaylistOption.Wallpaper);
            _model.NotifyObservers(PlaylistOption.Model);

            if (_settings != null)
            {
                _settings.WriteSetting(StringTable.Lookup(1048527993), path);
            }

            if (_view != null)
            {
                _view.SetPlaylistName(Path.GetFileNameWithoutExtension(path));
            }

            // Resuming needs both the view and the settings, and only happens when the view asks
            // for it.
            if (_view != null && _settings != null && _view.ShouldResume())
            {
                // This is the path stored by the last ApplyWallpaper call, under the same key.
                string lastPath = _settings.ReadSetting(StringTable.Lookup(1048527953));
                WallpaperItem next = null;
                // Picks the item after the stored path, falling back to the first one. For A, B,
                // C: stored B gives C; stored C is last, so the loop stops and A is kept; a path
                // not in the list also leaves A.
                for (int index = 0; index < items.Count; index++)
                {
                    WallpaperItem item = items[index];
                    if (index == 0)
                    {
                        next = item;
                    }

                    if (item.GetPath().Equals(lastPath))
                    {
                        if (items.Count <= index + 1)
                            break;

                        next = items[index + 1];
                        break;
                    }
                }

                if (next != null)
                {
                    ApplyWallpaper(next);
                }
            }
            return true;
        }

        return false;
    }

    public void SetInterval(int value, IntervalUnit unit)
    {
        // The value counts units of the given kind, for example 5 with minutes.
        _timer.Start(value, unit);
    }

    public void StopTimer()
    {
        _timer.Stop();
    }

    #endregion

    #region Button Listeners

    public void BrowseImages(object sender, System.EventArgs e)
    {
        // Several files can be chosen; cancelling leaves the model unchanged.
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Multiselect = true;
        dialog.Filter = StringTable.Lookup(1048527946);

        DialogResult result = dialog.ShowDialog();

        if (result == DialogResult.OK)
        {
            List<WallpaperItem> selected = new List<WallpaperItem>();
            for (int index = 0; index < dialog.FileNames.Length; index++)
            {
                // Each item is named by its file name without extension and keeps the full path.
                WallpaperItem item = new WallpaperItem(Path.GetFileNameWithoutExtension(dialog.FileNames[index]), dialog.FileNames[index]);
                selected.Add(item);
            }

            if (_model != null)
            {
                _model.ImportImages(selected);
            }
        }
    }

    public void AddImages(List<WallpaperItem> items)
    {
        _model.AddImages(items);
    }

    public void RemoveImages(List<WallpaperItem> items)
    {
        _model.RemoveImages(items);
    }

    public void SkipImages(List<WallpaperItem> items)
    {
        _model.SkipImages(items);
    }

    public void ReplaceImages(List<WallpaperItem> items)
    {
        _model.ReplaceImages(items);
    }

    public void ApplyWallpaper(WallpaperItem item)
    {
        if (item == null)
            return;

        // Uses the model's current placement and background colour, then stores the path so a
        // later playlist load can resume after it.
        _setter.Apply(item.GetPath(), _model.GetPlacement(), _model.GetBackgroundColor());
        _settings.WriteSetting(StringTable.Lookup(1048527953), item.GetPath());
    }

    public void SetWallpaperStyle(WallpaperStyle style)
    {
        _model.SetStyle(style);
    }

    #endregion

    private WallpaperState _model;
    private WallpaperSetter _setter;
    private RotationTimer _timer;
    private Settings2 _settings;
    private MainForm _view;

    #region Viewer Listeners

    public void SetSettings(Settings2 settings)
    {
        _settings = settings;
    }

    public void SetWallpaperView(MainForm view)
    {
        _view = view;
    }

    #endregion
}
