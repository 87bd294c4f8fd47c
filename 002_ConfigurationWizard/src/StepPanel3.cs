/*
 * Conversion options step whose two check boxes write straight into the shared
 * XmlConfigClass.Instance each time the user toggles them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  public class StepPanel3 : StepPanelHeader
  {
    private CheckBox cbClose;
    private CheckBox cbFlashOnly;

    // Constructor
    public StepPanel3()
      : base()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Only toggles reach the configuration, because the designer sets Checked before it attaches
    /// this handler, so the initial tick raises nothing.
    /// </summary>
    private void cbClose_CheckedChanged(object sender, EventArgs e)
    {
      XmlConfigClass.Instance.CloseOpenOfficeAfterConverting = cbClose.Checked;
    }

    private void cbFlashOnly_CheckedChanged(object sender, EventArgs e)
    {
      XmlConfigClass.Instance.OpenOfficeFlashOnly = cbFlashOnly.Checked;
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.cbClose = new System.Windows.Forms.CheckBox();
      this.cbFlashOnly = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // lblStepDetails
      // 
      this.lblStepDetails.Text = "Set the conversion options";
      // 
      // lblStepTitle
      // 
      this.lblStepTitle.Text = "Conversion Options";
      // 
      // cbClose
      // 
      this.cbClose.AutoSize = true;
      this.cbClose.Checked = true;
      this.cbClose.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbClose.Location = new System.Drawing.Point(29, 101);
      this.cbClose.Name = "cbClose";
      this.cbClose.TabIndex = 7;
      this.cbClose.Text = "Close OpenOffice after converting";
      this.cbClose.UseVisualStyleBackColor = true;
      this.cbClose.CheckedChanged += new System.EventHandler(this.cbClose_CheckedChanged);
      // 
      // cbFlashOnly
      // 
      this.cbFlashOnly.AutoSize = true;
      this.cbFlashOnly.Location = new System.Drawing.Point(29, 124);
      this.cbFlashOnly.Name = "cbFlashOnly";
      this.cbFlashOnly.TabIndex = 8;
      this.cbFlashOnly.Text = "Flash only";
      this.cbFlashOnly.UseVisualStyleBackColor = true;
      this.cbFlashOnly.CheckedChanged += new System.EventHandler(this.cbFlashOnly_CheckedChanged);
      // 
      // StepPanel3
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.cbFlashOnly);
      this.Controls.Add(this.cbClose);
      this.Name = "StepPanel3";
      this.Controls.SetChildIndex(this.cbClose, 0);
      this.Controls.SetChildIndex(this.cbFlashOnly, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
