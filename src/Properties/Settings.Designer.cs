namespace RBASDKSampleApp.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string txtIPAddress
        {
            get
            {
                return ((string)(this[nameof(txtIPAddress)]));
            }
            set
            {
                this[nameof(txtIPAddress)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12000")]
        public string txtPortNumber
        {
            get
            {
                return ((string)(this[nameof(txtPortNumber)]));
            }
            set
            {
                this[nameof(txtPortNumber)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chkServer
        {
            get
            {
                return ((bool)(this[nameof(chkServer)]));
            }
            set
            {
                this[nameof(chkServer)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public string txtCommTimeout
        {
            get
            {
                return ((string)(this[nameof(txtCommTimeout)]));
            }
            set
            {
                this[nameof(txtCommTimeout)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool chkSSL
        {
            get
            {
                return ((bool)(this[nameof(chkSSL)]));
            }
            set
            {
                this[nameof(chkSSL)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool txtSSLPrivateKeyEnabled
        {
            get
            {
                return ((bool)(this[nameof(txtSSLPrivateKeyEnabled)]));
            }
            set
            {
                this[nameof(txtSSLPrivateKeyEnabled)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool txtSSLLocalCertEnabled
        {
            get
            {
                return ((bool)(this[nameof(txtSSLLocalCertEnabled)]));
            }
            set
            {
                this[nameof(txtSSLLocalCertEnabled)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Serial")]
        public string txtLastSelectedCommType
        {
            get
            {
                return ((string)(this[nameof(txtLastSelectedCommType)]));
            }
            set
            {
                this[nameof(txtLastSelectedCommType)] = value;
            }
        }
    }
}
