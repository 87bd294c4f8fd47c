/*
 * Traces step with one check box whose toggles set XmlConfigClass.Instance.OpenOfficeEnableLog;
 * its initial tick is set before the handler is attached, so that tick raises nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  public class StepPanelLog : StepPanelHeader
  {
    private CheckBox cbLog;

    // Constructor
    public StepPanelLog()
      : base()
    {
      InitializeComponent();
    }

    private void cbLog_CheckedChanged(object sender, EventArgs e)
    {
      XmlConfigClass.Instance.OpenOfficeEnableLog = cbLog.Checked;
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.cbLog = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // lblStepDetails
      // 
      this.lblStepDetails.Text = "Set whether the SDK writes traces";
      // 
      // lblStepTitle
      // 
      this.lblStepTitle.Text = "Traces";
      // 
      // cbLog
      // 
      this.cbLog.AutoSize = true;
      this.cbLog.Checked = true;
      this.cbLog.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbLog.Location = new System.Drawing.Point(29, 101);
      this.cbLog.Name = "cbLog";
      this.cbLog.TabIndex = 7;
      this.cbLog.Text = "Enable traces";
      this.cbLog.UseVisualStyleBackColor = true;
      this.cbLog.CheckedChanged += new System.EventHandler(this.cbLog_CheckedChanged);
      // 
      // StepPanelLog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.cbLog);
      this.Name = "StepPanelLog";
      this.Controls.SetChildIndex(this.cbLog, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
