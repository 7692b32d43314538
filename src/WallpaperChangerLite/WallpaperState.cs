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
      list = new List<WallpaperItem>();   // for wallpaper file paths to be loaded on next timer tick
      oldList = new List<WallpaperItem>();
      image = null;           // wallpaper image @ full size and color
      resizedImage = null;    // resized wallpaper image
      smallImage = null;
      parent = null;
      desktopBackgroundColor = Drawing.Color.Silver;
      desktopWallpaperPlacement = c.Center;
    }
    private List<WallpaperItem> list;
    private List<WallpaperItem> oldList;
    private Drawing.Image image;
    private Drawing.Image resizedImage;
    private q smallImage;
    private e parent;
    private c desktopWallpaperPlacement;
    private Drawing.Color desktopBackgroundColor;

    /// <summary>
    /// Size of the small preview image, in pixels.
    /// </summary>
    private static Drawing.Size smallSize = new Drawing.Size(157, 121);
  }
}
