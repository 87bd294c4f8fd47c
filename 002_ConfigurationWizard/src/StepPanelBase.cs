using System;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  /// <summary>
  /// A step of the wizard. FormWizard moves forward by StepInc and back to StepDec.
  /// </summary>
  public class StepPanelBase : UserControl
  {
    // Constructor
    public StepPanelBase()
    {
      StepInc = 1;
    }

    public FormWizard FormMain { get; set; }

    /// <summary>
    /// How many steps Next moves forward from this one.
    /// </summary>
    public int StepInc { get; set; }

    /// <summary>
    /// The step Back returns to, recorded by FormWizard on arrival.
    /// </summary>
    public int StepDec { get; set; }

    /// <summary>
    /// Brings the step to the front and resets the buttons that another step may have changed.
    /// </summary>
    public virtual void ShowAndInit()
    {
      BringToFront();
      FormMain.SetNextText("&Next >");
      FormMain.SetNextState(true);
      FormMain.SetBackState(FormMain.StepPanels.IndexOf(this) > 0);
    }
  }
}
