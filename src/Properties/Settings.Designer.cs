namespace main.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：D:/cc；；")]
        public string rootpath {
            get {
                return ((string)(this["rootpath"]));
            }
            set {
                this["rootpath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：10.44.162.239；；")]
        public string dbhost {
            get {
                return ((string)(this["dbhost"]));
            }
            set {
                this["dbhost"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：3306；；")]
        public string dbport {
            get {
                return ((string)(this["dbport"]));
            }
            set {
                this["dbport"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：ucc0000；；")]
        public string dbuid {
            get {
                return ((string)(this["dbuid"]));
            }
            set {
                this["dbuid"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：****；；")]
        public string dbpass {
            get {
                return ((string)(this["dbpass"]));
            }
            set {
                this["dbpass"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：ucc000；；")]
        public string dbname {
            get {
                return ((string)(this["dbname"]));
            }
            set {
                this["dbname"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：True；；")]
        public string picaccess {
            get {
                return ((string)(this["picaccess"]));
            }
            set {
                this["picaccess"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：；；")]
        public string ccdpicpath0 {
            get {
                return ((string)(this["ccdpicpath0"]));
            }
            set {
                this["ccdpicpath0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：CCD；；")]
        public string ccdpicfnpre {
            get {
                return ((string)(this["ccdpicfnpre"]));
            }
            set {
                this["ccdpicfnpre"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：禁用；；")]
        public string ccdautoname {
            get {
                return ((string)(this["ccdautoname"]));
            }
            set {
                this["ccdautoname"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：D:/cc/image；；")]
        public string ccdpicpath {
            get {
                return ((string)(this["ccdpicpath"]));
            }
            set {
                this["ccdpicpath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：2:目镜视野；；")]
        public string countmode {
            get {
                return ((string)(this["countmode"]));
            }
            set {
                this["countmode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：10；；")]
        public string sqno {
            get {
                return ((string)(this["sqno"]));
            }
            set {
                this["sqno"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：100；；")]
        public string totsqno {
            get {
                return ((string)(this["totsqno"]));
            }
            set {
                this["totsqno"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：0.1；；")]
        public string countingvol {
            get {
                return ((string)(this["countingvol"]));
            }
            set {
                this["countingvol"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：100；；")]
        public string fvno {
            get {
                return ((string)(this["fvno"]));
            }
            set {
                this["fvno"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：100；；")]
        public string totfvno {
            get {
                return ((string)(this["totfvno"]));
            }
            set {
                this["totfvno"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：0.1208；；")]
        public string totfvvol {
            get {
                return ((string)(this["totfvvol"]));
            }
            set {
                this["totfvvol"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：19.51；；")]
        public string rulerlength {
            get {
                return ((string)(this["rulerlength"]));
            }
            set {
                this["rulerlength"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：7；；")]
        public string ccnday {
            get {
                return ((string)(this["ccnday"]));
            }
            set {
                this["ccnday"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：100；；")]
        public string blknline {
            get {
                return ((string)(this["blknline"]));
            }
            set {
                this["blknline"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：Chinese；；")]
        public string taxlang {
            get {
                return ((string)(this["taxlang"]));
            }
            set {
                this["taxlang"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：bing；；")]
        public string picsearch {
            get {
                return ((string)(this["picsearch"]));
            }
            set {
                this["picsearch"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：cc；；")]
        public string ccdfnpre {
            get {
                return ((string)(this["ccdfnpre"]));
            }
            set {
                this["ccdfnpre"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：jpg；；")]
        public string ccdfnformat {
            get {
                return ((string)(this["ccdfnformat"]));
            }
            set {
                this["ccdfnformat"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：；；")]
        public string ccdprocname {
            get {
                return ((string)(this["ccdprocname"]));
            }
            set {
                this["ccdprocname"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：5；；")]
        public string datasaveinterval {
            get {
                return ((string)(this["datasaveinterval"]));
            }
            set {
                this["datasaveinterval"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：identified；；")]
        public string identfolder {
            get {
                return ((string)(this["identfolder"]));
            }
            set {
                this["identfolder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default：：unidentified；；")]
        public string unidentfolder {
            get {
                return ((string)(this["unidentfolder"]));
            }
            set {
                this["unidentfolder"] = value;
            }
        }
    }
}
