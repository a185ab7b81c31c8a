namespace AlvoVex.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.4.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=workstation.example;Initial Catalog=TelriRia_Library;Persist Security Info=True;User " +
            "ID=sa;MultipleActiveResultSets=True")]
        public string TelriRia_LibraryConnectionString {
            get {
                return ((string)(this["TelriRia_LibraryConnectionString"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=workstation.example;Initial Catalog=TelriRia_Library;Persist Security Info=True;User " +
            "ID=sa;MultipleActiveResultSets=True")]
        public string TelriRia_LibraryConnectionString1 {
            get {
                return ((string)(this["TelriRia_LibraryConnectionString1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=sql-server.example;Initial Catalog=TelriRia_Library;Persist Security Info=True;Use" +
            "r ID=sa;MultipleActiveResultSets=True")]
        public string TelriRia_LibraryConnectionString2 {
            get {
                return ((string)(this["TelriRia_LibraryConnectionString2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=sql-server.example;Initial Catalog=TelriRia_Library;Persist Security Info=True;Use" +
            "r ID=sa")]
        public string TelriRia_LibraryConnectionString3 {
            get {
                return ((string)(this["TelriRia_LibraryConnectionString3"]));
            }
        }
    }
}
