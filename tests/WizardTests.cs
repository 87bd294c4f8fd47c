/*
 * Tests drive the ConfigurationWizard forms in this process, so their relative paths resolve
 * against the test output folder. The ConfigurationFile fixture writes the wizard's xml and a file
 * for it to copy, then loads the XmlConfigClass singleton. One test runs the program's Main on its
 * own STA thread and clicks through every step with Invoke. The other tests create FormWizard
 * directly on the test thread. The helpers find controls by name, press the accept button and
 * report which step panel is in front.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConfigurationWizard;
using Xunit;

namespace Tests
{
  /// <summary>
  /// Drives the wizard in this process, so its APP_PATH is this folder. Needs a display.
  /// </summary>
  public class WizardTests : IClassFixture<WizardTests.ConfigurationFile>
  {
    public class ConfigurationFile
    {
      public ConfigurationFile()
      {
        // The content "copy me" is checked after the wizard copies this file into sdk-config.
        File.WriteAllText(Path.Combine(AppPath, "copied.txt"), "copy me");
        File.WriteAllText(Path.Combine(AppPath, "ConfigurationWizard.xml"),
          "<ConfigurationWizardConfig><ConfigFolder>sdk-config</ConfigFolder><CopyFiles>" +
          "<CopyFile file=\"copied.txt\" toFolder=\"sdk-config\" /></CopyFiles></ConfigurationWizardConfig>");
        // Loaded now, before any test rewrites the file.
        Assert.Equal("sdk-config", XmlConfigClass.Instance.ConfigFolder);
      }
    }

    private static readonly string AppPath = AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>
    /// The search includes nested controls and takes the first match. It throws
    /// IndexOutOfRangeException when no control has the name.
    /// </summary>
    private static T Find<T>(Form form, string name) where T : Control
    {
      return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// The tests use the accept button as the Next and Finish button.
    /// </summary>
    private static void Next(Form form)
    {
      ((Button)form.AcceptButton).PerformClick();
    }

    private static int StepInFront(FormWizard form)
    {
      // The step in front is the panel at child index 0 in its parent's z-order. The result is -1
      // if no step panel is at index 0.
      return form.StepPanels.FindIndex(step => step.Parent.Controls.GetChildIndex(step) == 0);
    }

    [Fact]
    public void WalkingTheWizardWritesTheConfigurationAndCopiesTheFiles()
    {
      string configFolder = Path.Combine(AppPath, "sdk-config");
      if (Directory.Exists(configFolder)) Directory.Delete(configFolder, true);
      // Main is a static non-public method, so reflection is used to call it with no arguments. A
      // WinForms message loop needs an STA thread.
      Thread program = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
      // As a background thread, a hung wizard cannot keep the test process alive.
      program.IsBackground = true;
      program.SetApartmentState(ApartmentState.STA);
      program.Start();
      FormWizard form = null;
      // The loop polls every 100 ms, up to 300 times, about 30 s, for a visible FormWizard.
      for (int wait = 0; form == null && wait < 300; wait++)
      {
        Thread.Sleep(100);
        form = Application.OpenForms.OfType<FormWizard>().FirstOrDefault(f => f.Visible);
      }

      // Invoke runs these clicks on the form's UI thread and blocks until they finish, so the
      // values are set before each Next.
      form.Invoke((Action)(() =>
      {
        Next(form);
        Find<TextBox>(form, "tbFolder").Text = AppPath;
        Next(form);
        Find<RadioButton>(form, "rbSocket").Checked = true;
        Find<TextBox>(form, "tbHost").Text = "officehost";
        Find<NumericUpDown>(form, "numPort").Value = 8200;
        Next(form);
        Find<CheckBox>(form, "cbFlashOnly").Checked = true;
        Next(form);
        Find<CheckBox>(form, "cbSWF").Checked = true;
        Find<TextBox>(form, "tbSWF").Text = "movie";
        Find<ComboBox>(form, "cmbThumbType").SelectedItem = "PNG";
        Find<NumericUpDown>(form, "numWidth").Value = 200;
        Next(form);
        Find<CheckBox>(form, "cbLog").Checked = false;
        Next(form);
        Next(form);
      }));
      // Close: a question here would keep the program running.
      form.BeginInvoke((Action)(() => Next(form)));

      // Join succeeding within 30 s shows that the last Next ended the program.
      Assert.True(program.Join(TimeSpan.FromSeconds(30)));
      // Values the walk never sets, such as xmlName=index and thumbMaxHeight=90, come from the
      // wizard's defaults. ooLibPath is the folder typed on the second step.
      Assert.Equal("ooLibPath=" + AppPath + "\n\n" +
        "ooConnectionType=2\nooHostIP=officehost\nooHostPort=8200\n\n" +
        "ooClose=true\n\nTraces=false\n\nflashonly=true\n\n" +
        "customSwfName=true\nswfName=movie\n\ncustomXMLName=false\nxmlName=index\n\n" +
        "thumbCreation=true\nthumbType=png\nthumbMaxWidth=200\nthumbMaxHeight=90\n",
        File.ReadAllText(Path.Combine(configFolder, "office2flash.config")));
      // The CopyFile entry written by the fixture puts copied.txt into the config folder.
      Assert.Equal("copy me", File.ReadAllText(Path.Combine(configFolder, "copied.txt")));
    }

    [Fact]
    public void NextNeedsAnExistingOpenOfficeFolder()
    {
      using (FormWizard form = new FormWizard())
      {
        form.Show();
        // The first Next leaves step 0 for the folder step. There, Next stays disabled until the
        // text names an existing folder.
        Next(form);
        Button next = (Button)form.AcceptButton;
        TextBox folder = Find<TextBox>(form, "tbFolder");

        // Next starts disabled with the box as it is, stays disabled for a missing path, and turns
        // off again when the box is emptied.
        Assert.False(next.Enabled);
        folder.Text = Path.Combine(AppPath, "no-such-folder");
        Assert.False(next.Enabled);
        folder.Text = AppPath;
        Assert.True(next.Enabled);
        folder.Text = "";
        Assert.False(next.Enabled);
      }
    }

    [Fact]
    public void BackReturnsToTheStepLeft()
    {
      using (FormWizard form = new FormWizard())
      {
        form.Show();
        Next(form);
        Find<TextBox>(form, "tbFolder").Text = AppPath;
        // Five more presses move from step 1 to step 6, the last step, where the button reads
        // Finish.
        for (int step = 1; step < 6; step++) Next(form);
        Button next = (Button)form.AcceptButton;
        Assert.Equal(6, StepInFront(form));
        Assert.Equal("Finish", next.Text);

        Find<Button>(form, "btnBack").PerformClick();
        Assert.Equal(5, StepInFront(form));
        Assert.Equal("&Next >", next.Text);
        // Five more Backs reach step 0, where Back is disabled.
        for (int step = 5; step > 0; step--) Find<Button>(form, "btnBack").PerformClick();
        Assert.Equal(0, StepInFront(form));
        Assert.False(Find<Button>(form, "btnBack").Enabled);
      }
    }

    [Fact]
    public void WithoutAFileTheDefaultsAreWrittenAndOnlyTheSharedSettingsAreKept()
    {
      string file = Path.Combine(AppPath, "ConfigurationWizard.xml");
      // Deleting the file makes LoadFromXML create it with default values.
      File.Delete(file);

      XmlConfigClass defaults = XmlConfigClass.LoadFromXML();
      Assert.True(File.Exists(file));
      Assert.Equal("", defaults.ConfigFolder);
      Assert.Empty(defaults.CopyFiles);

      defaults.ConfigFolder = "cfg";
      defaults.CopyFiles.Add(new CopyFile("lib/a.dll", "bin"));
      defaults.OpenOfficeDownloadURL = "http://example.invalid/oo";
      defaults.OpenOfficeDirectory = "/opt/oo";
      defaults.OpenOfficeConnectionPort = 9000;
      defaults.SaveToXml();
      XmlConfigClass loaded = XmlConfigClass.LoadFromXML();

      Assert.Equal("cfg", loaded.ConfigFolder);
      Assert.Equal("lib/a.dll", loaded.CopyFiles.Single().File);
      Assert.Equal("bin", loaded.CopyFiles.Single().ToFolder);
      Assert.Equal("http://example.invalid/oo", loaded.OpenOfficeDownloadURL);
      // After save and reload, the config folder, copy list and download URL are kept. The folder
      // is null and the port is 8100, not the values that were set.
      Assert.Null(loaded.OpenOfficeDirectory);
      Assert.Equal(8100, loaded.OpenOfficeConnectionPort);
    }
  }
}
