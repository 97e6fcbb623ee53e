using System.Configuration;

namespace Word2010edys.Properties
{
    /// <summary>
    /// The add-in's settings, kept per user: the document server's address, and the placeholder
    /// words (written after a "%" in the letter) that a new number fills, each with its switch
    /// that adds the line at the top of the letter when the placeholder is missing.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("http://127.0.0.1:8096")]
        public string serverAddress { get { return (string)this["serverAddress"]; } set { this["serverAddress"] = value; } }

        [UserScopedSetting, DefaultSettingValue("SAYI")]
        public string sayi { get { return (string)this["sayi"]; } set { this["sayi"] = value; } }

        [UserScopedSetting, DefaultSettingValue("KONU")]
        public string konu { get { return (string)this["konu"]; } set { this["konu"] = value; } }

        [UserScopedSetting, DefaultSettingValue("TURU")]
        public string evrakTuru { get { return (string)this["evrakTuru"]; } set { this["evrakTuru"] = value; } }

        [UserScopedSetting, DefaultSettingValue("GIDECEGIYER")]
        public string gidecegiYer { get { return (string)this["gidecegiYer"]; } set { this["gidecegiYer"] = value; } }

        [UserScopedSetting, DefaultSettingValue("TARIH")]
        public string tarih { get { return (string)this["tarih"]; } set { this["tarih"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool sayiOK { get { return (bool)this["sayiOK"]; } set { this["sayiOK"] = value; } }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool konuOK { get { return (bool)this["konuOK"]; } set { this["konuOK"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool evrakTuruOK { get { return (bool)this["evrakTuruOK"]; } set { this["evrakTuruOK"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool gidecegiYerOK { get { return (bool)this["gidecegiYerOK"]; } set { this["gidecegiYerOK"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool tarihOK { get { return (bool)this["tarihOK"]; } set { this["tarihOK"] = value; } }
    }
}
