namespace MC.Properties {

    /// <summary>
    /// The player's user settings: the waveform's scale and colours, the volume and the save folder.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int PixelsPerSecond {
            get { return ((int)(this["PixelsPerSecond"])); }
            set { this["PixelsPerSecond"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int CuttingWindowSize {
            get { return ((int)(this["CuttingWindowSize"])); }
            set { this["CuttingWindowSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color SliderForeColor {
            get { return ((global::System.Drawing.Color)(this["SliderForeColor"])); }
            set { this["SliderForeColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WhiteSmoke")]
        public global::System.Drawing.Color RulerForeColor {
            get { return ((global::System.Drawing.Color)(this["RulerForeColor"])); }
            set { this["RulerForeColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Orange")]
        public global::System.Drawing.Color WindowForeColor {
            get { return ((global::System.Drawing.Color)(this["WindowForeColor"])); }
            set { this["WindowForeColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public global::System.Drawing.Color SpectrumForeColor {
            get { return ((global::System.Drawing.Color)(this["SpectrumForeColor"])); }
            set { this["SpectrumForeColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color NoteForeColor {
            get { return ((global::System.Drawing.Color)(this["NoteForeColor"])); }
            set { this["NoteForeColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoScroll {
            get { return ((bool)(this["AutoScroll"])); }
            set { this["AutoScroll"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int Volume {
            get { return ((int)(this["Volume"])); }
            set { this["Volume"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveDir {
            get { return ((string)(this["SaveDir"])); }
            set { this["SaveDir"] = value; }
        }
    }
}
