using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WallpaperChangerLite;

static class Program
{
	/// <summary>
	/// The main entry point for the application.
	/// </summary>
	[STAThread]
	static void Main()
	{
		// global mutex to enforce only one instance of the application
		bool createdNew = true;

		// The first copy owns the named mutex until this using block ends, after Application.Run
		// returns; a later copy gets createdNew false and exits without opening a window.
		using (Mutex m = new Mutex(true, StringTable.Lookup(1048527124), out createdNew))
		{
			// check if we were able to create the mutex, or if it already exists
			if (createdNew)
			{
				// These two calls must come before any form is created, and the second one throws
				// if a window already exists.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				/* now that we're initializing the app, we must load the wallpaper
				   changer settings from the settings file before continuing
				*/

				#region Load Program Settings

				Settings2 settings = new Settings2();

				// don't continue if we had an error loading the settings file
				if (!settings.Load())
					return;

				#endregion

				#region Load UI

				// get values from settings file to construct main app window
				Color border = settings.GetBackColor();
				// Load has succeeded by this point, so border and cue hold either the file's
				// values or the Settings2 defaults.
				WallpaperStyle cue = settings.GetWallpaperStyle();

				// construct the UI-controlling facade
				WallpaperState app_helper = new WallpaperState();
				// set the colors of the UI in the app
				app_helper.SetBackgroundColor(border);
				// set the image placement cue of the UI in the app
				app_helper.SetStyle(cue);

				// construct the wallpaper manager
				WallpaperManager manager = new WallpaperManager(app_helper);

				// main wallpaper changer form
				MainForm main_form = new MainForm(manager, app_helper, settings);

				// register the main window with the application state
				app_helper.SetObserver(main_form);

				// restore the program state
				manager.SetSettings(settings);

				// load the playlist named in the settings
				manager.TryLoadPlaylist(settings.ReadSetting(StringTable.Lookup(1048527993)));

				#endregion



				// run the program
				Application.Run(main_form);
			}
		}
	}
}
