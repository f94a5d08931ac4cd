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
            Launch();

            var login = WaitForPage<LoginPage>();
            OnMain(() =>
            {
                Assert.Single(Application.Current.MainPage.Navigation.ModalStack);
                Assert.IsType<MainMenuPage>(((NavigationPage)Application.Current.MainPage).RootPage);
            });
            WaitForElement<Button>(login, b => b.Text == "Sign in");
            Assert.Empty(Android.OS.MainLooper.UnhandledExceptions);
        }
    }
}
