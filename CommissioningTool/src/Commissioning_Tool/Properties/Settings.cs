namespace Commissioning_Tool.Properties
{
    /// <summary>
    /// User settings of the tool, kept between runs. ipAddress is the drive address last entered
    /// in TBoxIP.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("127.0.0.1")]
        public string ipAddress
        {
            get { return (string)this["ipAddress"]; }
            set { this["ipAddress"] = value; }
        }
    }
}
