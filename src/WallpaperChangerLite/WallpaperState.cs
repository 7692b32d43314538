using System.Collections.Generic;
using Drawing = System.Drawing;

namespace WallpaperChangerLite {
  /// <summary>
  /// Holds the image lists, the loaded images at each size, the placement choice and the background
  /// colour that the timer and window read from.
  /// </summary>
  public sealed class WallpaperState
  {
    public WallpaperState()
    {
      selection = new List<WallpaperItem>();   // for wallpaper file paths to be loaded on next timer tick
      playlist = new List<WallpaperItem>();
      image = null;           // wallpaper image @ full size and color
      resizedImage = null;    // resized wallpaper image
      smallImage = null;
      observer = null;
      desktopBackgroundColor = Drawing.Color.Silver;
      desktopWallpaperPlacement = WallpaperStyle.Center;
    }
    private List<WallpaperItem> selection;
    private List<WallpaperItem> playlist;
    private Drawing.Image image;
    private Drawing.Image resizedImage;
    private Drawing.Image smallImage;
    private IModelObserver observer;
    private WallpaperStyle desktopWallpaperPlacement;
    private Drawing.Color desktopBackgroundColor;

    /// <summary>
    /// Size of the small preview image, in pixels.
    /// </summary>
    private static Drawing.Size smallSize = new Drawing.Size(157, 121);

    /// <summary>
    /// Size of the resized preview image, in pixels.
    /// </summary>
    private static Drawing.Size resizedSize = new Drawing.Size(320, 240);

    // the playlist, which the window lists and a save writes
    public List<WallpaperItem> GetImages()
    {
      return playlist;
    }

    public void SetImages(List<WallpaperItem> items)
    {
      playlist = new List<WallpaperItem>(items);
    }

    // adds the browsed files that the playlist does not hold yet
    public void ImportImages(List<WallpaperItem> items)
    {
      AddMissing(playlist, items);
      NotifyObservers(PlaylistOption.Model);
    }

    // the selection, which the timer walks
    public List<WallpaperItem> AllSelectedImages()
    {
      return selection;
    }

    public void ReplaceImages(List<WallpaperItem> items)
    {
      selection = new List<WallpaperItem>(items);
      SelectionChanged();
    }

    public void AddImages(List<WallpaperItem> items)
    {
      AddMissing(selection, items);
      SelectionChanged();
    }

    // skipped images leave the selection and stay in the playlist
    public void SkipImages(List<WallpaperItem> items)
    {
      selection.RemoveAll(items.Contains);
      SelectionChanged();
    }

    public void RemoveImages(List<WallpaperItem> items)
    {
      playlist.RemoveAll(items.Contains);
      SkipImages(items);
    }

    // the first selected image at each size, or null when nothing is selected
    public Drawing.Image GetImage()
    {
      return image;
    }

    public Drawing.Image GetResizedImage()
    {
      return resizedImage;
    }

    public Drawing.Image GetSmallImage()
    {
      return smallImage;
    }

    public WallpaperStyle GetPlacement()
    {
      return desktopWallpaperPlacement;
    }

    public void SetStyle(WallpaperStyle style)
    {
      desktopWallpaperPlacement = style;
    }

    public Drawing.Color GetBackgroundColor()
    {
      return desktopBackgroundColor;
    }

    public void SetBackgroundColor(Drawing.Color color)
    {
      desktopBackgroundColor = color;
    }

    public void SetObserver(IModelObserver observer)
    {
      this.observer = observer;
    }

    public void NotifyObservers(PlaylistOption option)
    {
      if (observer != null)
      {
        observer.ModelStateChanged(this, option);
      }
    }

    private static void AddMissing(List<WallpaperItem> to, List<WallpaperItem> items)
    {
      foreach (WallpaperItem item in items)
      {
        if (!to.Contains(item))
        {
          to.Add(item);
        }
      }
    }

    // loads the first selected image at each size and tells the observer; the old images are
    // disposed once the observer has the new ones
    private void SelectionChanged()
    {
      Drawing.Image[] old = { image, resizedImage, smallImage };
      image = resizedImage = smallImage = null;
      if (selection.Count > 0)
      {
        string path = selection[0].GetPath();
        image = ImageHelper.CreateFittedImage(path, new ImageInfo(path).GetImageSize());
        resizedImage = ImageHelper.CreateFittedImage(path, resizedSize);
        smallImage = ImageHelper.CreateThumbnail(path, smallSize);
      }
      NotifyObservers(PlaylistOption.Wallpaper);
      NotifyObservers(PlaylistOption.Model);
      foreach (Drawing.Image each in old)
      {
        if (each != null)
        {
          each.Dispose();
        }
      }
    }
  }
}
