/// <summary>
/// Values start at 1, so default(WallpaperStyle) matches none of these.
/// </summary>
public enum WallpaperStyle
{
    Center = 1, //!< Center the wallpaper
    Stretch = 2, //!< Stretch the wallpaper to fit the screen
    Tile = 3,    //!< Tile the wallpaper on the screen
}
