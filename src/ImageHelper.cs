using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Drawing.Imaging;

/// <summary>
/// Utility class for performing commonly-used functions.
/// </summary>
public sealed class ImageHelper
{
	#region Construction

	/// <summary>
	/// Default constructor.
	/// </summary>
	public ImageHelper()
	{

	}

	#endregion

	#region Update

	#region Image

	/// <summary>
	/// Returns a thumbnail version of the given image.
	/// 
	/// This prevents file locking issues when trying to open the image,
	/// and also makes it lighter in memory.
	/// 
	/// An empty image is returned upon any errors accessing the file specified.
	/// </summary>
	/// <param name="path">Path to the image</param>
	/// <param name="dims">Desired dimensions of the thumbnail</param>
	/// <returns>Thumbnail version of an image</returns>
	public static Image CreateThumbnail(string path, Size dims)
	{
		#region Default Image

		// A 1x1 bitmap is returned on a missing file, bad dimensions or an unreadable image, so
		// callers never get null.
		Bitmap emptyImg = new Bitmap(1, 1);

		#endregion

		#region Exit Early

		// file doesn't exist?
		if (!File.Exists(path) || dims.Width <= 0 || dims.Height <= 0)
		{
			return emptyImg;
		}

		#endregion

		Image actualImage = null;

		try
		{
			actualImage = Image.FromFile(path);
		}
		catch (OutOfMemoryException)
		{
			return emptyImg;
		}
		catch (ArgumentException)
		{
			return emptyImg;
		}

		// The thumbnail is scaled to exactly dims without keeping the aspect ratio; the abort
		// delegate is required by the GDI+ signature.
		Image thumbnail = actualImage.GetThumbnailImage(dims.Width, dims.Height, new Image.GetThumbnailImageAbort(ThumbnailAbort), IntPtr.Zero);

		// Disposing the source releases the lock FromFile holds on the file; the thumbnail is a
		// separate image.
		actualImage.Dispose();

		emptyImg.Dispose();

		return thumbnail;
	}

	[System.Runtime.InteropServices.DllImport("gdi32.dll")]
	private static extern bool DeleteObject(IntPtr hObject);

	/// <summary>
	/// Abort callback for thumbnails.
	/// </summary>
	/// <returns>True, always</returns>
	private static bool ThumbnailAbort()
	{
		return true;
	}


	/// <summary>
	/// Opens the image at the given path specifying the dimensions to draw.
	/// 
	/// Usually, by just drawing the image we will be using much more
	/// memory than we need and it can start to freeze the whole program.
	/// </summary>
	/// <param name="path">Path to the image</param>
	/// <param name="dims">Desired dimensions of the thumbnail</param>
	public static Image CreateFittedImage(string path, Size dims)
	{
		#region Default Image

		Bitmap emptyImg = new Bitmap(1, 1);

		#endregion

		#region Exit Early

		// file doesn't exist?
		if (!File.Exists(path) || dims.Width <= 0 || dims.Height <= 0)
		{
			return emptyImg;
		}

		#endregion

		Image actualImage = null;

		try
		{
			actualImage = Image.FromFile(path);
		}
		catch (OutOfMemoryException)
		{
			return emptyImg;
		}
		catch (ArgumentException)
		{
			return emptyImg;
		}

		// The image is stretched to fill dims, so aspect ratio is lost, e.g. a 1920x1080 image
		// drawn at 200x200 is squashed.
		Bitmap b = new Bitmap(dims.Width, dims.Height);

		// draw the image

		Graphics g = Graphics.FromImage(b);

		// Transparent areas of the image show the Control colour, matching a default form
		// background.
		g.Clear(Color.FromKnownColor(KnownColor.Control));
		g.DrawImage(actualImage, 0, 0, dims.Width, dims.Height);

		g.Save();

		// Copying through an HBITMAP gives an image that no longer refers to b or to the file, so
		// every GDI+ source below can be disposed, and the HBITMAP is deleted once copied.
		IntPtr hbitmap = b.GetHbitmap();
		Image fittedImage = Image.FromHbitmap(hbitmap);
		DeleteObject(hbitmap);

		b.Dispose();

		g.Dispose();

		actualImage.Dispose();

		emptyImg.Dispose();

		return fittedImage;
	}

	#endregion

	#region IO

	/// <summary>
	/// Writes the specified image to the disk in bitmap format.
	/// </summary>
	/// <param name="img">Image to write to disk</param>
	/// <param name="loc">File name to write image to</param>
	public static void SaveAsBmp(string img, string loc)
	{
		// Any of the caught failures leaves no file written and is not reported to the caller.
		try
		{
			using (Image i = Image.FromFile(img))
			{
				// The output sits in the executable's folder with loc appended after a looked-up
				// string, so loc is a bare file name; the format is always BMP whatever extension loc
				// has.
				i.Save(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + StringTable.Lookup(1048528879) + loc, ImageFormat.Bmp);
			}
		}
		catch (ArgumentException)
		{

		}
		catch (FileNotFoundException)
		{

		}
		catch (OutOfMemoryException)
		{

		}
		catch (System.Runtime.InteropServices.ExternalException)
		{

		}
	}

	/// <summary>
	/// Convenience for writing the specified image.
	/// </summary>
	/// <param name="img">Image to write</param>
	/// <param name="loc">Location to write the image</param>
	public static void SaveBitmap(string img, string loc)
	{
		ImageHelper.SaveAsBmp(img, loc);
	}

	#endregion

	#endregion

	#region Static Methods

	/// <summary>
	/// Gets a name for the format of the given image.
	/// </summary>
	/// <param name="img">Image to get the format name of</param>
	/// <returns>Name of the format of the image, or an empty string</returns>
	public static string GetFormatName(Image img)
	{
		// Returns an empty string for null or any format not listed below. MemoryBmp is the raw
		// format of a bitmap built in memory rather than loaded from a file.
		string mime = string.Empty;

		if (img == null)
		{
			return mime;
		}

		ImageFormat format = img.RawFormat;

		if (format.Equals(ImageFormat.Bmp))
		{
			mime = StringTable.Lookup(1048528855);
		}
		else if (format.Equals(ImageFormat.Emf))
		{
			mime = StringTable.Lookup(1048528861);
		}
		else if (format.Equals(ImageFormat.Exif))
		{
			mime = StringTable.Lookup(1048528835);
		}
		else if (format.Equals(ImageFormat.Gif))
		{
			mime = StringTable.Lookup(1048528840);
		}
		else if (format.Equals(ImageFormat.Icon))
		{
			mime = StringTable.Lookup(1048527934);
		}
		else if (format.Equals(ImageFormat.Jpeg))
		{
			mime = StringTable.Lookup(1048527907);
		}
		else if (format.Equals(ImageFormat.MemoryBmp))
		{
			mime = StringTable.Lookup(1048527912);
		}
		else if (format.Equals(ImageFormat.Png))
		{
			mime = StringTable.Lookup(1048527896);
		}
		else if (format.Equals(ImageFormat.Tiff))
		{
			mime = StringTable.Lookup(1048527886);
		}
		else if (format.Equals(ImageFormat.Wmf))
		{
			mime = StringTable.Lookup(1048527987);
		}

		return mime;
	}

	#endregion
}
