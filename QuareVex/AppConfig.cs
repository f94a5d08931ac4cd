/*
 * Exposes platform configuration as static members, and every member resolves IAppConfig through
 * DependencyService on each access instead of caching it, so each read goes to the platform
 * implementation.
 */
using QuareVex.Interfaces;
using Xamarin.Forms;

namespace QuareVex
{
    public static class AppConfig
    {
        public static string Address
        {
            get { return DependencyService.Get<IAppConfig>().GetAddress(); }
        }

        public static int Port
        {
            get { return DependencyService.Get<IAppConfig>().GetPort(); }
        }

        public static string[] ValidNumbers
        {
            get { return DependencyService.Get<IAppConfig>().GetValidNumbers(); }
        }

        public static string DirectCallNumber
        {
            get { return DependencyService.Get<IAppConfig>().GetDirectCallNumber(); }
        }

        public static string LoginTitle
        {
            get { return DependencyService.Get<IAppConfig>().GetLoginTitle(); }
        }

        /// <summary>
        /// Forwards the call to the platform implementation, and nothing is returned or stored
        /// here.
        /// </summary>
        public static void AddTestAccount()
        {
            DependencyService.Get<IAppConfig>().AddTestAccount();
        }
    }
}
