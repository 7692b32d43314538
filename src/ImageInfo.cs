using System;
using System.Drawing;
using System.IO;

/// <summary>
/// Details about a given wallpaper.
/// </summary>
public sealed class ImageInfo
{
	#region Data Members

	/// <summary>
	/// Path to the wallpaper.
	/// </summary>
	private string file_path = string.Empty;
	/// <summary>
	/// Dimensions of the wallpaper.
	/// </summary>
	private Size image_size = new Size();
	/// <summary>
	/// Format name of the wallpaper.
	/// </summary>
	private string image_format = string.Empty;

	#endregion

	/// <summary>
	/// Constructs an object with data about the given wallpaper.
	/// </summary>
	/// <param name="path">Path to the image</param>
	public ImageInfo(string path)
	{
		file_path = path;

		GatherValues();
	}

	#region Helper Methods

	/// <summary>
	/// Loads the specified values about the wallpaper.
	/// </summary>
	private void GatherValues()
	{
		#region Exit Early

		// A missing file leaves the size empty and the format an empty string, the same result as
		// a file that cannot be read.
		bool exists = File.Exists(file_path);

		if (!exists)
			// file doesn't exist, return immediately
			return;

		#endregion

		#region Load Values

		// GDI+ reports a file it cannot decode as OutOfMemoryException, so that case also leaves
		// the defaults in place.
		try
		{
			Image i = Image.FromFile(file_path);

			image_size = i.Size;

			image_format = ImageHelper.GetFormatName(i);

			// Image.FromFile keeps the file locked until the image is disposed, so the size and
			// format are copied out before this.
			i.Dispose();
		}
		catch (ArgumentException)
		{
			return;
		}
		catch (OutOfMemoryException)
		{
			return;
		}
		catch (FileNotFoundException)
		{
			return;
		}

		#endregion
	}

	#endregion

	#region Accessors

	/// <summary>
	/// Gets the path to the wallpaper.
	/// </summary>
	/// <returns>The path to the wallpaper</returns>
	public string GetFilePath()
	{
		return file_path;
	}

	/// <summary>
	/// Gets the dimensions of the wallpaper.
	/// </summary>
	/// <returns>The dimensions of the wallpaper</returns>
	public Size GetImageSize()
	{
		return image_size;
	}

	/// <summary>
	/// Gets the format name of the wallpaper.
	/// </summary>
	/// <returns>The format name of the wallpaper</returns>
	public string GetImageFormat()
	{
		return image_format;
	}

	#endregion
}
