namespace Selrelix.SOLLALIO.EmbeddedORB.Communication.Defaults
{
  /// <summary>
  /// Communication defaults; the baud rates offered by the serial and USB channels (the same list
  /// as the ConnectionWindow's).
  /// </summary>
  internal sealed partial class CommunicationSettings : global::System.Configuration.ApplicationSettingsBase
  {
    private static CommunicationSettings defaultInstance = ((CommunicationSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new CommunicationSettings())));

    public static CommunicationSettings Default
    {
      get
      {
        return defaultInstance;
      }
    }

    [global::System.Configuration.ApplicationScopedSettingAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>1200</string>\r\n  <string>2400</string>\r\n  <string>4800</string>\r\n  <string>9600</string>\r\n  <string>19200</string>\r\n  <string>38400</string>\r\n  <string>57600</string>\r\n  <string>115200</string>\r\n</ArrayOfString>")]
    public global::System.Collections.Specialized.StringCollection SerialPortBautrates
    {
      get
      {
        return ((global::System.Collections.Specialized.StringCollection)(this["SerialPortBautrates"]));
      }
    }
  }
}
