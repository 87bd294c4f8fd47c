using System;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  static class Program
  {
    /// <summary>
    /// The program's folder.
    /// </summary>
    internal static string APP_PATH = AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>
    /// Path and text of office2flash.config, built by StepPanel5 and written by StepPanel6.
    /// </summary>
    internal static string configSDKPath;
    internal static string configText;

    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(FormWizard.Instance);
    }
  }
}
