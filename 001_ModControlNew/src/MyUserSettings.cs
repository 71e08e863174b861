/*
 * Per-user settings class with a single string setting, TestText, which defaults to "mein text"
 * until it is changed.
 */
using System.Configuration;

namespace ModControlNew
{
    public class MyUserSettings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValueAttribute("mein text")]
        public string TestText
        {
            get { return ((string)(this["TestText"])); }
            set { this["TestText"] = value; }
        }
    }
}
