/*
 * Supplies Android's IAppConfig values, registered with the Xamarin.Forms dependency attribute so
 * that shared code can resolve them. It gives the server address and port, where environment
 * variables override fixed defaults, along with the direct-call number, the login title and the
 * accepted number prefixes. Two static helpers fill Settings with a test account's login details,
 * but only while Authentication reports no signed-in user, so an existing session's settings are
 * left alone. AddTestAccount forwards to one of them.
 */
using System;
using QuareVex.Interfaces;
using QuareVex.Helpers;
using QuareVex.Main;
[assembly: Xamarin.Forms.Dependency(typeof(QuareVex.Droid.AppConfig))]
namespace QuareVex.Droid
{
    internal class AppConfig : IAppConfig
    {
        public static void NorbeFen ()
        {
            if (!Authentication.IsAuthenticated)
            {
                Settings.AutoLogin = true;
                Settings.MobileCode = "0900000001";
                Settings.ExtNumber = "225";
                Settings.Password = "PASSWORD_PLACEHOLDER";
            }

        }
        public static void TestDravoNo ()
        {
            if (!Authentication.IsAuthenticated)
            {
                Settings.AllowCall = false;
                Settings.AutoLogin = true;
                Settings.MobileCode = "0900000002";
                Settings.ExtNumber = "32097";
                Settings.Password = "PASSWORD_PLACEHOLDER";
            }

        }
        /// <summary>
        /// Uses the TestDravoNo account, which also turns calling off through AllowCall.
        /// </summary>
        public void AddTestAccount ()
        {
            TestDravoNo ();
        }

        public string GetAddress ()
        {
            // QUAREVEX_SERVER_ADDRESS, when set, points the app at another server.
            return Environment.GetEnvironmentVariable ("QUAREVEX_SERVER_ADDRESS") ?? "203.0.113.10";
        }

        public string GetDirectCallNumber ()
        {
            return "100";
        }

        public string GetLoginTitle ()
        {
            return "QuareVex";
        }

        public int GetPort ()
        {
            int port;
            // If the variable is unset or not numeric, TryParse fails and the port falls back to
            // 9090. For example, "8080" gives 8080 and "abc" gives 9090.
            return int.TryParse (Environment.GetEnvironmentVariable ("QUAREVEX_SERVER_PORT"), out port) ? port : 9090;
        }

        public string[] GetValidNumbers ()
        {
            // A new array is built on every call, so a caller that changes the result does not
            // affect later calls.
            var defaultValidNumber = new String[] {"090","093","0120","0121","0122","0126","0128"};
            return defaultValidNumber;
        }

    }
}
