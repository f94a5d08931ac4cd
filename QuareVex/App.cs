/*
 * Builds the application root: the constructor runs Init before assigning MainPage, which wraps a
 * MainMenuPage, so startup work begins before any page exists.
 */
using QuareVex.Interfaces;
using QuareVex.Main;
using QuareVex.Manager;
using QuareVex.Pages;
using QuareVex.Ulti;
using Xamarin.Forms;

namespace QuareVex
{
    public class App : Application
    {
        public App()
        {
            Init();
            MainPage = new MainPage(new MainMenuPage());
        }

        public static void Init()
        {
            // Both async calls start without being awaited, so AppDb.InitTable runs while they may
            // still be in progress, and nothing here orders them against each other.
            MobileDataManager.SaveAddressBookToCacheAsync().Forget();
            CacheManager.InitCacheFolderAsync().Forget();
            AppDb.InitTable();
        }

        protected override void OnResume()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnStart()
        {
        }

        private void DebugInit()
        {
            // Writes eight sample call-log entries with the same first argument, and only the
            // first passes true as the last argument.
            CallLogManager.SaveCallLog(0, "Test User", "304", true);
            CallLogManager.SaveCallLog(0, "Sample Caller", "987654321", false);
            CallLogManager.SaveCallLog(0, "Sample Caller", "123131241", false);
            CallLogManager.SaveCallLog(0, "Sample Caller", "453453634", false);
            CallLogManager.SaveCallLog(0, "Sample Caller", "456357337", false);
            CallLogManager.SaveCallLog(0, "Sample Caller", "968568856", false);
            CallLogManager.SaveCallLog(0, "Sample Caller", "345353634", false);
            CallLogManager.SaveCallLog(0, "Sample Caller", "453647545", false);
        }
    }
}
