/*
 * Checks app start-up. The launcher shows the main menu as the navigation root, with the login
 * page as the single modal page and no unhandled main-looper exceptions. With auto-login stored, a
 * relaunch goes straight to the titled menu and refreshes the department cache.
 */
using System.IO;
using QuareVex.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class StartTests
    {
        [Fact]
        public void LauncherStartsSplashThenMainMenuWithTheLoginPageShownModally()
        {
            // The exception count is taken first so that only crashes during this start fail the
            // test.
            var crashes = Android.OS.MainLooper.UnhandledExceptions.Count;
            Launch();

            var login = WaitForPage<LoginPage>();
            OnMain(() =>
            {
                Assert.Single(Application.Current.MainPage.Navigation.ModalStack);
                Assert.IsType<MainMenuPage>(((NavigationPage)Application.Current.MainPage).RootPage);
            });
            WaitForElement<Button>(login, b => b.Text == "Sign in");
            Assert.Equal(crashes, Android.OS.MainLooper.UnhandledExceptions.Count);
        }

        [Fact]
        public void NextStartSignsInWithTheSavedCredentialsWhenAutoLoginIsChecked()
        {
            SignIn(autoLogin: true);
            var departments = AppFile("Departments/1001.json");
            WaitUntil(() => File.Exists(departments), "the caches");
            var cached = File.GetLastWriteTimeUtc(departments);

            Launch(keepStorage: true);

            var menu = WaitForPage<MainMenuPage>();
            WaitUntil(() => menu.Title == "Alice Nguyen", "the automatic sign-in");
            // An empty modal stack shows the login page was never put up.
            Assert.Empty(OnMain(() => Application.Current.MainPage.Navigation.ModalStack));
            // A later write time shows the automatic sign-in fetched the departments again, not
            // just read the old cache.
            WaitUntil(() => File.GetLastWriteTimeUtc(departments) > cached, "the caching of this sign-in");
        }
    }
}
