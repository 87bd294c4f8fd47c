/*
 * Tests run the built selvorixThumbSDK.exe under mono as a child process whose working directory
 * is a fresh temp folder, so the files it writes can be listed afterwards. RunThumbSDK creates
 * that folder, passes one comma-separated argument, captures standard output and requires exit
 * code 0. Written returns the names found in the folder, sorted.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Runs the built selvorixThumbSDK.exe under mono, as a user does, in a folder of its own.
  /// </summary>
  public class ThumbSDKTests
  {
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own GUID-named folder.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "thumbs-" + Guid.NewGuid().ToString("N"));
    private readonly string pdf = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "two-pages.pdf");

    private string RunThumbSDK(string argument)
    {
      Directory.CreateDirectory(folder);
      string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "selvorixThumbSDK.exe");
      ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + argument);
      info.WorkingDirectory = folder;
      info.UseShellExecute = false;
      info.RedirectStandardOutput = true;
      using (Process process = Process.Start(info))
      {
        // Output is read to the end before WaitForExit, so a full pipe cannot leave both processes
        // waiting on each other.
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return output;
      }
    }

    private string[] Written()
    {
      // Only file names are kept, and they are sorted so they can be compared with an array.
      return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name).ToArray();
    }

    [Fact]
    public void MakesOneThumbnailPerPageOfTheAskedSize()
    {
      // The expected names show the third field as the file prefix with the page number added, the
      // fourth as the image type, and the fifth and sixth as the width and height.
      RunThumbSDK("x," + pdf + ",thumb,png,120,90,0,0");

      Assert.Equal(new[] { "thumb1.png", "thumb2.png" }, Written());
      using (Bitmap first = new Bitmap(Path.Combine(folder, "thumb1.png")))
      using (Bitmap second = new Bitmap(Path.Combine(folder, "thumb2.png")))
      {
        Assert.Equal(new Size(120, 90), first.Size);
        Assert.Equal(new Size(120, 90), second.Size);
        // Page 1 has a blue bar on its left, page 2 a red bar on its right.
        Assert.Equal(Color.Blue.ToArgb(), first.GetPixel(20, 45).ToArgb());
        // x=80 lies right of the centre of the 120-pixel image, and x=20 in the first image lies
        // left of it.
        Assert.Equal(Color.Red.ToArgb(), second.GetPixel(80, 45).ToArgb());
      }
    }

    [Fact]
    public void FieldSevenOneGivesTheFirstPageOnly()
    {
      // Changing the last field from 0 to 1 leaves only page1 in the folder.
      RunThumbSDK("x," + pdf + ",page,gif,60,45,0,1");

      Assert.Equal(new[] { "page1.gif" }, Written());
    }

    [Fact]
    public void NoArgumentWritesNothing()
    {
      // With an empty argument the tool prints a message, exits with 0 and writes no file.
      Assert.Equal("No parameter passed", RunThumbSDK(""));
      Assert.Empty(Written());
    }
  }
}
