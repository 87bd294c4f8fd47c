/*
 * Integration tests start the ASP.NET site once per test class through serve.sh on a free loopback
 * port, then post multipart forms to the page the way a browser submits them. The Site fixture
 * owns the server process and the HttpClient that every test shares, and its constructor does not
 * return until the page answers. Its Dispose stops the server. Each Convert call first does a GET
 * for the page's hidden state fields, then does a POST. The tests check the converter output
 * echoed in the response and the files left on disk under the site's src folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Serves the site with 001_ASPNET/serve.sh and uses the page as a browser does.
  /// </summary>
  public class AspNetTests : IClassFixture<AspNetTests.Site>
  {
    public class Site : IDisposable
    {
      /// <summary>
      /// Folder climbs four levels from the test binary folder to 001_ASPNET/src. The tests look
      /// for uploads under its data folder and for movies under bin/output.
      /// </summary>
      public readonly string Folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "001_ASPNET", "src"));
      public readonly HttpClient Client = new HttpClient();
      private readonly Process server;

      public Site()
      {
        // Binding to port 0 lets the operating system pick a free port. The listener is then
        // stopped so the server can take that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // The script lies one level above src, and its path is quoted so that a folder with spaces
        // stays one argument to bash.
        ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(Folder, "..", "serve.sh") + "\"");
        info.UseShellExecute = false;
        // The chosen port goes to the script as PORT, and the client base address below uses the
        // same port.
        info.EnvironmentVariables["PORT"] = port.ToString();
        server = Process.Start(info);
        Client.BaseAddress = new Uri("http://127.0.0.1:" + port + "/");
        // The first request compiles the page, so the site may take a while to answer.
        for (int attempt = 0; ; attempt++)
        {
          // Wait wraps a refused connection or an error status in an AggregateException. With the
          // filter, attempts 0 to 59 retry, and a failure on attempt 60 escapes and fails the
          // fixture, so the wait lasts about a minute.
          try
          {
            Client.GetStringAsync("_Default.aspx").Wait();
            return;
          }
          catch (AggregateException) when (attempt < 60)
          {
            Thread.Sleep(1000);
          }
        }
      }

      public void Dispose()
      {
        // Dispose sends TERM to the server process by id, waits for kill to finish, and then waits
        // for the server itself to exit.
        Process.Start("kill", "-TERM " + server.Id).WaitForExit();
        server.WaitForExit();
      }
    }

    private readonly Site site;

    public AspNetTests(Site site)
    {
      this.site = site;
    }

    private string Convert(string[] fileNames, params string[] tickedBoxes)
    {
      // Each call renders the page again, so the postback carries hidden fields taken from a
      // current page.
      string page = site.Client.GetStringAsync("_Default.aspx").Result;
      MultipartFormDataContent form = new MultipartFormDataContent();
      foreach (string field in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
      {
        // The pattern needs id before value in the tag. If it does not match, Groups[1].Value is
        // empty and the field is sent empty.
        form.Add(new StringContent(Regex.Match(page, "id=\"" + field + "\" value=\"([^\"]*)\"").Groups[1].Value), field);
      }
      for (int i = 0; i < fileNames.Length; i++)
      {
        // File i is sent as FileUpload(i+1), so the first file fills FileUpload1. Its body is
        // short text naming the file.
        form.Add(new StringContent("content of " + fileNames[i]), "FileUpload" + (i + 1), fileNames[i]);
      }
      foreach (string box in tickedBoxes)
      {
        // A ticked box is sent as "on", the way a browser sends it. Unticked boxes are simply left
        // out.
        form.Add(new StringContent("on"), box);
      }
      // Sending the button's name and value makes the post count as a click on Convert.
      form.Add(new StringContent("Convert"), "btnConvert2Flash");
      return site.Client.PostAsync("_Default.aspx", form).Result.Content.ReadAsStringAsync().Result;
    }

    [Fact]
    public void ConvertsUploadedFilesIntoTheOutputFolder()
    {
      // A fresh GUID keeps these file names apart from files left by other runs.
      string name = Guid.NewGuid().ToString("N");
      string[] uploads = { name + "a.doc", name + "b.xls" };
      string response = Convert(uploads, "chkOutputFolder", "chkDelOrigin");

      Assert.Contains("Office2Flash.exe output stream:", response);
      foreach (string upload in uploads)
      {
        string original = Path.Combine(site.Folder, "data", upload);
        string movie = Path.Combine(site.Folder, "bin", "output", Path.GetFileNameWithoutExtension(upload) + ".swf");
        Assert.Contains("Converted \"" + original + "\" to \"" + movie + "\"", response);
        Assert.True(File.Exists(movie));
        // With chkDelOrigin ticked, the uploaded original must be gone after conversion.
        Assert.False(File.Exists(original));
        File.Delete(movie);
      }
      Assert.Contains("Switches: -o -d", response);
      // The response after conversion no longer shows the upload field or the button.
      Assert.DoesNotContain("FileUpload1", response);
      Assert.DoesNotContain("btnConvert2Flash", response);
    }

    [Fact]
    public void AFileOfAnotherTypeIsNeitherSavedNorConverted()
    {
      // The .aspx extension is a type the page must refuse to save or pass on.
      string upload = Guid.NewGuid().ToString("N") + ".aspx";
      string response = Convert(new[] { upload });

      Assert.False(File.Exists(Path.Combine(site.Folder, "data", upload)));
      Assert.Contains("Office2Flash.exe output stream:", response);
      Assert.DoesNotContain(upload, response);
    }

    [Fact]
    public void WithNoFileTheConverterGetsOnlyTheSwitches()
    {
      string response = Convert(new string[0], "chkSingle", "chkFlashOnly");

      // With no file, the switches follow the output header directly.
      Assert.Contains("Office2Flash.exe output stream:</b><br>Switches: -single -flashonly", response);
    }
  }
}
