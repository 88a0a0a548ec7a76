namespace MEdiaSpaceHome.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0" +
        ".0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastIP {
            get {
                return ((string)(this["LastIP"]));
            }
            set {
                this["LastIP"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IPHistory {
            get {
                return ((string)(this["IPHistory"]));
            }
            set {
                this["IPHistory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConnectOnStart {
            get {
                return ((bool)(this["ConnectOnStart"]));
            }
            set {
                this["ConnectOnStart"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int OfficeMotionThreshold {
            get {
                return ((int)(this["OfficeMotionThreshold"]));
            }
            set {
                this["OfficeMotionThreshold"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int OfficeMotionTriggerTimeout {
            get {
                return ((int)(this["OfficeMotionTriggerTimeout"]));
            }
            set {
                this["OfficeMotionTriggerTimeout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public float OfficeCaptureRate {
            get {
                return ((float)(this["OfficeCaptureRate"]));
            }
            set {
                this["OfficeCaptureRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("320, 240")]
        public global::System.Drawing.Size OfficeCaptureSize {
            get {
                return ((global::System.Drawing.Size)(this["OfficeCaptureSize"]));
            }
            set {
                this["OfficeCaptureSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int OfficeCompression {
            get {
                return ((int)(this["OfficeCompression"]));
            }
            set {
                this["OfficeCompression"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public double OfficeFrameRateFast {
            get {
                return ((double)(this["OfficeFrameRateFast"]));
            }
            set {
                this["OfficeFrameRateFast"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.333")]
        public double OfficeFrameRateSlow {
            get {
                return ((double)(this["OfficeFrameRateSlow"]));
            }
            set {
                this["OfficeFrameRateSlow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int OfficeProtocol {
            get {
                return ((int)(this["OfficeProtocol"]));
            }
            set {
                this["OfficeProtocol"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public float HomeCaptureRate {
            get {
                return ((float)(this["HomeCaptureRate"]));
            }
            set {
                this["HomeCaptureRate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("320, 240")]
        public global::System.Drawing.Size HomeCaptureSize {
            get {
                return ((global::System.Drawing.Size)(this["HomeCaptureSize"]));
            }
            set {
                this["HomeCaptureSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int HomeCompression {
            get {
                return ((int)(this["HomeCompression"]));
            }
            set {
                this["HomeCompression"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public float HomeFrameRateFast {
            get {
                return ((float)(this["HomeFrameRateFast"]));
            }
            set {
                this["HomeFrameRateFast"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.333")]
        public float HomeFrameRateSlow {
            get {
                return ((float)(this["HomeFrameRateSlow"]));
            }
            set {
                this["HomeFrameRateSlow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MotionSensorFlash {
            get {
                return ((bool)(this["MotionSensorFlash"]));
            }
            set {
                this["MotionSensorFlash"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int MotionSensorFlashCount {
            get {
                return ((int)(this["MotionSensorFlashCount"]));
            }
            set {
                this["MotionSensorFlashCount"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MotionSensorFocus {
            get {
                return ((bool)(this["MotionSensorFocus"]));
            }
            set {
                this["MotionSensorFocus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MotionSensorSound {
            get {
                return ((bool)(this["MotionSensorSound"]));
            }
            set {
                this["MotionSensorSound"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MotionSensorSoundFile {
            get {
                return ((string)(this["MotionSensorSoundFile"]));
            }
            set {
                this["MotionSensorSoundFile"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C:\\Temp\\")]
        public string FileTransferFolder {
            get {
                return ((string)(this["FileTransferFolder"]));
            }
            set {
                this["FileTransferFolder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DoorbellFlash {
            get {
                return ((bool)(this["DoorbellFlash"]));
            }
            set {
                this["DoorbellFlash"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int DoorbellFlashCount {
            get {
                return ((int)(this["DoorbellFlashCount"]));
            }
            set {
                this["DoorbellFlashCount"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DoorbellFocus {
            get {
                return ((bool)(this["DoorbellFocus"]));
            }
            set {
                this["DoorbellFocus"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DoorbellSound {
            get {
                return ((bool)(this["DoorbellSound"]));
            }
            set {
                this["DoorbellSound"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DoorbellSoundFile {
            get {
                return ((string)(this["DoorbellSoundFile"]));
            }
            set {
                this["DoorbellSoundFile"] = value;
            }
        }
    }
}
