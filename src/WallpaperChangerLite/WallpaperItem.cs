/*
 * Pairs a shown text with a file path; ToString gives the text, so a list box shows it.
 */
using System;

namespace WallpaperChangerLite
{
  public sealed class WallpaperItem
  {
    public WallpaperItem(string text, string path)
    {
      this.Text = text;
      this.Path = path;
    }

    public override int GetHashCode()
    {
      return Path.GetHashCode();
    }

    public override string ToString()
    {
      return Text;
    }

    public string GetPath()
    {
      return Path;
    }

    /// <summary>
    /// Only the path counts, compared case by case, so two items whose paths match but whose texts
    /// differ are equal.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj is WallpaperItem)
      {
        WallpaperItem other = (WallpaperItem)obj;
        if (other.Path.Equals(this.Path))
        {
          return true;
        }
      }
      return false;
    }

    private string Text;
    private string Path;
  }
}
