/*
 * Folder step where the text box, typed in or filled by the browse dialog, feeds
 * XmlConfigClass.Instance.OpenOfficeDirectory, and Next stays enabled only while the text names an
 * existing directory; two links open the configured download addresses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  /// <summary>
  /// The OpenOffice program folder, with links to download OpenOffice.
  /// </summary>
  public class StepPanel4 : StepPanelHeader
  {
    private Label label2;
    private TextBox tbFolder;
    private Button btnBrowse;
    private LinkLabel llDownload;
    private LinkLabel llPortableDownload;

    // Constructor
    public StepPanel4()
      : base()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Next is enabled only while the text names a folder that exists.
    /// </summary>
    public override void ShowAndInit()
    {
      // This must run first because the base turns Next on, and the check below then turns it off
      // again for a missing folder.
      base.ShowAndInit();

      FormMain.SetNextState(System.IO.Directory.Exists(tbFolder.Text));
    }

    private void tbFolder_TextChanged(object sender, EventArgs e)
    {
      // The text is stored on every keystroke, even for a folder that does not exist.
      XmlConfigClass.Instance.OpenOfficeDirectory = tbFolder.Text;

      FormMain.SetNextState(System.IO.Directory.Exists(tbFolder.Text));
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
      using (FolderBrowserDialog dialog = new FolderBrowserDialog())
      {
        // The dialog starts at the current text; on OK the new path raises tbFolder_TextChanged,
        // which updates the configuration and Next.
        dialog.SelectedPath = tbFolder.Text;
        if (dialog.ShowDialog(FormMain) == DialogResult.OK) tbFolder.Text = dialog.SelectedPath;
      }
    }

    private void llDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      System.Diagnostics.Process.Start(XmlConfigClass.Instance.OpenOfficeDownloadURL);
    }

    private void llPortableDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      System.Diagnostics.Process.Start(XmlConfigClass.Instance.OpenOfficePortableDownloadURL);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.label2 = new System.Windows.Forms.Label();
      this.tbFolder = new System.Windows.Forms.TextBox();
      this.btnBrowse = new System.Windows.Forms.Button();
      this.llDownload = new System.Windows.Forms.LinkLabel();
      this.llPortableDownload = new System.Windows.Forms.LinkLabel();
      this.SuspendLayout();
      // 
      // lblStepDetails
      // 
      this.lblStepDetails.Text = "Choose the OpenOffice program folder";
      // 
      // lblStepTitle
      // 
      this.lblStepTitle.Text = "OpenOffice Folder";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(26, 90);
      this.label2.Name = "label2";
      this.label2.TabIndex = 7;
      this.label2.Text = "OpenOffice program folder:";
      // 
      // tbFolder
      // 
      this.tbFolder.Location = new System.Drawing.Point(29, 110);
      this.tbFolder.Name = "tbFolder";
      this.tbFolder.Size = new System.Drawing.Size(310, 20);
      this.tbFolder.TabIndex = 8;
      this.tbFolder.TextChanged += new System.EventHandler(this.tbFolder_TextChanged);
      // 
      // btnBrowse
      // 
      this.btnBrowse.Location = new System.Drawing.Point(347, 108);
      this.btnBrowse.Name = "btnBrowse";
      this.btnBrowse.Size = new System.Drawing.Size(75, 23);
      this.btnBrowse.TabIndex = 9;
      this.btnBrowse.Text = "Browse...";
      this.btnBrowse.UseVisualStyleBackColor = true;
      this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
      // 
      // llDownload
      // 
      this.llDownload.AutoSize = true;
      this.llDownload.Location = new System.Drawing.Point(26, 160);
      this.llDownload.Name = "llDownload";
      this.llDownload.TabIndex = 10;
      this.llDownload.TabStop = true;
      this.llDownload.Text = "Download OpenOffice";
      this.llDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDownload_LinkClicked);
      // 
      // llPortableDownload
      // 
      this.llPortableDownload.AutoSize = true;
      this.llPortableDownload.Location = new System.Drawing.Point(26, 185);
      this.llPortableDownload.Name = "llPortableDownload";
      this.llPortableDownload.TabIndex = 11;
      this.llPortableDownload.TabStop = true;
      this.llPortableDownload.Text = "Download OpenOffice Portable";
      this.llPortableDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llPortableDownload_LinkClicked);
      // 
      // StepPanel4
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.llPortableDownload);
      this.Controls.Add(this.llDownload);
      this.Controls.Add(this.btnBrowse);
      this.Controls.Add(this.tbFolder);
      this.Controls.Add(this.label2);
      this.Name = "StepPanel4";
      this.Controls.SetChildIndex(this.label2, 0);
      this.Controls.SetChildIndex(this.tbFolder, 0);
      this.Controls.SetChildIndex(this.btnBrowse, 0);
      this.Controls.SetChildIndex(this.llDownload, 0);
      this.Controls.SetChildIndex(this.llPortableDownload, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
