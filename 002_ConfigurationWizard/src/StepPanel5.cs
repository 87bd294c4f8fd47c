/*
 * Final summary step: each time it is shown, it relabels Next as "Finish", builds the SDK
 * configuration text from XmlConfigClass.Instance into the shared Program.configSDKPath and
 * Program.configText fields, and lists the path, that text and the planned file copies in a
 * read-only text box. The text is key=value lines, with a blank line closing each group and
 * booleans written in lower case. This class only prepares and displays the text and copy list; it
 * writes and copies nothing itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  public class StepPanel5 : StepPanelHeader
  {
    #region Controls

    private TextBox tbInfo;
    private Label label2;

    #endregion Controls

    private System.ComponentModel.IContainer components = null;

    // Constructor
    public StepPanel5()
      : base()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Combines Program.APP_PATH, ConfigFolder and the fixed file name; if ConfigFolder is a rooted
    /// path, Path.Combine discards APP_PATH and the file lands under that folder instead.
    /// </summary>
    private void FillSettingsFile()
    {
      // Path and filename
      Program.configSDKPath = System.IO.Path.Combine(Program.APP_PATH, XmlConfigClass.Instance.ConfigFolder);
      Program.configSDKPath = System.IO.Path.Combine(Program.configSDKPath, "office2flash.config");

      // Text - escape character for sharp code
      // Backslashes become forward slashes in the library path, so C:\OO\program is written as
      // C:/OO/program.
      Program.configText = String.Format("ooLibPath={0}\n\n", XmlConfigClass.Instance.OpenOfficeDirectory.Replace("\\", "/"));

      // Written as the number stored by the connection step: 1 for the boot option, 2 for socket.
      Program.configText += String.Format("ooConnectionType={0}\n", XmlConfigClass.Instance.OpenOfficeConnectionType.ToString());
      Program.configText += String.Format("ooHostIP={0}\n", XmlConfigClass.Instance.OpenOfficeConnectionHost.ToString());
      Program.configText += String.Format("ooHostPort={0}\n\n", XmlConfigClass.Instance.OpenOfficeConnectionPort.ToString());

      // bool.ToString gives "True" or "False", so ToLower makes it "true" or "false"; with the
      // default, this line reads ooClose=true.
      Program.configText += String.Format("ooClose={0}\n\n",      XmlConfigClass.Instance.CloseOpenOfficeAfterConverting.ToString().ToLower());

      Program.configText += String.Format("Traces={0}\n\n",       XmlConfigClass.Instance.OpenOfficeEnableLog.ToString().ToLower());

      Program.configText += String.Format("flashonly={0}\n\n",    XmlConfigClass.Instance.OpenOfficeFlashOnly.ToString().ToLower());

      Program.configText += String.Format("customSwfName={0}\n",  XmlConfigClass.Instance.OpenOfficeSWFCustom.ToString().ToLower());
      // Names are written as stored, unlike the flag lines above, so their case is kept.
      Program.configText += String.Format("swfName={0}\n\n",      XmlConfigClass.Instance.OpenOfficeSWFCustomName);

      Program.configText += String.Format("customXMLName={0}\n", XmlConfigClass.Instance.OpenOfficeXMLCustom.ToString().ToLower());
      Program.configText += String.Format("xmlName={0}\n\n",      XmlConfigClass.Instance.OpenOfficeXMLCustomName);

      Program.configText += String.Format("thumbCreation={0}\n", XmlConfigClass.Instance.OpenOfficeThumb.ToString().ToLower());
      // The type is lower-cased, so "JPEG" is written as thumbType=jpeg.
      Program.configText += String.Format("thumbType={0}\n",     XmlConfigClass.Instance.OpenOfficeThumbType.ToLower());
      // Sizes are written as plain integers; with the defaults the lines read thumbMaxWidth=120
      // and thumbMaxHeight=90.
      Program.configText += String.Format("thumbMaxWidth={0}\n", XmlConfigClass.Instance.OpenOfficeThumbWidth);
      Program.configText += String.Format("thumbMaxHeight={0}\n", XmlConfigClass.Instance.OpenOfficeThumbHeight);
    }

    /// <summary>
    /// Rebuilt on every visit, so changes made after pressing Back show up here when the user
    /// returns.
    /// </summary>
    public override void ShowAndInit()
    {
      base.ShowAndInit();

      FormMain.SetNextText("Finish");

      // Fill Settings file
      FillSettingsFile();

      // Cleared first because the lines below append, and a second visit would otherwise duplicate
      // the text.
      tbInfo.Text = string.Empty;

      tbInfo.Text += "Configuration file path:\n";
      tbInfo.Text += "   " + Program.configSDKPath;

      tbInfo.Text += "\n\nConfiguration file settings:\n";
      tbInfo.Text += Program.configText;

      tbInfo.Text += "\nAdditional actions:\n\n";

      // Copy paths resolve against the executable's base directory, not Program.APP_PATH used for
      // the config path. Example: File "lib\a.dll" with ToFolder "bin" gives the target
      // BaseDirectory\bin\a.dll.
      string appPath = System.AppDomain.CurrentDomain.BaseDirectory;

      foreach (CopyFile item in XmlConfigClass.Instance.CopyFiles)
      {
        string fileFrom = System.IO.Path.Combine(appPath, item.File);
        string fileTo   = System.IO.Path.Combine(appPath, item.ToFolder);
        fileTo = System.IO.Path.Combine(fileTo, System.IO.Path.GetFileName(fileFrom));

        tbInfo.Text += string.Format("Copy file \"{0}\" to file \"{1}\".\n\n", fileFrom, fileTo);
      }

      // The text is built with bare "\n"; a multiline TextBox breaks lines only on
      // Environment.NewLine, so all of them are converted once at the end.
      tbInfo.Text = tbInfo.Text.Replace("\n", Environment.NewLine);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.tbInfo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStepDetails
            // 
            this.lblStepDetails.Size = new System.Drawing.Size(307, 13);
            this.lblStepDetails.Text = "Wizard is ready to finish configuration selvorix Office2Flash SDK";
            // 
            // lblStepTitle
            // 
            this.lblStepTitle.Size = new System.Drawing.Size(109, 13);
            this.lblStepTitle.Text = "Ready to finishing";
            // 
            // tbInfo
            // 
            this.tbInfo.Location = new System.Drawing.Point(29, 110);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(393, 173);
            this.tbInfo.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(345, 26);
            this.label2.TabIndex = 8;
            this.label2.Text = "Click Finish to continue with the configuration, or click Back if you want \r\nt" +
                "o review or change any settings.";
            // 
            // StepPanel5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbInfo);
            this.Name = "StepPanel5";
            this.Controls.SetChildIndex(this.tbInfo, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
  }
}
