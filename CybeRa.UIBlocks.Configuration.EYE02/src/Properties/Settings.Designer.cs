namespace CybeRa.UIBlocks.Configuration.EYE02.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:60361/ConfigurationConnectorService.asmx")]
        public string CybeRa_UIBlocks_Configuration_EYE02_CybeRaServer_ConfigurationConnector_ConfigurationConnectorService {
            get {
                return ((string)(this["CybeRa_UIBlocks_Configuration_EYE02_CybeRaServer_ConfigurationC" +
                        "onnector_ConfigurationConnectorService"]));
            }
        }
    }
}
