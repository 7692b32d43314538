using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Loads options from XML.
/// </summary>
public sealed class Settings2
{
	#region Data Members

	/// <summary>
	/// XML document.
	/// </summary>
	private XmlDocument option_data = null;
	/// <summary>
	/// Root of XML file.
	/// </summary>
	private XmlElement option_root = null;

	/// <summary>
	/// Path to settings file.
	/// </summary>
	private string settings_path = string.Empty;

	#region Custom "Editable" Values

	/// <summary>
	/// Border color around image.
	/// </summary>
	private Color border_color = Color.Silver;
	/// <summary>
	/// Image placement cue.
	/// </summary>
	private WallpaperStyle image_cue = WallpaperStyle.Center;
	/// <summary>
	/// Whether to write wallpapers to disk on a change.
	/// </summary>
	private bool write_wallpapers = false;
	/// <summary>
	/// Whether to log changed desktop to disk on a change.
	/// </summary>
	private bool log_desktop = false;
	/// <summary>
	/// Interval to change.
	/// </summary>
	private int interval = 5;
	/// <summary>
	/// Unit of interval to change.
	/// </summary>
	private IntervalUnit interval_unit = IntervalUnit.minutes;
	#endregion

	#endregion

	/// <summary>
	/// Default constructor.
	/// </summary>
	public Settings2()
	{
		// These match the field initialisers; Load keeps any default whose setting is missing or
		// does not parse.
		border_color = Color.Silver;
		image_cue = WallpaperStyle.Center;
		log_desktop = false;
		write_wallpapers = false;
		interval = 5;
		interval_unit = IntervalUnit.minutes;
	}

	#region Accessors & Mutators

	/// <summary>
	/// Gets the interval to change.
	/// </summary>
	/// <returns>The interval to change</returns>
	public int GetInterval()
	{
		return interval;
	}

	/// <summary>
	/// Gets the unit of the interval to change.
	/// </summary>
	/// <returns>The unit of the interval to change</returns>
	public IntervalUnit GetIntervalUnit()
	{
		return interval_unit;
	}

	/// <summary>
	/// Gets whether to log changed desktop to disk on a change.
	/// </summary>
	/// <returns>Whether to log the desktop</returns>
	public bool GetLogDesktop()
	{
		return log_desktop;
	}

	/// <summary>
	/// Gets whether to write each wallpaper to disk on a change.
	/// </summary>
	/// <returns>Whether to write each wallpaper to disk</returns>
	public bool GetWriteWallpapers()
	{
		return write_wallpapers;
	}

	/// <summary>
	/// Gets the border color to apply to the wallpaper.
	/// </summary>
	/// <returns>The border color to apply to the wallpaper</returns>
	public Color GetBackColor()
	{
		return border_color;
	}

	/// <summary>
	/// Gets the image placement cue.
	/// </summary>
	/// <returns>The image placement cue</returns>
	public WallpaperStyle GetWallpaperStyle()
	{
		return image_cue;
	}

	/// <summary>
	/// Gets the value for the specified option.
	/// </summary>
	/// <param name="option_name">option to lookup</param>
	/// <returns>value of that option, or an empty string</returns>
	public string ReadSetting(string option_name)
	{
		#region Exit Early

		// Before a successful Load there is no root, so every setting reads as an empty string.
		if (option_root == null)
		{
			return string.Empty;
		}

		#endregion

		// try to get specified value from XML	
		XmlNodeList nodes = option_root.GetElementsByTagName(option_name);

		#region Read Value

		// Only the first element with this tag anywhere under the root is consulted, and tag names
		// match case-sensitively.
		if (nodes.Count > 0)
		{
			XmlNode node = nodes[0];
			XmlAttributeCollection attrs = node.Attributes;

			// since we have one node, get the attributes
			for (int i = 0; i < attrs.Count; i++)
			{
				// there should only be one value attribute, so find it and return it
				if (attrs[i].Name.Equals(StringTable.Lookup(1048528726)))
				{
					return attrs[i].Value;
				}
			}
		}
		#endregion

		return string.Empty;
	}

	/// <summary>
	/// Sets the value for the specified option and saves the settings file.
	/// </summary>
	/// <param name="option_name">option to change</param>
	/// <param name="option_value">new value of that option</param>
	public void WriteSetting(string option_name, string option_value)
	{
		#region Exit Early

		// Writes are dropped before Load, and also when the element or its value attribute is
		// absent; no new element is created.
		if (option_root == null)
		{
			return;
		}

		#endregion

		// try to get specified value from XML	
		XmlNodeList nodes = option_root.GetElementsByTagName(option_name);

		if (nodes.Count > 0)
		{
			XmlNode node = nodes[0];
			XmlAttributeCollection attrs = node.Attributes;

			for (int i = 0; i < attrs.Count; i++)
			{
				// there should only be one value attribute, so find it and set it
				if (attrs[i].Name.Equals(StringTable.Lookup(1048528726)))
				{
					attrs[i].Value = option_value;
					// Every successful write saves the whole document at once, to the full path
					// fixed during Load, so a later change of working directory does not move the
					// file.
					option_data.Save(settings_path);
					return;
				}
			}
		}
	}

	#endregion

