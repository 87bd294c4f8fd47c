/*
 * Hosts a fixed sequence of step panels in one dialog and moves between them with Next and Back.
 * The constructor docks every step into the container, gives each a back reference through
 * FormMain and shows the first one. Next adds the current step's StepInc to _index and stores the
 * old index in the target step's StepDec, so Back returns to whichever step actually led there,
 * even when steps were skipped. Steps relabel, enable or hide the buttons through the internal
 * setters. Once _isFinish is set, Next closes the form without the exit prompt; otherwise closing
 * asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ConfigurationWizard
{
    public class FormWizard : Form
    {
        // Members
        private Button btnClose;
        private Button btnNext;
        private Button btnBack;
        private Panel panelStepContainer;
        private Label label1;
        /// <summary>
        /// Position in StepPanels of the step now shown; it starts at 0, the first step added in
        /// the constructor.
        /// </summary>
        private int _index = 0;

        /// <summary>
        /// When true, Next closes the form and FormClosing skips the confirmation; it is internal
        /// so step panels can set it.
        /// </summary>
        internal bool _isFinish = false;

        private static FormWizard _instance = null;
        /// <summary>
        /// Created on first access; the constructor does not assign _instance, so a form made with
        /// new is a different object from this one.
        /// </summary>
        public static FormWizard Instance { get { if (_instance == null) _instance = new FormWizard(); return _instance; } }

        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWizard));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.panelStepContainer = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(362, 312);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(275, 312);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "&Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(200, 312);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "< &Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // panelStepContainer
            // 
            this.panelStepContainer.BackColor = System.Drawing.SystemColors.Control;
            this.panelStepContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelStepContainer.Location = new System.Drawing.Point(0, 0);
            this.panelStepContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelStepContainer.Name = "panelStepContainer";
            this.panelStepContainer.Size = new System.Drawing.Size(449, 300);
            this.panelStepContainer.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(0, 300);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(449, 2);
            this.label1.TabIndex = 5;
            this.label1.Text = "label1";
            // 
            // FormWizard
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(449, 347);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelStepContainer);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "selvorix Office2Flash SDK - Configuration Wizard";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWizard_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        // Constructor
        public FormWizard()
        {
            // Window inicialization
            InitializeComponent();

            // Initialize header steps
            StepPanels = new System.Collections.Generic.List<StepPanelBase>();
            // List order defines the indexes that StepInc and StepDec count in, so reordering
            // these lines changes where Next and Back land.
            StepPanels.Add(new StepPanel1());
            StepPanels.Add(new StepPanel4());
            StepPanels.Add(new StepPanelConnection());    // connection
            StepPanels.Add(new StepPanel3());
            StepPanels.Add(new StepPanelCustom());
            StepPanels.Add(new StepPanelLog());     // Log
            StepPanels.Add(new StepPanel5());    // finish info
            StepPanels.Add(new StepPanel6());

            // FormMain is assigned before any step is shown, because ShowAndInit in a step may
            // call the button setters on this form.
            foreach (StepPanelBase step in StepPanels)
            {
                step.FormMain = this;
                panelStepContainer.Controls.Add(step);
                step.Dock = DockStyle.Fill;
            }

            // Opening first step
            StepPanels[0].ShowAndInit();

            // Refresh button selected
            btnNext.Select();
        }

        public List<StepPanelBase> StepPanels { get; private set; }

        #region Button events

        private void UpdateStep()
        {
            StepPanels[_index].ShowAndInit();
        }

        internal void SetNextState(bool state)
        {
            btnNext.Enabled = state;
        }

        internal void SetBackState(bool state)
        {
            btnBack.Enabled = state;
        }

        internal void SetCancelVisibility(bool visible)
        {
            btnClose.Visible = visible;
        }

        internal void SetBackVisibility(bool visible)
        {
            btnBack.Visible = visible;
        }

        internal void SetNextVisibility(bool visible)
        {
            btnNext.Visible = visible;
        }

        internal void SetBackText(String text)
        {
            btnBack.Text = text;
        }

        internal void SetNextText(String text)
        {
            btnNext.Text = text;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (_isFinish)
            {
                Close();
            }
            else
            {
                // Example: at index 2 with StepInc 2, Next moves to 4 and sets
                // StepPanels[4].StepDec to 2, so Back from step 4 returns to step 2.
                int prev = _index;
                _index += StepPanels[_index].StepInc;
                StepPanels[_index].StepDec = prev;

                UpdateStep();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Back jumps to the recorded predecessor rather than to _index - 1.
            _index = StepPanels[_index].StepDec;

            UpdateStep();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for Cancel, the Escape key (CancelButton) and the window close box alike;
            // answering No cancels the close, Yes lets it proceed.
            if (!_isFinish)
            if ((Exit() == System.Windows.Forms.DialogResult.No)) e.Cancel = true;
        }

        private System.Windows.Forms.DialogResult Exit()
        {
           return MessageBox.Show(this,
              "Configuration is not complete.\n\nYou may run configuration again at another time.\n\nExit Configuration Wizard?",
              "Exit Configuration Wizard",
              MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        #endregion
    }
}
