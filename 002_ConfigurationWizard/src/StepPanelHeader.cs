/*
 * Base for the option steps: a white band docked along the top holds a bold title and a detail
 * line, which are protected so that each derived step's InitializeComponent can set their text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  /// <summary>
  /// A step with a white band across the top holding its title and details.
  /// </summary>
  public class StepPanelHeader : StepPanelBase
  {
    private Panel panelHeader;
    protected Label lblStepTitle;
    protected Label lblStepDetails;

    // Constructor
    public StepPanelHeader()
      : base()
    {
      InitializeComponent();
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.panelHeader = new System.Windows.Forms.Panel();
      this.lblStepTitle = new System.Windows.Forms.Label();
      this.lblStepDetails = new System.Windows.Forms.Label();
      this.panelHeader.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelHeader
      // 
      this.panelHeader.BackColor = System.Drawing.Color.White;
      this.panelHeader.Controls.Add(this.lblStepDetails);
      this.panelHeader.Controls.Add(this.lblStepTitle);
      this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelHeader.Location = new System.Drawing.Point(0, 0);
      this.panelHeader.Name = "panelHeader";
      this.panelHeader.Size = new System.Drawing.Size(449, 70);
      this.panelHeader.TabIndex = 0;
      // 
      // lblStepTitle
      // 
      this.lblStepTitle.AutoSize = true;
      this.lblStepTitle.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
      this.lblStepTitle.Location = new System.Drawing.Point(15, 15);
      this.lblStepTitle.Name = "lblStepTitle";
      this.lblStepTitle.TabIndex = 0;
      // 
      // lblStepDetails
      // 
      this.lblStepDetails.AutoSize = true;
      this.lblStepDetails.Location = new System.Drawing.Point(30, 38);
      this.lblStepDetails.Name = "lblStepDetails";
      this.lblStepDetails.TabIndex = 1;
      // 
      // StepPanelHeader
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.panelHeader);
      this.Name = "StepPanelHeader";
      this.Size = new System.Drawing.Size(449, 300);
      this.panelHeader.ResumeLayout(false);
      this.panelHeader.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
