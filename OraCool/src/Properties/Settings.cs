/*
 * Holds the user's stored options as typed properties over ApplicationSettingsBase. Each property
 * reads and writes the base indexer under its own name. When no stored value exists, the
 * property's DefaultSettingValue text is converted to the property's type. One shared instance,
 * reached through Default, serves the whole program. Because every setting is user-scoped, changed
 * values persist per user only when Save is called, and the saving handler registered in the
 * constructor runs before anything is written.
 */
namespace OraCool.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Created once, when the class is first used. SettingsBase.Synchronized marks this same
        /// instance as synchronized and hands it back, which is why the cast back to Settings
        /// holds.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));

        public Settings() {
            // Hooking SettingsSaving in the constructor means every instance, the shared one
            // included, runs SettingsSavingEventHandler before each Save, with no setup needed
            // from callers.
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }

        /// <summary>
        /// Sets each value to itself before saving, so that a value never set in this run is
        /// written as it is (its default) and not empty. Saving is never cancelled here.
        /// </summary>
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // Properties lists the settings declared on this class. Reading a value through the
            // indexer loads it from the user's stored values, or from its default if none is
            // stored, the first time it is needed.
            foreach (global::System.Configuration.SettingsProperty property in this.Properties) {
                // Each assignment also raises SettingChanging and PropertyChanged on the base
                // class, so any handler attached to those events sees every setting once per save.
                this[property.Name] = this[property.Name];
            }
        }

        /// <summary>
        /// All callers share this one instance. A value written through it is seen at once by every
        /// other reader in the process, but it stays in memory only until Save stores it.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Date format text, held as a plain string. Nothing here parses or checks it, so whatever
        /// text is stored is read back unchanged, and the given mask applies until the user changes
        /// it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YYYY/MM/DD HH24:MI:SS")]
        public string DateFormat {
            get {
                // The key string must equal the property name. The base class builds its list of
                // settings from these declarations and the indexer looks values up by that text,
                // so a mismatched key throws SettingsPropertyNotFoundException.
                return ((string)(this["DateFormat"]));
            }
            set {
                // Assigning through the indexer raises SettingChanging, which a handler can
                // cancel. Otherwise it stores the value in memory and marks it to be written at
                // the next Save.
                this["DateFormat"] = value;
            }
        }
        
        /// <summary>
        /// BindName1 through BindName9 plus BindName0 form a set of ten string settings. Each
        /// defaults to Bind followed by its own digit, so with nothing stored, BindName1 reads as
        /// Bind1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind1")]
        public string BindName1 {
            get {
                return ((string)(this["BindName1"]));
            }
            set {
                this["BindName1"] = value;
            }
        }
        
        /// <summary>
        /// Same pattern as BindName1, with its own key and a default of Bind2. Changing one bind
        /// name leaves the others untouched, because each has a separate stored value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind2")]
        public string BindName2 {
            get {
                return ((string)(this["BindName2"]));
            }
            set {
                this["BindName2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind3")]
        public string BindName3 {
            get {
                return ((string)(this["BindName3"]));
            }
            set {
                this["BindName3"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind4")]
        public string BindName4 {
            get {
                return ((string)(this["BindName4"]));
            }
            set {
                this["BindName4"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind5")]
        public string BindName5 {
            get {
                return ((string)(this["BindName5"]));
            }
            set {
                this["BindName5"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind6")]
        public string BindName6 {
            get {
                return ((string)(this["BindName6"]));
            }
            set {
                this["BindName6"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind7")]
        public string BindName7 {
            get {
                return ((string)(this["BindName7"]));
            }
            set {
                this["BindName7"] = value;
            }
        }
        
        /// <summary>
        /// Like the other bind names, any text may be stored here, the empty string included. No
        /// check in this class keeps the ten names distinct from one another.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind8")]
        public string BindName8 {
            get {
                return ((string)(this["BindName8"]));
            }
            set {
                this["BindName8"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind9")]
        public string BindName9 {
            get {
                return ((string)(this["BindName9"]));
            }
            set {
                this["BindName9"] = value;
            }
        }
        
        /// <summary>
        /// BindName0 is declared after BindName9, but declaration order has no effect here. Lookup
        /// goes by the key string alone, and it defaults to Bind0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bind0")]
        public string BindName0 {
            get {
                return ((string)(this["BindName0"]));
            }
            set {
                this["BindName0"] = value;
            }
        }
        
        /// <summary>
        /// The default text True is converted to the bool true, so auto commit is on for a user
        /// until a false value is saved.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoCommit {
            get {
                // The unboxing cast needs the stored object to be a bool exactly. This holds
                // because the base class converts stored and default values to the declared
                // property type.
                return ((bool)(this["AutoCommit"]));
            }
            set {
                this["AutoCommit"] = value;
            }
        }
        
        /// <summary>
        /// LoginName, LoginPwd and LoginSID each start with no value for a new user. Being
        /// user-scoped, whatever is assigned to them is stored as given in that user's settings
        /// when Save runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginName {
            get {
                return ((string)(this["LoginName"]));
            }
            set {
                this["LoginName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginPwd {
            get {
                return ((string)(this["LoginPwd"]));
            }
            set {
                this["LoginPwd"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoginSID {
            get {
                return ((string)(this["LoginSID"]));
            }
            set {
                this["LoginSID"] = value;
            }
        }
        
        /// <summary>
        /// Integer setting whose default text 2000 is converted to the int 2000. No range is
        /// enforced here, so zero or negative values are stored and returned as given.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int ConsoleBuffer {
            get {
                // The (int) unboxing cast relies on the base having converted the value to Int32;
                // a value of any other boxed numeric type would throw InvalidCastException.
                return ((int)(this["ConsoleBuffer"]));
            }
            set {
                this["ConsoleBuffer"] = value;
            }
        }
        
        /// <summary>
        /// Font family name kept as text. Nothing here checks that a font of that name exists; the
        /// stored string is simply returned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ＭＳ ゴシック")]
        public string FontName {
            get {
                return ((string)(this["FontName"]));
            }
            set {
                this["FontName"] = value;
            }
        }
        
        /// <summary>
        /// The default text 9 becomes the float 9.0. The (float) unboxing cast needs a boxed
        /// Single, which the base class supplies because the declared type is float.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9")]
        public float FontSize {
            get {
                return ((float)(this["FontSize"]));
            }
            set {
                this["FontSize"] = value;
            }
        }
        
        /// <summary>
        /// Integer setting with a default of 4. Like ConsoleBuffer, it has no range check in this
        /// class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int TabValue {
            get {
                return ((int)(this["TabValue"]));
            }
            set {
                this["TabValue"] = value;
            }
        }
        
        /// <summary>
        /// aWordSel, aBfCom, aSgl, aDbl, aAfCom, ARet and AClip are independent user-scoped flags,
        /// each False by default. Nothing in this class links one flag's value to another's.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool aWordSel {
            get {
                return ((bool)(this["aWordSel"]));
            }
            set {
                this["aWordSel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool aBfCom {
            get {
                return ((bool)(this["aBfCom"]));
            }
            set {
                this["aBfCom"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool aSgl {
            get {
                return ((bool)(this["aSgl"]));
            }
            set {
                this["aSgl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool aDbl {
            // Like the other flags, this is read back as a bool by unboxing. Setting it raises the
            // same change events as every other setting here.
            get {
                return ((bool)(this["aDbl"]));
            }
            set {
                this["aDbl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool aAfCom {
            get {
                return ((bool)(this["aAfCom"]));
            }
            set {
                this["aAfCom"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ARet {
            get {
                return ((bool)(this["ARet"]));
            }
            set {
                this["ARet"] = value;
            }
        }
        
        /// <summary>
        /// Last declared setting. As with every property above, its key string must match the
        /// property name exactly for the indexer to find it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AClip {
            get {
                return ((bool)(this["AClip"]));
            }
            set {
                this["AClip"] = value;
            }
        }
    }
}
