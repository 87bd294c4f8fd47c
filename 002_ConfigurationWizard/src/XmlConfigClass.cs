/*
 * Wizard settings held as a lazily loaded singleton. Only the four properties without XmlIgnore
 * are read from and written to ConfigurationWizard.xml beside the executable: the two download
 * URLs, ConfigFolder and CopyFiles. The rest start from constructor defaults on every run and are
 * changed by the step panels. LoadFromXML reads the file, or writes a default one when the file is
 * missing or unreadable. CopyFile entries are stored as XML attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ConfigurationWizard
{
  #region XmlConfigClass
  [XmlType(TypeName = "ConfigurationWizardConfig")]
  public class XmlConfigClass
  {
    // Constants
    static readonly string FILE_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigurationWizard.xml");

    // Members
    private static XmlConfigClass _instance = null;

    #region Properties

    /// <summary>
    /// The first access loads the file, which may show an error box and may create or overwrite
    /// ConfigurationWizard.xml.
    /// </summary>
    internal static XmlConfigClass Instance { get { if (_instance == null) _instance = LoadFromXML(); return _instance; } }

    #region Not serialize

    /// <summary>
    /// XmlIgnore properties are never saved; after loading, they keep the values the constructor
    /// gives them.
    /// </summary>
    [XmlIgnoreAttribute()]
    public string OpenOfficeDirectory { get; set; }
    [XmlIgnoreAttribute()]
    public bool CloseOpenOfficeAfterConverting { get; set; }
    [XmlIgnoreAttribute()]
    public int OpenOfficeConnectionType { get; set; }
    [XmlIgnoreAttribute()]
    public string OpenOfficeConnectionHost { get; set; }
    [XmlIgnoreAttribute()]
    public int OpenOfficeConnectionPort { get; set; }
    [XmlIgnoreAttribute()]
    public bool OpenOfficeEnableLog { get; set; }
    [XmlIgnoreAttribute()]
    public bool OpenOfficeFlashOnly { get; set; }
    [XmlIgnoreAttribute()] 
    public bool OpenOfficeSWFCustom { get; set; }
    [XmlIgnoreAttribute()]
    public string OpenOfficeSWFCustomName { get; set; }
    [XmlIgnoreAttribute()]
    public bool OpenOfficeXMLCustom { get; set; }
    [XmlIgnoreAttribute()]
    public string OpenOfficeXMLCustomName { get; set; }
    [XmlIgnoreAttribute()]
    public bool OpenOfficeThumb { get; set; }
    [XmlIgnoreAttribute()]
    public string OpenOfficeThumbType { get; set; }
    [XmlIgnoreAttribute()]
    public int OpenOfficeThumbWidth { get; set; }
    [XmlIgnoreAttribute()]
    public int OpenOfficeThumbHeight { get; set; }

    #endregion Not serialize

    /// <summary>
    /// Url for downloading OpenOffice
    /// </summary>
    public string OpenOfficeDownloadURL { get; set; }
    /// <summary>
    /// Url for downloading OpenOffice Portable
    /// </summary>
    public string OpenOfficePortableDownloadURL { get; set; }

    /// <summary>
    /// Directory with source to home directory of selvorix Office2Flash SDK
    /// </summary>
    public string ConfigFolder { get; set; }

    /// <summary>
    /// Files for copy
    /// </summary>
    public List<CopyFile> CopyFiles { get; set; }

    /// <summary>
    /// Values by default
    /// </summary>
    public XmlConfigClass()
    {
      // XmlSerializer calls this constructor before filling in values, so any serialized property
      // missing from the file keeps the default set here.
      CloseOpenOfficeAfterConverting = true;
      OpenOfficeConnectionType = 1;
      OpenOfficeConnectionHost = "127.0.0.1";
      OpenOfficeConnectionPort = 8100;

      OpenOfficeEnableLog = true;

      OpenOfficeFlashOnly = false;
      OpenOfficeSWFCustom = false;
      OpenOfficeSWFCustomName = "output";
      OpenOfficeXMLCustom = false;
      OpenOfficeXMLCustomName = "index";
      OpenOfficeThumb = true;
      OpenOfficeThumbType = "jpeg";
      OpenOfficeThumbWidth = 120;
      OpenOfficeThumbHeight = 90;
      OpenOfficeDownloadURL = "http://download.openoffice.org/index.html";
      OpenOfficePortableDownloadURL = "http://downloads.sourceforge.net/portableapps/OpenOfficePortable_3.2.0_English.paf.exe?download";

      ConfigFolder = "";
      CopyFiles = new List<CopyFile>();
    }
    #endregion Properties

    #region Functions

    /// <summary>
    /// Load XmlConfigClass class from ConfigurationWizard.xml file. Create file by default otherwise.
    /// </summary>
    internal static XmlConfigClass LoadFromXML()
    {
      XmlConfigClass config = null;
      System.IO.StreamReader sr = null;

      try
      {
        // A missing file is created with defaults, so a later run finds a file to edit.
        if (!File.Exists(FILE_PATH))
        {
          XmlConfigClass newConfig = new XmlConfigClass();
          newConfig.SaveToXml();

          return newConfig;
        }

        // On success, the finally block closes the reader before config is returned.
        XmlSerializer serializer = new XmlSerializer(typeof(XmlConfigClass));
        sr = new System.IO.StreamReader(FILE_PATH);
        config = (XmlConfigClass)serializer.Deserialize(sr);

      }
      catch 
      {
        // Any failure, such as malformed XML or no read access, shows an error owned by
        // FormWizard.Instance, which builds the form if it does not exist yet.
        MessageBox.Show(FormWizard.Instance, "ConfigurationWizard.xml reading error.",
              "Configuration Wizard Error",
              MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Closed here so the file is no longer open when SaveToXml overwrites the unreadable file
        // with defaults; closing again in finally has no further effect.
        if (sr != null) sr.Close();

        XmlConfigClass newConfig = new XmlConfigClass();
        newConfig.SaveToXml();

        return newConfig;
      }
      finally
      {
        if (sr != null) sr.Close();
      }
      return config;
    }

    /// <summary>
    /// Save settings to ConfigurationWizard.xml file
    /// </summary>
    internal void SaveToXml()
    {
      try
      {
        // Exceptions are swallowed, so a failed write leaves no message and the caller gets no
        // sign of it.
        XmlSerializer serializer = new XmlSerializer(typeof(XmlConfigClass));
        System.IO.StreamWriter sw = new System.IO.StreamWriter(FILE_PATH);
        serializer.Serialize(sw, this);
        sw.Close();
      }
      catch { }
    }
    #endregion Functions

  }
  #endregion XmlConfigClass

  #region CopyFile & CopyFiles

  /// <summary>
  /// For copy files references
  /// </summary>
  public class CopyFile
  {
    /// <summary>
    /// Stored as attributes of each item element: file is the source relative to the base
    /// directory, toFolder the target folder.
    /// </summary>
    [XmlAttribute("file")]
    public string File { get; set; }
    [XmlAttribute("toFolder")]
    public string ToFolder { get; set; }

    public CopyFile() { }
    public CopyFile(string file, string toFolder)
    {
      File = file;
      ToFolder = toFolder;
    }
  }

  /// <summary>
  /// A named List&lt;CopyFile&gt; that adds no members.
  /// </summary>
  public class CopyFiles : List<CopyFile>
  {
    public CopyFiles() : base() { }
  }

  #endregion CopyFile & CopyFiles
}
