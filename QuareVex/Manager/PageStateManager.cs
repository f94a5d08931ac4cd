/*
 * Writes the given mobile code, extension, password and auto-login flag into the static Settings
 * properties, replacing any earlier values.
 */
using System;
using QuareVex.Helpers;

namespace QuareVex.Manager
{
    public static class PageStateManager
    {
        public static void SaveLoginState(String mobileCode, String ext, String password, Boolean autoLogin)
        {
            Settings.MobileCode = mobileCode;
            Settings.ExtNumber = ext;
            Settings.Password = password;
            Settings.AutoLogin = autoLogin;
        }
    }
}