	/// <summary>
	/// Reads the settings file by its relative name, so it resolves against the current working
	/// directory. Returns false after showing an error when the file cannot be read or its root is
	/// not the settings element, and Main then exits.
	/// </summary>
	public bool Load()
	{
		option_data = new XmlDocument();
		option_data.XmlResolver = null;

		#region Load Settings File

		bool errors = false;

		try
		{
			// see if we can load the document
			option_data.Load(StringTable.Lookup(1048528730));
		}
		catch (ArgumentException)
		{
			errors = true;
		}
		catch (XmlException)
		{
			errors = true;
		}
		catch (DirectoryNotFoundException)
		{
			errors = true;
		}
		catch (IOException)
		{
			errors = true;
		}
		catch (UnauthorizedAccessException)
		{
			errors = true;
		}
		catch (NotSupportedException)
		{
			errors = true;
		}
		catch (System.Security.SecurityException)
		{
			errors = true;
		}

		#endregion

		#region Load Settings

		if (errors)
		{
			ShowError();

			return false;
		}
		else
		{
			option_root = option_data.DocumentElement;

			string name = option_root.Name;

			bool isSettings = name.Equals(StringTable.Lookup(1048528827));
			if (!isSettings)
			{
				ShowError();

				return false;
			}

			// The path is made absolute only after the root name is accepted.
			settings_path = Path.GetFullPath(StringTable.Lookup(1048528730));

			// load options
			GetBorderOption();
			GetImageCueOption();
			GetSlideshowLogOption();
			GetWriteWallpapersOption();
			GetSlideshowIntervalOption();
			GetSlideshowIntervalUnitOption();
		}

		#endregion

		return true;
	}

	#region Helper Methods

	/// <summary>
	/// Displays an error message.
	/// </summary>
	private void ShowError()
	{
		MessageBox.Show(StringTable.Lookup(1048528791), StringTable.Lookup(1048528970), MessageBoxButtons.OK, MessageBoxIcon.Error);
	}

	#region Option Loading

	private void GetSlideshowIntervalUnitOption()
	{
		string unit = ReadSetting(StringTable.Lookup(1048528957));

		#region Slideshow Interval Unit

		// The text must match the enum name exactly, e.g. "hours"; anything else, including an
		// empty value, keeps the current unit.
		if (unit.Equals(IntervalUnit.seconds.ToString()))
		{
			interval_unit = IntervalUnit.seconds;
		}
		else if (unit.Equals(IntervalUnit.minutes.ToString()))
		{
			interval_unit = IntervalUnit.minutes;
		}
		else if (unit.Equals(IntervalUnit.hours.ToString()))
		{
			interval_unit = IntervalUnit.hours;
		}
		else if (unit.Equals(IntervalUnit.days.ToString()))
		{
			interval_unit = IntervalUnit.days;
		}

		#endregion
	}

	private void GetSlideshowIntervalOption()
	{
		string intervalSetting = ReadSetting(StringTable.Lookup(1048528941));

		try
		{
			// Any Int32 is stored as it is, including zero or a negative number; "abc" or
			// "99999999999" leave the previous value.
			interval = int.Parse(intervalSetting);
		}
		catch (ArgumentNullException)
		{

		}
		catch (FormatException)
		{

		}
		catch (OverflowException)
		{

		}
	}

	private void GetSlideshowLogOption()
	{
		string logSetting = ReadSetting(StringTable.Lookup(1048529891));

		try
		{
			// bool.Parse accepts "True" or "false" in any case; "1" or "yes" throw FormatException
			// and keep the default.
			log_desktop = bool.Parse(logSetting);
		}
		catch (ArgumentNullException)
		{

		}
		catch (FormatException)
		{

		}

	}
	private void GetWriteWallpapersOption()
	{
		string wallSetting = ReadSetting(StringTable.Lookup(1048528902));

		try
		{
			write_wallpapers = bool.Parse(wallSetting);
		}
		catch (ArgumentNullException)
		{

		}
		catch (FormatException)
		{

		}
	}

	private void GetImageCueOption()
	{
		string imageCue = ReadSetting(StringTable.Lookup(1048529247));

		#region Load Image Cue

		// Compared with ==, so case matters: "Stretch" matches, while "stretch" keeps Center.
		if (imageCue == WallpaperStyle.Center.ToString())
		{
			image_cue = WallpaperStyle.Center;
		}
		else if (imageCue == WallpaperStyle.Stretch.ToString())
		{
			image_cue = WallpaperStyle.Stretch;
		}
		else if (imageCue == WallpaperStyle.Tile.ToString())
		{
			image_cue = WallpaperStyle.Tile;
		}
		#endregion
	}

	private bool GetBorderOption()
	{
		string border = ReadSetting(StringTable.Lookup(1048529860));

		try
		{
			// The value is a signed ARGB integer as Color.ToArgb produces, e.g. -4144960 is
			// 0xFFC0C0C0, opaque silver. Load ignores the return value.
			border_color = Color.FromArgb(int.Parse(border));
			return true;
		}
		catch (ArgumentNullException)
		{

		}
		catch (FormatException)
		{

		}
		catch (OverflowException)
		{

		}

		return false;
	}

	#endregion

	#endregion


}
