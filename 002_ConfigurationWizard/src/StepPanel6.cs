/*
 * Final step: when shown it writes Program.configText to Program.configSDKPath, copies each
 * CopyFiles entry within the program folder, and lists each result or error in a read-only box
 * before turning Next into Close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  /// <summary>
  /// The last step, reached by Finish: writes office2flash.config and copies the listed files.
  /// </summary>
  public class StepPanel6 : StepPanelBase
  {
    private Label lblTitle;
    private TextBox tbResult;

    // Constructor
    public StepPanel6()
      : base()
    {
      InitializeComponent();
    }

    public override void ShowAndInit()
    {
      base.ShowAndInit();

      // Clearing first keeps a second showing from appending to the earlier report.
      tbResult.Text = string.Empty;
      try
      {
        // The parent folder is created first so the write cannot fail on a missing folder; any
        // exception here ends only this block and its message is reported.
        Directory.CreateDirectory(Path.GetDirectoryName(Program.configSDKPath));
        File.WriteAllText(Program.configSDKPath, Program.configText);
        tbResult.Text += string.Format("Configuration file \"{0}\" written.\n\n", Program.configSDKPath);
      }
      catch (Exception ex)
      {
        tbResult.Text += ex.Message + "\n\n";
      }

      string appPath = System.AppDomain.CurrentDomain.BaseDirectory;

      // The same source and destination as StepPanel5 lists.
      foreach (CopyFile item in XmlConfigClass.Instance.CopyFiles)
      {
        string fileFrom = Path.Combine(appPath, item.File);
        // Both paths hang off the program folder: File bin\a.dll with ToFolder lib gives
        // appPath\bin\a.dll copied to appPath\lib\a.dll; each failure is caught on its own, so the
        // remaining files are still tried.
        string fileTo = Path.Combine(Path.Combine(appPath, item.ToFolder), Path.GetFileName(fileFrom));
        try
        {
          File.Copy(fileFrom, fileTo, true);
          tbResult.Text += string.Format("File \"{0}\" copied to \"{1}\".\n\n", fileFrom, fileTo);
        }
        catch (Exception ex)
        {
          tbResult.Text += ex.Message + "\n\n";
        }
      }

      // A multiline TextBox breaks lines only on CR LF, so each \n becomes Environment.NewLine.
      tbResult.Text = tbResult.Text.Replace("\n", Environment.NewLine);

      FormMain._isFinish = true;
      FormMain.SetNextText("Close");
      FormMain.SetBackVisibility(false);
      FormMain.SetCancelVisibility(false);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.lblTitle = new System.Windows.Forms.Label();
      this.tbResult = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
      this.lblTitle.Location = new System.Drawing.Point(26, 30);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "Configuration finished";
      // 
      // tbResult
      // 
      this.tbResult.Location = new System.Drawing.Point(29, 70);
      this.tbResult.Multiline = true;
      this.tbResult.Name = "tbResult";
      this.tbResult.ReadOnly = true;
      this.tbResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.tbResult.Size = new System.Drawing.Size(393, 213);
      this.tbResult.TabIndex = 1;
      // 
      // StepPanel6
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.tbResult);
      this.Controls.Add(this.lblTitle);
      this.Name = "StepPanel6";
      this.Size = new System.Drawing.Size(449, 300);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
