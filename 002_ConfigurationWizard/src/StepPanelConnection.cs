/*
 * Connection-type step: each control change is written straight into XmlConfigClass.Instance, with
 * boot stored as type 1 and socket as type 2. The socket host and port group is enabled only while
 * socket is chosen. The designer defaults match XmlConfigClass's defaults, but the stored values
 * are never read back into the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  public class StepPanelConnection : StepPanelHeader
  {
    private GroupBox gbSocket;
    private Label label2;
    private TextBox tbHost;
    private Label label3;
    private RadioButton rbBoot;
    private RadioButton rbSocket;
    private NumericUpDown numPort;

    private System.ComponentModel.IContainer components = null;

    // Constructor
    public StepPanelConnection()
      : base()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Shared by both radio buttons; it runs for the one being unchecked too, and gives the same
    /// result each time.
    /// </summary>
    private void rbCheckedChanged(object sender, EventArgs e)
    {
      gbSocket.Enabled = rbSocket.Checked;

      if (rbBoot.Checked) XmlConfigClass.Instance.OpenOfficeConnectionType = 1;
      else XmlConfigClass.Instance.OpenOfficeConnectionType = 2;

    }

    private void tbHost_TextChanged(object sender, EventArgs e)
    {
      XmlConfigClass.Instance.OpenOfficeConnectionHost = tbHost.Text;
    }

    private void numPort_ValueChanged(object sender, EventArgs e)
    {
      try
      {
        // numPort has no decimal places and stays in 1001..60000, so 8100m becomes "8100" and then
        // 8100; on a parse failure the previous port is kept.
        XmlConfigClass.Instance.OpenOfficeConnectionPort = int.Parse(numPort.Value.ToString());
      }
      catch { }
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
            this.rbBoot = new System.Windows.Forms.RadioButton();
            this.rbSocket = new System.Windows.Forms.RadioButton();
            this.gbSocket = new System.Windows.Forms.GroupBox();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbHost = new System.Windows.Forms.TextBox();
            this.gbSocket.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStepDetails
            // 
            this.lblStepDetails.Size = new System.Drawing.Size(164, 13);
            this.lblStepDetails.Text = "Set OpenOffice Connection Type";
            // 
            // lblStepTitle
            // 
            this.lblStepTitle.Size = new System.Drawing.Size(121, 13);
            this.lblStepTitle.Text = "OpenOffice Settings";
            // 
            // rbBoot
            // 
            this.rbBoot.AutoSize = true;
            this.rbBoot.Checked = true;
            this.rbBoot.Location = new System.Drawing.Point(29, 101);
            this.rbBoot.Name = "rbBoot";
            this.rbBoot.Size = new System.Drawing.Size(197, 17);
            this.rbBoot.TabIndex = 7;
            this.rbBoot.TabStop = true;
            this.rbBoot.Text = "Boot (load OpenOffice automatically)";
            this.rbBoot.UseVisualStyleBackColor = true;
            this.rbBoot.CheckedChanged += new System.EventHandler(this.rbCheckedChanged);
            // 
            // rbSocket
            // 
            this.rbSocket.AutoSize = true;
            this.rbSocket.Location = new System.Drawing.Point(29, 124);
            this.rbSocket.Name = "rbSocket";
            this.rbSocket.Size = new System.Drawing.Size(281, 17);
            this.rbSocket.TabIndex = 9;
            this.rbSocket.Text = "Socket (load OpenOffice manually and accept socket)";
            this.rbSocket.UseVisualStyleBackColor = true;
            this.rbSocket.CheckedChanged += new System.EventHandler(this.rbCheckedChanged);
            // 
            // gbSocket
            // 
            this.gbSocket.Controls.Add(this.numPort);
            this.gbSocket.Controls.Add(this.label3);
            this.gbSocket.Controls.Add(this.label2);
            this.gbSocket.Controls.Add(this.tbHost);
            this.gbSocket.Enabled = false;
            this.gbSocket.Location = new System.Drawing.Point(29, 147);
            this.gbSocket.Name = "gbSocket";
            this.gbSocket.Size = new System.Drawing.Size(395, 99);
            this.gbSocket.TabIndex = 10;
            this.gbSocket.TabStop = false;
            this.gbSocket.Text = "Socket settings";
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(73, 55);
            this.numPort.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.numPort.Minimum = new decimal(new int[] {
            1001,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(55, 20);
            this.numPort.TabIndex = 7;
            this.numPort.Value = new decimal(new int[] {
            8100,
            0,
            0,
            0});
            this.numPort.ValueChanged += new System.EventHandler(this.numPort_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Host port:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Host IP:";
            // 
            // tbHost
            // 
            this.tbHost.Location = new System.Drawing.Point(73, 28);
            this.tbHost.Name = "tbHost";
            this.tbHost.Size = new System.Drawing.Size(165, 20);
            this.tbHost.TabIndex = 0;
            this.tbHost.Text = "127.0.0.1";
            this.tbHost.TextChanged += new System.EventHandler(this.tbHost_TextChanged);
            // 
            // StepPanelConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.gbSocket);
            this.Controls.Add(this.rbSocket);
            this.Controls.Add(this.rbBoot);
            this.Name = "StepPanelConnection";
            this.Controls.SetChildIndex(this.rbBoot, 0);
            this.Controls.SetChildIndex(this.rbSocket, 0);
            this.Controls.SetChildIndex(this.gbSocket, 0);
            this.gbSocket.ResumeLayout(false);
            this.gbSocket.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
  }
}
