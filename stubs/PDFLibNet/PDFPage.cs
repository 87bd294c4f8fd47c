// Stand-in for PDFLibNet, a .NET wrapper of a PDF renderer that no registry serves.
// A page renders through poppler-utils' pdftoppm.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace PDFLibNet
{
  public class PDFPage
  {
    private readonly string fileName;
    private readonly int pageNumber;

    internal PDFPage(string fileName, int pageNumber)
    {
      this.fileName = fileName;
      this.pageNumber = pageNumber;
    }

    /// <summary>
    /// Renders the page at the given resolution into a bitmap held in memory.
    /// </summary>
    public Bitmap GetBitmap(double dpi, bool antialias)
    {
      string prefix = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
      string smoothing = antialias ? "yes" : "no";
      PDFWrapper.Run("pdftoppm", string.Format(CultureInfo.InvariantCulture,
        "-f {0} -l {0} -r {1} -aa {2} -aaVector {2} -png -singlefile {3} {4}",
        pageNumber, dpi, smoothing, PDFWrapper.Quote(fileName), PDFWrapper.Quote(prefix)));
      try
      {
        using (Bitmap rendered = new Bitmap(prefix + ".png"))
        {
          return new Bitmap(rendered);
        }
      }
      finally
      {
        File.Delete(prefix + ".png");
      }
    }
  }
}
