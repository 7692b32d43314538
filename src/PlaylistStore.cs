using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using WallpaperChangerLite;

/// <summary>
/// Reads in playlist data, or writes playlist data to disk.
/// </summary>
public sealed class PlaylistStore
{
	/// <summary>
	/// Default constructor.
	/// </summary>
	public PlaylistStore()
	{

	}

	#region Write Playlist

	/// <summary>
	/// Writes the specified playlist to disk.
	/// </summary>
	/// <param name="path">Path to playlist data file.</param>
	/// <param name="list">Playlist to write to disk.</param>
	/// <param name="overwrite">Whether an existing file may be replaced.</param>
	public void SavePlaylist(string path, List<WallpaperItem> list, bool overwrite)
	{
		// An existing file is left untouched unless overwrite is set, and an empty list returns
		// before any file is created; neither case is reported to the caller.
		if (File.Exists(path) && !overwrite)
		{
			return;
		}
		// don't write an empty playlist
		if (list.Count <= 0)
			return;

		// The file name becomes the playlist name attribute, e.g. "C:\lists\Beach.xml" gives
		// "Beach"; LoadPlaylist rejects a file whose name attribute is empty.
		string name = Path.GetFileNameWithoutExtension(path);

		#region Create Empty Playlist Document

		XmlDocument playlist = new XmlDocument();
		// The skeleton is written and then loaded back so the document carries the processing
		// instruction; Close ends the open root element and flushes it before Load reads the file.
		XmlTextWriter writer = new XmlTextWriter(path, System.Text.Encoding.UTF8);

		writer.Formatting = Formatting.Indented;
		writer.WriteProcessingInstruction(StringTable.Lookup(1048528626), StringTable.Lookup(1048528632));
		writer.WriteStartElement(StringTable.Lookup(1048528579));
		writer.Close();

		playlist.Load(path);

		#endregion

		#region Write Image Paths

		XmlElement root = playlist.DocumentElement;
		root.SetAttribute(StringTable.Lookup(1048528702), name);

		// save all wallpaper file names
		for (int i = 0; i < list.Count; i++)
		{
			WallpaperItem wall = list[i];

			XmlElement img = playlist.CreateElement(StringTable.Lookup(1048528675));
			// Each item becomes one element holding its path in a single attribute, in list order,
			// which is the order LoadPlaylist reads them back.
			img.SetAttribute(StringTable.Lookup(1048528659), wall.GetPath());

			root.AppendChild(img);
		}

		// Save rewrites the whole file, replacing the skeleton written above.
		playlist.Save(path);

		#endregion
	}

	#endregion

	#region Read Playlist

	/// <summary>
	/// Reads the playlist from disk.
	/// </summary>
	/// <param name="path">Path to playlist file.</param>
	/// <returns>The playlist.</returns>
	public List<WallpaperItem> LoadPlaylist(string path)
	{
		#region Exit Early If Possible

		List<WallpaperItem> list = new List<WallpaperItem>();

		bool exists = File.Exists(path);
		if (!exists)
		{
			// nothing to read
			return list;
		}

		#endregion

		XmlDocument info = new XmlDocument();
		// With no resolver, loading does not fetch external resources such as DTDs.
		info.XmlResolver = null;

		bool failed = false;

		try
		{
			// see if we can load the document
			info.Load(path);
		}
		catch (ArgumentException)
		{
			failed = true;
		}
		catch (XmlException)
		{
			failed = true;
		}
		catch (DirectoryNotFoundException)
		{
			failed = true;
		}
		catch (IOException)
		{
			failed = true;
		}
		catch (UnauthorizedAccessException)
		{
			failed = true;
		}
		catch (NotSupportedException)
		{
			failed = true;
		}
		catch (System.Security.SecurityException)
		{
			failed = true;
		}

		// Every failure here shows a warning and returns an empty list, like a missing file but
		// with a message.
		if (failed)
		{
			// we couldn't load the playlist file
			ShowError();
			return list;
		}

		#region Exit Early If Possible

		XmlElement root = info.DocumentElement;
		string name = root.Name;
		bool isPlaylist = name.Equals(StringTable.Lookup(1048528579));
		if (!isPlaylist)
		{
			// not a playlist document
			ShowError();
			return list;
		}

		string id = root.GetAttribute(StringTable.Lookup(1048528702));
		if (id.Length == 0)
		{
			// invalid playlist document
			ShowError();
			return list;
		}

		#endregion

		#region Read Wallpaper File Paths

		XmlNodeList nodes = root.ChildNodes;

		// Only the first matching attribute of each element is used; the break below stops there
		// even when its path is empty.
		for (int j = 0; j < nodes.Count; j++)
		{
			// loop through all found child attributes
			XmlNode node = nodes[j];

			// make sure we have the right node
			if (node.Name.Equals(StringTable.Lookup(1048528675)))
			{
				XmlAttributeCollection attrs = node.Attributes;

				// for all attributes in the current node
				for (int i = 0; i < attrs.Count; i++)
				{
					// make sure we have the right attribute
					if (attrs[i].Name.Equals(StringTable.Lookup(1048528659)))
					{
						// get the path to the attrubute
						string img = attrs[i].Value;

						// make sure the path is valid
						if (img.Length > 0)
						{
							try
							{
								// Relative paths resolve against the current working directory;
								// invalid path characters throw ArgumentException, which skips
								// only this entry.
								string full = Path.GetFullPath(img);

								// The item name is the bare file name, e.g. "C:\pics\sunset.jpg"
								// gives "sunset".
								string pname = Path.GetFileNameWithoutExtension(img);

								// create an image using the path
								WallpaperItem wall = new WallpaperItem(pname, full);

								// add the image to the playlist
								list.Add(wall);
							}
							catch (ArgumentException)
							{

							}
						}

						break;
					}
				}
			}
		}

		#endregion

		return list;
	}

	#endregion

	#region Helper Methods

	/// <summary>
	/// Displays an error message.
	/// </summary>
	private void ShowError()
	{
		MessageBox.Show(StringTable.Lookup(1048528664), StringTable.Lookup(1048527355), MessageBoxButtons.OK, MessageBoxIcon.Warning);
	}

	#endregion
}
