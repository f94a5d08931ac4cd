/*
 * Exposes app preferences as static properties, most of them read and written through the
 * cross-platform settings store on every access, so a saved value is seen by later reads and
 * survives restarts. Each stored getter falls back to its matching Default constant while its key
 * has never been saved. AllowCall and InitControlDelay are the exceptions: one lives only in
 * memory, the other is fixed.
 */
using Refractored.Xam.Settings;
using Refractored.Xam.Settings.Abstractions;

namespace QuareVex.Helpers
{
    public static class Settings
    {
        private const int _initControlDelay = 300;

        public static int InitControlDelay => _initControlDelay;

        #region Constant Strings

        private const bool AutoLoginDefault = false;
        /// <summary>
        /// Key strings name the stored entries; renaming one leaves earlier saved values
        /// unreachable, and its getter returns the default again.
        /// </summary>
        private const string AutoLoginKey = "AutoLoginKey";

        private const string PasswordDefault = "";
        private const string PasswordKey = "PasswordKey";

        private const string ExtNumberDefault = "";
        private const string ExtNumberKey = "ExtNumberKey";

        private const string MobileCodeDefault = "";
        private const string MobileCodeKey = "MobileCodeKey";

        /// <summary>
        /// SocketTimeout yields 5000 until a different value is saved under SocketTimeoutKey.
        /// </summary>
        private const int SocketTimeoutDefault = 5000;
        private const string SocketTimeoutKey = "SocketTimeoutKey";

        private const string StyleDefault = "Metro";
        private const string StyleKey = "StyleKey";

        private const bool UseCallbackDefault = false;
        private const string UseCallbackKey = "UseCallbackKey";

        private const string MrGestureLicenseDefault = "YOUR_MR_GESTURES_LICENSE_KEY";
        private const string MrGestureLicenseKey = "MrGestureLicenseKey";
        #endregion

        /// <summary>
        /// Resolved on each access rather than cached, so every stored property goes through
        /// CrossSettings.Current at the moment it is read or written.
        /// </summary>
        private static ISettings AppSettings => CrossSettings.Current;

        public static bool AutoLogin
        {
            get { return AppSettings.GetValueOrDefault(AutoLoginKey, AutoLoginDefault); }
            set { AppSettings.AddOrUpdateValue(AutoLoginKey, value); }
        }

        /// <summary>
        /// Held only in this static field and never saved, so it starts as true in every new
        /// process whatever was assigned before.
        /// </summary>
        private static bool allowCall = true;

        public static bool AllowCall
        {
            get { return allowCall; }
            set
            {
                allowCall = value;
            }
        }

        /// <summary>
        /// Returns an empty string when no password has been saved.
        /// </summary>
        public static string Password
        {
            get { return AppSettings.GetValueOrDefault(PasswordKey, PasswordDefault); }
            set { AppSettings.AddOrUpdateValue(PasswordKey, value); }
        }

        public static string ExtNumber
        {
            get { return AppSettings.GetValueOrDefault(ExtNumberKey, ExtNumberDefault); }
            set { AppSettings.AddOrUpdateValue(ExtNumberKey, value); }
        }

        public static string MobileCode
        {
            get { return AppSettings.GetValueOrDefault(MobileCodeKey, MobileCodeDefault); }
            set { AppSettings.AddOrUpdateValue(MobileCodeKey, value); }
        }

        public static int SocketTimeout
        {
            get { return AppSettings.GetValueOrDefault(SocketTimeoutKey, SocketTimeoutDefault); }
            set { AppSettings.AddOrUpdateValue(SocketTimeoutKey, value); }
        }

        public static string Style
        {
            get { return AppSettings.GetValueOrDefault(StyleKey, StyleDefault); }
            set { AppSettings.AddOrUpdateValue(StyleKey, value); }
        }

        public static bool UseCallback
        {
            get { return AppSettings.GetValueOrDefault(UseCallbackKey, UseCallbackDefault); }
            set { AppSettings.AddOrUpdateValue(UseCallbackKey, value); }
        }

        public static string MrGestureLicense
        {
            get { return AppSettings.GetValueOrDefault(MrGestureLicenseKey, MrGestureLicenseDefault); }
            set { AppSettings.AddOrUpdateValue(MrGestureLicenseKey, value); }
        }
    }
}
