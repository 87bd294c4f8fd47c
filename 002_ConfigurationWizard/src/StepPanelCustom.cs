/*
 * Output step where check boxes for a custom SWF name, a custom XML name and thumbnails each
 * enable their own input and store their flag in XmlConfigClass.Instance, while the inputs store
 * the names, image type and size as they change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  public class StepPanelCustom : StepPanelHeader
  {
    private CheckBox cbSWF;
    private TextBox tbSWF;
    private CheckBox cbXML;
    private TextBox tbXML;
    private CheckBox cbThumb;
    private GroupBox gbThumb;
    private Label label2;
    private ComboBox cmbThumbType;
    private Label label3;
    private NumericUpDown numWidth;
    private Label label4;
    private NumericUpDown numHeight;

    // Constructor
    public StepPanelCustom()
      : base()
    {
      InitializeComponent();
    }

    private void cbSWF_CheckedChanged(object sender, EventArgs e)
    {
      tbSWF.Enabled = cbSWF.Checked;

      XmlConfigClass.Instance.OpenOfficeSWFCustom = cbSWF.Checked;
    }

    private void tbSWF_TextChanged(object sender, EventArgs e)
    {
      XmlConfigClass.Instance.OpenOfficeSWFCustomName = tbSWF.Text;
    }

    private void cbXML_CheckedChanged(object sender, EventArgs e)
    {
      tbXML.Enabled = cbXML.Checked;

      XmlConfigClass.Instance.OpenOfficeXMLCustom = cbXML.Checked;
    }

    private void tbXML_TextChanged(object sender, EventArgs e)
    {
      XmlConfigClass.Instance.OpenOfficeXMLCustomName = tbXML.Text;
    }

    private void cbThumb_CheckedChanged(object sender, EventArgs e)
    {
      // Disabling the group box also disables the type list and both size fields inside it.
      gbThumb.Enabled = cbThumb.Checked;

      XmlConfigClass.Instance.OpenOfficeThumb = cbThumb.Checked;
    }

    private void cmbThumbType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The DropDownList style limits Text to one of the four listed types.
      XmlConfigClass.Instance.OpenOfficeThumbType = cmbThumbType.Text;
    }

    private void numWidth_ValueChanged(object sender, EventArgs e)
    {
      // Value stays between 1 and 2000, so it fits an int, and the cast drops any fraction, for
      // example 120.7 becomes 120.
      XmlConfigClass.Instance.OpenOfficeThumbWidth = (int)numWidth.Value;
    }

    private void numHeight_ValueChanged(object sender, EventArgs e)
    {
      XmlConfigClass.Instance.OpenOfficeThumbHeight = (int)numHeight.Value;
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// The defaults (output, index, thumbnails on, JPEG, 120 by 90) are set before the handlers are
    /// attached, so they reach the configuration only once a control changes.
    /// </summary>
    private void InitializeComponent()
    {
      this.cbSWF = new System.Windows.Forms.CheckBox();
      this.tbSWF = new System.Windows.Forms.TextBox();
      this.cbXML = new System.Windows.Forms.CheckBox();
      this.tbXML = new System.Windows.Forms.TextBox();
      this.cbThumb = new System.Windows.Forms.CheckBox();
      this.gbThumb = new System.Windows.Forms.GroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.cmbThumbType = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.numWidth = new System.Windows.Forms.NumericUpDown();
      this.label4 = new System.Windows.Forms.Label();
      this.numHeight = new System.Windows.Forms.NumericUpDown();
      this.gbThumb.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
      this.SuspendLayout();
      // 
      // lblStepDetails
      // 
      this.lblStepDetails.Text = "Set the output names and thumbnails";
      // 
      // lblStepTitle
      // 
      this.lblStepTitle.Text = "Output";
      // 
      // cbSWF
      // 
      this.cbSWF.AutoSize = true;
      this.cbSWF.Location = new System.Drawing.Point(29, 85);
      this.cbSWF.Name = "cbSWF";
      this.cbSWF.TabIndex = 7;
      this.cbSWF.Text = "Custom SWF name:";
      this.cbSWF.UseVisualStyleBackColor = true;
      this.cbSWF.CheckedChanged += new System.EventHandler(this.cbSWF_CheckedChanged);
      // 
      // tbSWF
      // 
      this.tbSWF.Enabled = false;
      this.tbSWF.Location = new System.Drawing.Point(180, 83);
      this.tbSWF.Name = "tbSWF";
      this.tbSWF.Size = new System.Drawing.Size(165, 20);
      this.tbSWF.TabIndex = 8;
      this.tbSWF.Text = "output";
      this.tbSWF.TextChanged += new System.EventHandler(this.tbSWF_TextChanged);
      // 
      // cbXML
      // 
      this.cbXML.AutoSize = true;
      this.cbXML.Location = new System.Drawing.Point(29, 111);
      this.cbXML.Name = "cbXML";
      this.cbXML.TabIndex = 9;
      this.cbXML.Text = "Custom XML name:";
      this.cbXML.UseVisualStyleBackColor = true;
      this.cbXML.CheckedChanged += new System.EventHandler(this.cbXML_CheckedChanged);
      // 
      // tbXML
      // 
      this.tbXML.Enabled = false;
      this.tbXML.Location = new System.Drawing.Point(180, 109);
      this.tbXML.Name = "tbXML";
      this.tbXML.Size = new System.Drawing.Size(165, 20);
      this.tbXML.TabIndex = 10;
      this.tbXML.Text = "index";
      this.tbXML.TextChanged += new System.EventHandler(this.tbXML_TextChanged);
      // 
      // cbThumb
      // 
      this.cbThumb.AutoSize = true;
      this.cbThumb.Checked = true;
      this.cbThumb.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbThumb.Location = new System.Drawing.Point(29, 142);
      this.cbThumb.Name = "cbThumb";
      this.cbThumb.TabIndex = 11;
      this.cbThumb.Text = "Create thumbnails";
      this.cbThumb.UseVisualStyleBackColor = true;
      this.cbThumb.CheckedChanged += new System.EventHandler(this.cbThumb_CheckedChanged);
      // 
      // gbThumb
      // 
      this.gbThumb.Controls.Add(this.label2);
      this.gbThumb.Controls.Add(this.cmbThumbType);
      this.gbThumb.Controls.Add(this.label3);
      this.gbThumb.Controls.Add(this.numWidth);
      this.gbThumb.Controls.Add(this.label4);
      this.gbThumb.Controls.Add(this.numHeight);
      this.gbThumb.Location = new System.Drawing.Point(29, 165);
      this.gbThumb.Name = "gbThumb";
      this.gbThumb.Size = new System.Drawing.Size(395, 85);
      this.gbThumb.TabIndex = 12;
      this.gbThumb.TabStop = false;
      this.gbThumb.Text = "Thumbnail settings";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(14, 25);
      this.label2.Name = "label2";
      this.label2.TabIndex = 0;
      this.label2.Text = "Type:";
      // 
      // cmbThumbType
      // 
      this.cmbThumbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbThumbType.Items.AddRange(new object[] {
      "PNG",
      "JPEG",
      "BMP",
      "GIF"});
      this.cmbThumbType.Location = new System.Drawing.Point(73, 22);
      this.cmbThumbType.Name = "cmbThumbType";
      this.cmbThumbType.SelectedIndex = 1;
      this.cmbThumbType.Size = new System.Drawing.Size(80, 21);
      this.cmbThumbType.TabIndex = 1;
      this.cmbThumbType.SelectedIndexChanged += new System.EventHandler(this.cmbThumbType_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(14, 55);
      this.label3.Name = "label3";
      this.label3.TabIndex = 2;
      this.label3.Text = "Width:";
      // 
      // numWidth
      // 
      this.numWidth.Location = new System.Drawing.Point(73, 53);
      this.numWidth.Maximum = new decimal(new int[] {
      2000,
      0,
      0,
      0});
      this.numWidth.Minimum = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numWidth.Name = "numWidth";
      this.numWidth.Size = new System.Drawing.Size(55, 20);
      this.numWidth.TabIndex = 3;
      this.numWidth.Value = new decimal(new int[] {
      120,
      0,
      0,
      0});
      this.numWidth.ValueChanged += new System.EventHandler(this.numWidth_ValueChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(160, 55);
      this.label4.Name = "label4";
      this.label4.TabIndex = 4;
      this.label4.Text = "Height:";
      // 
      // numHeight
      // 
      this.numHeight.Location = new System.Drawing.Point(210, 53);
      this.numHeight.Maximum = new decimal(new int[] {
      2000,
      0,
      0,
      0});
      this.numHeight.Minimum = new decimal(new int[] {
      1,
      0,
      0,
      0});
      this.numHeight.Name = "numHeight";
      this.numHeight.Size = new System.Drawing.Size(55, 20);
      this.numHeight.TabIndex = 5;
      this.numHeight.Value = new decimal(new int[] {
      90,
      0,
      0,
      0});
      this.numHeight.ValueChanged += new System.EventHandler(this.numHeight_ValueChanged);
      // 
      // StepPanelCustom
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.gbThumb);
      this.Controls.Add(this.cbThumb);
      this.Controls.Add(this.tbXML);
      this.Controls.Add(this.cbXML);
      this.Controls.Add(this.tbSWF);
      this.Controls.Add(this.cbSWF);
      this.Name = "StepPanelCustom";
      this.Controls.SetChildIndex(this.cbSWF, 0);
      this.Controls.SetChildIndex(this.tbSWF, 0);
      this.Controls.SetChildIndex(this.cbXML, 0);
      this.Controls.SetChildIndex(this.tbXML, 0);
      this.Controls.SetChildIndex(this.cbThumb, 0);
      this.Controls.SetChildIndex(this.gbThumb, 0);
      this.gbThumb.ResumeLayout(false);
      this.gbThumb.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
