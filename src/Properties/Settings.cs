namespace BRALEVAN.Properties {
    
    
    // The user-scoped settings of the client (login, last search, last job type, log font size).
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single shared instance so that Default can be read and written
        /// from more than one thread.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// This is the one instance every caller shares. Values set on it persist only when Save is
        /// called on it.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// User-scoped, so each user keeps their own value. A user with nothing saved gets "" from
        /// the default, not null.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MHOST {
            get {
                // The indexer key must equal the property name, since the base class finds the
                // setting by that name.
                return ((string)(this["MHOST"]));
            }
            set {
                this["MHOST"] = value;
            }
        }

        /// <summary>
        /// The port is kept as text, and it is "" until set. Readers must parse it and handle the
        /// empty case.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MPORT {
            get {
                return ((string)(this["MPORT"]));
            }
            set {
                this["MPORT"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MUSER {
            get {
                return ((string)(this["MUSER"]));
            }
            set {
                this["MUSER"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MPASSWORD {
            get {
                return ((string)(this["MPASSWORD"]));
            }
            set {
                this["MPASSWORD"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LAST_WF_SEARCH {
            get {
                return ((string)(this["LAST_WF_SEARCH"]));
            }
            set {
                this["LAST_WF_SEARCH"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LAST_JOB_TYPE {
            get {
                return ((string)(this["LAST_JOB_TYPE"]));
            }
            set {
                this["LAST_JOB_TYPE"] = value;
            }
        }

        /// <summary>
        /// Kept as text and "" until set, so a reader needs a fallback size for the empty value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LOG_FONT_SIZE {
            get {
                return ((string)(this["LOG_FONT_SIZE"]));
            }
            set {
                this["LOG_FONT_SIZE"] = value;
            }
        }
    }
}
