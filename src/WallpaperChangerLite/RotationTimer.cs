using System;
using System.Collections.Generic;
using System.Timers;

namespace WallpaperChangerLite
{
  /// <summary>
  /// Walks the selected image list in order, applying one image per tick and wrapping back to the
  /// first.
  /// </summary>
  public sealed class RotationTimer
  {
    // constructor
    public RotationTimer(WallpaperState app)
    {
      // for callback to change wallpaper on timer tick
      this.source = app;
      // Holds the interval in seconds once Start has run.
      intervalSeconds = 1;

      // 0 means the beginning of the list
      nextIndex = 0;

      // wallpaper setter
      wallpaper = new WallpaperSetter();
      // A Windows Forms timer ticks on the UI thread, so OnTick may touch the shared state without
      // locking.
      timer = new System.Windows.Forms.Timer();
      timer.Tick += new EventHandler(OnTick);
    }

    // interval in seconds used when the requested amount is not positive
    private static int minimumInterval = 1;

    // Minimum allowed interval in seconds.  Prevents GUI thread starvation at quick changes.
    private static int minimumSecondInterval = 5;

    // longest interval in seconds whose milliseconds the timer can hold, about 24.8 days
    private static int maximumInterval = int.MaxValue / 1000;

    // called to update the timer interval (how often to change the wallpaper)
    // and start the timer
    public void Start(int time, IntervalUnit measure)
    {
      // source is what we use to get the images, it cannot be null
      if (source == null)
      {
        // With no source the timer is never enabled.
        return;
      }

      // start again at the beginning of the list
      nextIndex = 0;

      // calculate number of seconds by mulitplying together
      intervalSeconds = CalculateTimerInterval(time, measure);

      // the timer wants milliseconds
      timer.Interval = intervalSeconds * 1000;

      // enable the timer if it isn't enabled
      if (!timer.Enabled)
      {
        // Calling Start again while running only changes the interval and resets the position.
        timer.Enabled = true;
      }
    }

    // stop the clock to save CPU time
    public void Stop()
    {
      timer.Enabled = false;

      // and set things to go back to where they should be
      nextIndex = 0;
      intervalSeconds = minimumInterval;
    }

    // calculate the time interval
    // and convert it to such that it is a legal interval
    private int CalculateTimerInterval(int amount, IntervalUnit measure)
    {
      long result = minimumInterval;
      // Zero or negative amounts fall back to the one-second minimum, which bypasses the
      // five-second floor for seconds.
      if (amount <= 0)
      {
        return minimumInterval;
      }
      switch (measure)
      {
        // Example: 3 seconds becomes 5; 12 seconds stays 12.
        case IntervalUnit.seconds:
          if (amount < minimumSecondInterval)
          {
            result = minimumSecondInterval;
          }
          else
          {
            result = amount;
          }
          break;
        case IntervalUnit.minutes:
          // Example: 2 minutes gives 120 seconds.
          result = amount * (60L);
          break;
        case IntervalUnit.hours:
          result = amount * (60L * 60);
          break;
        case IntervalUnit.days:
          // One day is 86400 seconds; longer than maximumInterval, about 24.8 days, is cut to it
          // below, as Start's milliseconds must fit an int.
          result = amount * (60L * 60 * 24);
          break;
      }
      return (int)Math.Min(result, maximumInterval);
    }

    // timer tick handler
    public void OnTick(Object source, EventArgs e)
    {
      if (this.source == null)
      {
        nextIndex = 0;
        return;
      }

      List<WallpaperItem> images = this.source.AllSelectedImages();
      if (images == null)
      {
        nextIndex = 0;
        return;
      }
      if (images.Count <= 0)
      {
        nextIndex = 0;
        return;
      }
      // The list may have shrunk since the last tick, so an index past the end goes back to the
      // first image.
      if (images.Count <= nextIndex)
      {
        nextIndex = 0;
      }

      WallpaperItem file = images[nextIndex];
      wallpaper.Apply(file.GetPath(), this.source.GetPlacement(), this.source.GetBackgroundColor());
      // The counter points to the next image to show.
      nextIndex++;
    }

    private WallpaperState source;
    private WallpaperSetter wallpaper;
    private int intervalSeconds;
    private System.Windows.Forms.Timer timer;
    private int nextIndex;
  }
}
