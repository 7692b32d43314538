namespace WallpaperChangerLite
{
  /// <summary>
  /// Fixed names: the window title, the interval box's warning, the bitmap the desktop loads and the
  /// desktop's registry key with its placement values.
  /// </summary>
  public static class Constants
  {
    public const string AppName = "Wallpaper Changer";

    public const string IntegerTooSmall = "The interval must be a whole number.";

    public const string WallpaperFileName = "bypass.bmp";

    // under HKEY_CURRENT_USER
    public const string DeskTopKey = @"Control Panel\Desktop";
    public const string DeskTopKeyWallPaperStyleValueName = "WallpaperStyle";
    public const string DeskTopKeyWallPaperTileValueName = "TileWallpaper";
  }
}
