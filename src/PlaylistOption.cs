/// <summary>
/// Which part of the model changed: the selected wallpaper's images, or the image lists.
/// </summary>
public enum PlaylistOption
{
    Wallpaper,
    Model,
}
