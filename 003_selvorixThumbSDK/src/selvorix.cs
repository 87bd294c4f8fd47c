/*
 * Converts PDF pages to fixed-size thumbnail images, driven by one comma-separated command-line
 * string. Main loads the PDF, renders each chosen page to a bitmap, stretches it onto a canvas of
 * the requested size and saves it in the requested format. Fields are read by position: 1 is the
 * PDF path, 2 the output prefix, 3 the format and extension, 4 and 5 the width and height, and 7 a
 * first-page-only flag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PDFLibNet;

namespace selvorix.Thumb.SDK
{
    [StandardModule]
    internal sealed class selvorix
    {
        [STAThread]
        public static void Main()
        {
            string command = Interaction.Command();
            string[] commandOptions = command.Split(new[] { ',' });
            // Visual Basic string comparison treats null as an empty string, so this branch runs
            // only when the first field is non-empty.
            if (Operators.CompareString(commandOptions[0], null, false) != 0)
            {
                PDFWrapper pdfDocument = new PDFWrapper();
                pdfDocument.LoadPDF(commandOptions[1]);
                int pageCount = pdfDocument.PageCount;
                Size destSize = new Size(Conversions.ToInteger(commandOptions[4]), Conversions.ToInteger(commandOptions[5]));
                // The value "1" limits output to the first page; any other value renders every
                // page.
                if (Operators.CompareString(commandOptions[7], "1", false) == 0)
                {
                    pageCount = 1;
                }
                int pageIndex = 1;
                while (pageIndex <= pageCount)
                {
                    // For example, page 3 with prefix "thumb" and format "png" gives "thumb3.png".
                    string destPage = commandOptions[2] + Conversions.ToString(pageIndex) + "." + commandOptions[3];
                    PDFPage pdfPage = pdfDocument.Pages[pageIndex];
                    int resolution = 72;
                    Bitmap srcImage = pdfPage.GetBitmap(resolution, true);
                    int width = destSize.Width;
                    int height = destSize.Height;
                    Bitmap image = new Bitmap(width, height);
                    Graphics graphics = Graphics.FromImage(image);
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    // The whole source is stretched to fill the target rectangle, so the page's
                    // aspect ratio is not kept.
                    graphics.DrawImage(srcImage, new Rectangle(0, 0, width, height), new Rectangle(0, 0, srcImage.Width, srcImage.Height), GraphicsUnit.Pixel);
                    graphics.Dispose();
                    // Any format other than these four lowercase names saves no file for the page,
                    // though the page is still rendered.
                    string imageType = commandOptions[3];
                    if (Operators.CompareString(imageType, "png", false) == 0)
                    {
                        image.Save(destPage, ImageFormat.Png);
                    }
                    else if (Operators.CompareString(imageType, "jpeg", false) == 0)
                    {
                        image.Save(destPage, ImageFormat.Jpeg);
                    }
                    else if (Operators.CompareString(imageType, "bmp", false) == 0)
                    {
                        image.Save(destPage, ImageFormat.Bmp);
                    }
                    else if (Operators.CompareString(imageType, "gif", false) == 0)
                    {
                        image.Save(destPage, ImageFormat.Gif);
                    }
                    srcImage.Dispose();
                    image.Dispose();
                    pageIndex++;
                }
                pdfDocument.Dispose();
                return;
            }
            Console.Write("No parameter passed");
        }
    }
}
