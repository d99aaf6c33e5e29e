namespace BinTA.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        // Sets each value to itself before saving, so that a value never set in this run is written
        // as it is (its default) and not empty.
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                this[property.Name] = this[property.Name];
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Font InfoFont {
            get {
                return ((global::System.Drawing.Font)(this["InfoFont"]));
            }
            set {
                this["InfoFont"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color InfoColor {
            get {
                return ((global::System.Drawing.Color)(this["InfoColor"]));
            }
            set {
                this["InfoColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size InfoSize {
            get {
                return ((global::System.Drawing.Size)(this["InfoSize"]));
            }
            set {
                this["InfoSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color InfoTxtColor {
            get {
                return ((global::System.Drawing.Color)(this["InfoTxtColor"]));
            }
            set {
                this["InfoTxtColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Drawing.Color InfoBkColor {
            get {
                return ((global::System.Drawing.Color)(this["InfoBkColor"]));
            }
            set {
                this["InfoBkColor"] = value;
            }
        }
    }
}
