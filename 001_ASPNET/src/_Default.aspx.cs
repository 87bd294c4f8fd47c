using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;		// need by Process class to run Office2Flash.exe


namespace ASP.NET
{
    /// <summary>
    /// This example shows how to use Office2Flash.exe (command line
    /// utility) under ASP.NET2.0 host environment. You can batch convert
    /// Office or other MS file format to Flash Movie(.swf) from a web
    /// browser.
    /// </summary>
    public class _Default : System.Web.UI.Page
    {
        //ASP.NET2.0/VS2005 will auto generate following fields as a System.Web.UI.HtmlControls.XX for you.
        //Here I jsut delcare them for explaination.
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label lblDemo;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected System.Web.UI.WebControls.FileUpload FileUpload1;
        protected System.Web.UI.WebControls.FileUpload FileUpload2;
        protected System.Web.UI.WebControls.FileUpload FileUpload3;
        protected System.Web.UI.WebControls.CheckBox chkOutputFolder;
        protected System.Web.UI.WebControls.CheckBox chkSingle;
        protected System.Web.UI.WebControls.CheckBox chkFlashOnly;
        protected System.Web.UI.WebControls.CheckBox chkDelOrigin;
        protected System.Web.UI.WebControls.Button btnConvert2Flash;


        //physical paths for asp.net web application
        private string binPath;
        private string binOutputPath;
        private string dataPath;

        //file types the page saves: the data folder is under the web root, where a script would run
        private static readonly string[] officeExtensions = { ".doc", ".docx", ".dot", ".dotx", ".rtf", ".txt", ".odt",
            ".xls", ".xlsx", ".xlt", ".xltx", ".csv", ".ods", ".ppt", ".pptx", ".pps", ".ppsx", ".pot", ".potx", ".odp" };

        private static bool IsOfficeFile(string fileName)
        {
            // GetExtension returns an empty string for a name with no dot, which never matches.
            // Lowercasing lets "Report.DOCX" match ".docx".
            return Array.IndexOf(officeExtensions, System.IO.Path.GetExtension(fileName).ToLowerInvariant()) >= 0;
        }

        /// <summary>
        /// This is ASP.NET 2.0 page start point, work like HttpMOdule_OnBeginRequest.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Page_Load runs on every request, postbacks included, before the click handler, so
            // these paths are always set when the handler reads them.
            binPath = MapPath("bin");
            binOutputPath = System.IO.Path.Combine(binPath, "output");
            dataPath = MapPath("data");
        }

        /// <summary>
        /// Ths is a Button Click event handler.
        /// </summary>
        protected void btnConvert2Flash_Click(object sender, EventArgs e)
        {
            //make sure folders exist
            try
            {
                // A failure here is swallowed; the SaveAs or Start call below then fails on the
                // missing folder instead.
                if (!System.IO.Directory.Exists(binPath))
                {
                    System.IO.Directory.CreateDirectory(binPath);
                }
            }
            catch
            {
            }

            try
            {
                if (!System.IO.Directory.Exists(dataPath))
                {
                    System.IO.Directory.CreateDirectory(dataPath);
                }
            }
            catch
            {
            }

            //prepare paths
            string strFilePath1 = "";
            string strFilePath2 = "";
            string strFilePath3 = "";

            // FileName is empty when no file was chosen. A file with any other extension is
            // skipped and never written to the data folder.
            if (this.FileUpload1.FileName != "" && IsOfficeFile(this.FileUpload1.FileName))
            {
                strFilePath1 = System.IO.Path.Combine(dataPath, this.FileUpload1.FileName);
            }

            if (this.FileUpload2.FileName != "" && IsOfficeFile(this.FileUpload2.FileName))
            {
                strFilePath2 = System.IO.Path.Combine(dataPath, this.FileUpload2.FileName);
            }

            if (this.FileUpload3.FileName != "" && IsOfficeFile(this.FileUpload3.FileName))
            {
                strFilePath3 = System.IO.Path.Combine(dataPath, this.FileUpload3.FileName);
            }


            //save uploaded file
            if (strFilePath1 != "")
            {
                // Files are saved before the converter starts because it reads them from these
                // paths.
                this.FileUpload1.SaveAs(strFilePath1);
            }

            if (strFilePath2 != "")
            {
                this.FileUpload2.SaveAs(strFilePath2);
            }

            if (strFilePath3 != "")
            {
                this.FileUpload3.SaveAs(strFilePath3);
            }

            string filepathOffice2Flash = System.IO.Path.Combine(binPath, "Office2Flash.exe");
            ProcessStartInfo myInfo = new ProcessStartInfo();
            myInfo.FileName = filepathOffice2Flash;		//this is simply the executable name - required



            // If no upload passed the checks, only the switches below are passed, and the
            // converter runs with no input file.
            if (strFilePath1 != "")
            {
                // Each path is quoted so a name with spaces stays one argument, e.g. "
                // "C:\site\data\my report.doc" ". Arguments reads as an empty string until set, so
                // the first += starts from nothing.
                myInfo.Arguments += " \"" + strFilePath1 + "\" ";
            }

            if (strFilePath2 != "")
            {
                myInfo.Arguments += " \"" + strFilePath2 + "\" ";    //this is the arguments passed - optional
            }

            if (strFilePath3 != "")
            {
                myInfo.Arguments += " \"" + strFilePath3 + "\" ";    //this is the arguments passed - optional
            }


            if (chkOutputFolder.Checked)
            {
                // The output folder sits under bin; the path is quoted for the same reason as the
                // input files.
                myInfo.Arguments += " -o \"" + binOutputPath + "\"";
            }

            if (chkSingle.Checked)
            {
                myInfo.Arguments += " -single";
            }

            if (chkFlashOnly.Checked)
            {
                myInfo.Arguments += " -flashonly";
            }

            if (chkDelOrigin.Checked)
            {
                myInfo.Arguments += " -d";
            }


            myInfo.RedirectStandardOutput = true;
            // Redirecting standard output requires UseShellExecute to be false; otherwise Start
            // throws.
            myInfo.UseShellExecute = false;
            myInfo.CreateNoWindow = true;
            //start the process now
            Process myProc = new Process();
            myProc.StartInfo = myInfo;			//assign our process info
            myProc.EnableRaisingEvents = true;	//enable raising events
            myProc.Start();	//start the specified process
            string output = myProc.StandardOutput.ReadToEnd();	//read before waiting, so a full pipe cannot block the converter
            myProc.WaitForExit();
            myProc.Dispose();


            //output command stream
            Response.Write("<b>Office2Flash.exe output stream:</b><br>");
            Response.Write(output);


            // A button click always arrives as a postback, so this hides the whole form and leaves
            // only the converter output on the page.
            if (IsPostBack)
            {
                this.chkOutputFolder.Visible = false;
                this.chkSingle.Visible = false;
                this.chkFlashOnly.Visible = false;
                this.chkDelOrigin.Visible = false;
                this.lblDemo.Visible = false;
                this.lblInfo.Visible = false;
                this.FileUpload1.Visible = false;
                this.FileUpload2.Visible = false;
                this.FileUpload3.Visible = false;
                this.btnConvert2Flash.Visible = false;
            }
        }
    }
}
