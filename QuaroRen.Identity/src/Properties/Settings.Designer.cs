namespace QuaroRen.Identity.Properties {
    
    
    /// <summary>
    /// The clock-in terminal's settings, read from App.config (applicationSettings).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Punches a person may make in one day.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int CantMarcajesDiario {
            get {
                return ((int)(this["CantMarcajesDiario"]));
            }
        }
        
        /// <summary>
        /// Fake-finger detection of the reader.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HabilitarFake {
            get {
                return ((bool)(this["HabilitarFake"]));
            }
        }
        
        /// <summary>
        /// The reader's false-acceptance rate (FARN).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("166")]
        public int TasaFARN {
            get {
                return ((int)(this["TasaFARN"]));
            }
        }
        
        /// <summary>
        /// Minutes a person must wait between two punches.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int UmbralMarcaje {
            get {
                return ((int)(this["UmbralMarcaje"]));
            }
        }
        
        /// <summary>
        /// Seconds a message or a punch stays on screen.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int DuracionMensajes {
            get {
                return ((int)(this["DuracionMensajes"]));
            }
        }
    }
}
