using System;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace WallpaperChangerLite
{
  /// <summary>
  /// Applies an image as the desktop wallpaper and sets the desktop background colour.
  /// </summary>
  public sealed class WallpaperSetter
  {
    public WallpaperSetter()
    {
    }

    /// <summary>
    /// Win32 SystemParametersInfo action for changing the wallpaper.
    /// </summary>
    private const int SPI_SETDESKWALLPAPER = 20;
    /// <summary>
    /// Writing to the user profile and broadcasting the change makes it persist and reach other
    /// windows.
    /// </summary>
    private const int SPIF_UPDATEINIFILE = 1;
    private const int SPIF_SENDCHANGE = 2;

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    static extern int SystemParametersInfo(int action, int arg, string path, int mode);

    [DllImport("user32.dll")]
    static extern bool SetSysColors(int element, int[] elements, uint[] color);

    public void Apply(string path, WallpaperStyle choice, System.Drawing.Color backgroundColor)
    {
      // does the file exist?
      if (!File.Exists(path))
      {
        return;
      }

      // The image is converted to a bitmap before the system call loads it.
      ImageHelper.SaveBitmap(path, Constants.WallpaperFileName);
      SetSystemColor(backgroundColor.R, backgroundColor.G, backgroundColor.B);
      // set style
      SetStyle(choice);
    }

    // set style of wallpaper (placement and tiling)
    private void SetStyle(WallpaperStyle choice)
    {
      try
      {
        using (RegistryKey deskTopKey = Registry.CurrentUser.OpenSubKey(Constants.DeskTopKey, true))
        {
          // Style and tile registry values only take effect when the wallpaper is set again below.
          deskTopKey.SetValue(Constants.DeskTopKeyWallPaperStyleValueName, ((int)choice).ToString());
          // Tile is the only choice that writes 1 to the tile value.
          if (choice == WallpaperStyle.Tile)
          {
            deskTopKey.SetValue(Constants.DeskTopKeyWallPaperTileValueName, "1");
          }
          else
          {
            deskTopKey.SetValue(Constants.DeskTopKeyWallPaperTileValueName, "0");
          }
        }
      }
      catch (Exception e)
      {
      }

      // and when we change the registry, we have to set
      // the wallpaper again so that the new style takes effect
      SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + Constants.WallpaperFileName, SPIF_UPDATEINIFILE | SPIF_SENDCHANGE);
    }

    // for converting 3 bytes to one number
    private uint To32Bit(byte red, byte green, byte blue)
    {
      // COLORREF layout is 0x00BBGGRR: for red 255, green 128, blue 0 the result is 0x000080FF.
      uint ret;
      ret = blue;
      ret <<= 8;
      ret += green;
      ret <<= 8;
      ret += red;
      return ret;
    }

    // convert the three color bytes to one number for the Windows API
    // and then use the set system colors API for the desktop color
    public void SetSystemColor(Byte red, Byte green, Byte blue)
    {
      // Element 1 is COLOR_DESKTOP, the colour shown around or behind the wallpaper.
      SetSysColors(1, new int[] { 1 }, new uint[] { To32Bit(red, green, blue) });
    }
  }
}
