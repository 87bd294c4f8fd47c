// Stand-in for PDFLibNet, a .NET wrapper of a PDF renderer that no registry serves.
// It hands the work on to poppler-utils: pdfinfo counts the pages, pdftoppm renders them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace PDFLibNet
{
  public class PDFWrapper : IDisposable
  {
    public int PageCount { get; private set; }

    /// <summary>
    /// Pages are numbered from 1.
    /// </summary>
    public Dictionary<int, PDFPage> Pages { get; private set; }

    public PDFWrapper()
    {
      Pages = new Dictionary<int, PDFPage>();
    }

    public bool LoadPDF(string fileName)
    {
      string info = Run("pdfinfo", Quote(fileName));
      PageCount = int.Parse(Regex.Match(info, @"^Pages:\s*(\d+)", RegexOptions.Multiline).Groups[1].Value);
      Pages.Clear();
      for (int page = 1; page <= PageCount; page++)
      {
        Pages[page] = new PDFPage(fileName, page);
      }
      return true;
    }

    public void Dispose()
    {
      Pages.Clear();
    }

    internal static string Quote(string path)
    {
      return "\"" + path + "\"";
    }

    /// <summary>
    /// Runs a poppler tool and returns what it printed; a tool that fails throws with its error text.
    /// </summary>
    internal static string Run(string program, string arguments)
    {
      ProcessStartInfo info = new ProcessStartInfo(program, arguments);
      info.UseShellExecute = false;
      info.RedirectStandardOutput = true;
      info.RedirectStandardError = true;
      using (Process process = Process.Start(info))
      {
        string output = process.StandardOutput.ReadToEnd();
        string error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        if (process.ExitCode != 0)
        {
          throw new InvalidOperationException(program + " failed: " + error);
        }
        return output;
      }
    }
  }
}
