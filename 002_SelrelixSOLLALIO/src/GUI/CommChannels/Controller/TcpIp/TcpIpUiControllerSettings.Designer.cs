namespace Selrelix.SOLLALIO.GUI.CommChannels.Controller.TcpIp {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class TcpIpUiControllerSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static TcpIpUiControllerSettings defaultInstance = ((TcpIpUiControllerSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new TcpIpUiControllerSettings())));
        
        public static TcpIpUiControllerSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string IpAddress {
            get {
                return ((string)(this["IpAddress"]));
            }
            set {
                this["IpAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4945")]
        public string Port {
            get {
                return ((string)(this["Port"]));
            }
            set {
                this["Port"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UdpChecked {
            get {
                return ((bool)(this["UdpChecked"]));
            }
            set {
                this["UdpChecked"] = value;
            }
        }
    }
}
