/*
 * Welcome step with a large bold title and a fixed description and no inputs, so the inherited
 * ShowAndInit alone sets its buttons when it is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  /// <summary>
  /// The welcome page.
  /// </summary>
  public class StepPanel1 : StepPanelBase
  {
    private Label lblTitle;
    private Label lblInfo;

    // Constructor
    public StepPanel1()
      : base()
    {
      InitializeComponent();
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.lblTitle = new System.Windows.Forms.Label();
      this.lblInfo = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.AutoSize = true;
      this.lblTitle.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
      this.lblTitle.Location = new System.Drawing.Point(26, 30);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.TabIndex = 0;
      this.lblTitle.Text = "Welcome to the Configuration Wizard";
      // 
      // lblInfo
      // 
      this.lblInfo.Location = new System.Drawing.Point(26, 80);
      this.lblInfo.Name = "lblInfo";
      this.lblInfo.Size = new System.Drawing.Size(395, 90);
      this.lblInfo.TabIndex = 1;
      this.lblInfo.Text = "This wizard configures selvorix Office2Flash SDK: the OpenOffice folder and connection, " +
          "the conversion options, the output names, thumbnails and traces.\r\n\r\nClick Next to continue.";
      // 
      // StepPanel1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.lblInfo);
      this.Controls.Add(this.lblTitle);
      this.Name = "StepPanel1";
      this.Size = new System.Drawing.Size(449, 300);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
