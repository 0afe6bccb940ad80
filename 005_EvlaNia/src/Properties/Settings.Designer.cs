namespace EvlaNia.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single instance so that reads from several threads go through a
        /// lock.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Callers use this one shared instance, so every read goes through the synchronized
        /// wrapper.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application-scoped, so there is no setter. The value comes from the app config file, and
        /// the default below applies only when the file has no entry.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://portal.example/_vti_bin/Copy.asmx")]
        public string EvlaNia_SP_Copy_Copy {
            get {
                return ((string)(this["EvlaNia_SP_Copy_Copy"]));
            }
        }
        
        /// <summary>
        /// Same pattern as above: each service address can be overridden in config without
        /// rebuilding.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://portal.example/_vti_bin/Dws.asmx")]
        public string EvlaNia_WebReference_Dws {
            get {
                return ((string)(this["EvlaNia_WebReference_Dws"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://portal.example/_vti_bin/Lists.asmx")]
        public string EvlaNia_SP_Lists_Lists {
            get {
                return ((string)(this["EvlaNia_SP_Lists_Lists"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://portal.example/_vti_bin/SiteData.asmx")]
        public string EvlaNia_SP_SiteData_SiteData {
            get {
                return ((string)(this["EvlaNia_SP_SiteData_SiteData"]));
            }
        }
    }
}
