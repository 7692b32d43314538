/*
 * Holds one lookup key, set from Constants.AppName.
 */
namespace WallpaperChangerLite {
  public sealed class ConfigKeys
  {
    public ConfigKeys()
    {
    }

    public static string LookupKey = Constants.AppName;
  }
}
