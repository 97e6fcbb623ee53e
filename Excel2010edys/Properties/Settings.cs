using System.Configuration;

namespace Excel2010edys.Properties
{
    /// <summary>
    /// The add-in's settings, kept per user: the address of the document server whose pages and
    /// web service the add-in uses.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8096")]
        public string serverAddress
        {
            get { return (string)this["serverAddress"]; }
            set { this["serverAddress"] = value; }
        }
    }
}
