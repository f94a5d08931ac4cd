/*
 * Checks that the back image on the Clients page returns to the very same menu page instance. It
 * also checks that Log out asks before acting: declining keeps the user signed in on the menu, and
 * accepting shows the login page and clears authentication.
 */
using QuareVex.Main;
using QuareVex.Pages;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class NavigationTests
    {
        [Fact]
        public void BackButtonReturnsToTheMenuAndLogOutAsksFirst()
        {
            var menu = SignIn();
            var page = OpenMenu("Clients");
            // Waiting for the Hanoi Foods row makes sure the page has loaded before its back image
            // is tapped.
            Row(WaitForElement<Xamarin.Forms.ListView>(page), "Hanoi Foods");
            Tap(Find<MR.Gestures.Image>(page));
            Assert.Same(menu, WaitForPage<MainMenuPage>());

            Tap(Find<Pages.CustomControls.ImageLabel>(menu, l => l.Text == "Log out"));
            Answer(false);
            Assert.True(Authentication.IsAuthenticated);
            Assert.Same(menu, OnMain(() => Screen.CurrentPage));

            Tap(Find<Pages.CustomControls.ImageLabel>(menu, l => l.Text == "Log out"));
            Answer(true);
            WaitForPage<LoginPage>();
            Assert.False(Authentication.IsAuthenticated);
        }
    }
}
