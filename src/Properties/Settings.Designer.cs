namespace TALVITOR.ExamClient.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance;
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        /// <summary>
        /// Gets or sets the dbname setting.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Configuration.DefaultSettingValue("..\\..\\..\\..\\data\\ttdata.mdb")]
        public string dbname {
            get {
                return ((string)(this[nameof(dbname)]));
            }
            set {
                this[nameof(dbname)] = value;
            }
        }
        static Settings() {
            defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        }
    }
}
