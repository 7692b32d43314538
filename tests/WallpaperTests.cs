/*
 * Tests the wallpaper model and the manager that drives it. Each test gets its own temporary
 * directory, and the USER32_STUB_STATE variable points at a log file inside it. That log is filled
 * by the desktop calls, and the tests count its lines to check them. Every test builds its images
 * as small PNG files in that directory. Dispose stops the manager's timer and then deletes the
 * directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using WallpaperChangerLite;
using Xunit;

// The model and the manager on it, joined as Program joins them; the desktop is the stand-in in
// stubs/user32.c, which appends its state to the file that USER32_STUB_STATE names.
public class WallpaperTests : IDisposable
{
    /// <summary>
    /// A random name under the temp path, so no two test instances share files; Dispose removes it
    /// with everything in it.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly string desktopLog;
    private readonly WallpaperState state = new WallpaperState();
    private readonly WallpaperManager manager;

    public WallpaperTests()
    {
        Directory.CreateDirectory(dir);
        desktopLog = Path.Combine(dir, "desktop.log");
        // Set before the manager is built, so every desktop call this test causes is appended to
        // its own log.
        Environment.SetEnvironmentVariable("USER32_STUB_STATE", desktopLog);
        manager = new WallpaperManager(state);
        manager.SetSettings(new Settings2());
    }

    public void Dispose()
    {
        // The timer is stopped before the directory goes, so rotation has ended before its image
        // files are deleted.
        manager.StopTimer();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// A 40 by 30 PNG with one red pixel; the selection test later checks that GetImage returns it
    /// at this size.
    /// </summary>
    internal static WallpaperItem MakeImage(string dir, string name)
    {
        string path = Path.Combine(dir, name + ".png");
        using (Bitmap image = new Bitmap(40, 30))
        {
            image.SetPixel(0, 0, Color.Red);
            image.Save(path, ImageFormat.Png);
        }
        return new WallpaperItem(name, path);
    }

    private string[] DesktopCalls(string call)
    {
        // Keeps the log lines that begin with the call's name; a log that does not exist yet means
        // no call so far and gives an empty array.
        return File.Exists(desktopLog) ? File.ReadAllLines(desktopLog).Where(l => l.StartsWith(call)).ToArray() : new string[0];
    }

    [Fact]
    public void TicksApplyEachSelectedImageInTurnWithTheModelsColourAndWrap()
    {
        state.SetBackgroundColor(Color.FromArgb(255, 128, 0));
        // the middle image has no file, so its turn applies nothing
        WallpaperItem missing = new WallpaperItem("gone", Path.Combine(dir, "gone.png"));
        manager.ReplaceImages(new List<WallpaperItem> { MakeImage(dir, "a"), missing, MakeImage(dir, "c") });
        manager.SetInterval(10, IntervalUnit.seconds);

        // Traced over images a, gone and c: tick 1 applies a (1), tick 2 reaches gone and applies
        // nothing (1), tick 3 applies c (2), tick 4 wraps to a (3). That gives three SetSysColors
        // calls, one per applied image, and the colour 255,128,0 is logged as 0080FF, in blue,
        // green, red order.
        int[] applied = new int[4];
        for (int tick = 0; tick < 4; tick++)
        {
            manager.Tick();
            applied[tick] = DesktopCalls("SystemParametersInfo").Length;
        }

        Assert.Equal(new[] { 1, 1, 2, 3 }, applied);
        Assert.EndsWith("bypass.bmp color=0080FF", DesktopCalls("SystemParametersInfo").Last());
        Assert.Equal(3, DesktopCalls("SetSysColors").Length);
    }

    [Fact]
    public void ApplyWritesThePlacementToTheDesktopKey()
    {
        // Read through a fresh key each time: in mono's registry a handle goes stale once another
        // handle to the same key is closed.
        Func<string, object> desktop = name => Registry.GetValue(@"HKEY_CURRENT_USER\" + Constants.DeskTopKey, name, null);
        // Makes sure the desktop key exists before the manager writes its placement values.
        using (Registry.CurrentUser.CreateSubKey(Constants.DeskTopKey))
        {
            WallpaperItem image = MakeImage(dir, "a");
            manager.ReplaceImages(new List<WallpaperItem> { image });

            manager.SetWallpaperStyle(WallpaperStyle.Tile);
            manager.Tick();
            // Tile is written as style "3" with tile "1"; Stretch below is written as "2" with
            // "0".
            Assert.Equal("3", desktop("WallpaperStyle"));
            Assert.Equal("1", desktop("TileWallpaper"));

            // Setting it now applies, then stops at the hidden name of the setting it records.
            manager.SetWallpaperStyle(WallpaperStyle.Stretch);
            Assert.Throws<ArgumentNullException>(() => manager.ApplyWallpaper(image));
            Assert.Equal("2", desktop("WallpaperStyle"));
            Assert.Equal("0", desktop("TileWallpaper"));
            // Two calls: one from the tick, and one from the apply that later threw, so the
            // desktop was reached before the failure.
            Assert.Equal(2, DesktopCalls("SystemParametersInfo").Length);
        }
    }

    [Fact]
    public void ListEditsKeepThePlaylistAndTheSelectionApart()
    {
        WallpaperItem a = MakeImage(dir, "a"), b = MakeImage(dir, "b"), c = MakeImage(dir, "c");
        state.ImportImages(new List<WallpaperItem> { a, b, c });
        // Ignored because it has the same path as a, even though its name differs.
        state.ImportImages(new List<WallpaperItem> { new WallpaperItem("again", a.GetPath()) });
        Assert.Equal(new[] { a, b, c }, state.GetImages());
        Assert.Empty(state.AllSelectedImages());

        // The repeated a is added only once.
        manager.AddImages(new List<WallpaperItem> { a, b, a });
        Assert.Equal(new[] { a, b }, state.AllSelectedImages());
        // The small image is 157 by 121 whatever the source size, here 40 by 30.
        Assert.Equal(new Size(157, 121), state.GetSmallImage().Size);

        // Skipping drops an image from the selection only; removing it, below, also drops it from
        // the image list.
        manager.SkipImages(new List<WallpaperItem> { a });
        Assert.Equal(new[] { b }, state.AllSelectedImages());
        Assert.Equal(new[] { a, b, c }, state.GetImages());

        manager.RemoveImages(new List<WallpaperItem> { b });
        Assert.Empty(state.AllSelectedImages());
        // With nothing selected there is no current image.
        Assert.Null(state.GetImage());
        Assert.Equal(new[] { a, c }, state.GetImages());

        manager.ReplaceImages(new List<WallpaperItem> { c });
        Assert.Equal(new[] { c }, state.AllSelectedImages());
        // Replacing makes c the only selection, and GetImage gives it at its full size.
        Assert.Equal(new Size(40, 30), state.GetImage().Size);
    }

    // the process's memory once the collector has freed what it can (the details' image is left to
    // it here, when the image's hidden format name throws)
    private static long MemoryInUse()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        return System.Diagnostics.Process.GetCurrentProcess().WorkingSet64;
    }

    [Fact]
    public void ChangingTheSelectionFreesTheImagesItLoaded()
    {
        string path = Path.Combine(dir, "big.png");
        using (Bitmap image = new Bitmap(2000, 1500))
        {
            image.Save(path, ImageFormat.Png);
        }
        List<WallpaperItem> big = new List<WallpaperItem> { new WallpaperItem("big", path) };

        // Each selection loads the 12 MB image at full size. The first ten settle the allocator;
        // after them, none of it may stay behind.
        long before = 0;
        // Selections 0 to 9 warm up, memory is measured at 10, and ten more follow. Each load is
        // 2000 by 1500 by 4 bytes, 12,000,000 bytes, so keeping them would pass the 50 MiB (50L <<
        // 20) limit.
        for (int selection = 0; selection < 20; selection++)
        {
            if (selection == 10)
            {
                before = MemoryInUse();
            }
            manager.ReplaceImages(big);
        }
        Assert.InRange(MemoryInUse() - before, long.MinValue, 50L << 20);
    }

    [Fact]
    public void TimerIntervalHasAFiveSecondFloorConvertsUnitsFallsBackToOneSecondAndIsCapped()
    {
        // The private timer field is read by reflection so its Interval in milliseconds can be
        // checked.
        RotationTimer rotation = new RotationTimer(state);
        System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)typeof(RotationTimer)
            .GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rotation);
        try
        {
            // Traced: 3 s rises to the 5000 floor, 12 s is 12000, 2 min is 120000, 0 hours falls
            // back to 1000, and 25 days (2,160,000,000 ms, above int.MaxValue) is capped at
            // 2147483000.
            rotation.Start(3, IntervalUnit.seconds);
            Assert.Equal(5000, timer.Interval);
            rotation.Start(12, IntervalUnit.seconds);
            Assert.Equal(12000, timer.Interval);
            rotation.Start(2, IntervalUnit.minutes);
            Assert.Equal(120000, timer.Interval);
            rotation.Start(0, IntervalUnit.hours);
            Assert.Equal(1000, timer.Interval);
            rotation.Start(25, IntervalUnit.days);
            Assert.Equal(2147483000, timer.Interval);
            Assert.True(timer.Enabled);
        }
        finally
        {
            // Stop runs in finally, so a failed assert cannot leave the timer running; afterwards
            // Enabled must be false.
            rotation.Stop();
        }
        Assert.False(timer.Enabled);
    }
}
