/*
 * Covers signing in through the login page and UserManager. A successful sign-in titles the menu
 * with the user's name, writes the client and department caches as 1001.json and stores the
 * extension. A wrong password raises an alert and keeps the login page. Other tests check that the
 * login page refuses the back button, that offline sign-in accepts only the password that last
 * succeeded online, and that the log viewer needs ten taps on the title.
 */
using System;
using System.IO;
using System.Linq;
using QuareVex.Main;
using QuareVex.Manager;
using QuareVex.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class SignInTests
    {
        [Fact]
        public void SigningInClosesTheLoginPageTitlesTheMenuAndCachesClientsAndDepartments()
        {
            var menu = SignIn();

            WaitUntil(() => menu.Title == "Alice Nguyen", "the user's name as title");
            // The cache files can appear after the menu does, so they are polled for rather than
            // checked once.
            WaitUntil(() => File.Exists(AppFile("Clients/1001.json")) && File.Exists(AppFile("Departments/1001.json")), "the caches");
            Assert.Contains("Saigon Print", File.ReadAllText(AppFile("Clients/1001.json")));
            Assert.Contains("Sales North", File.ReadAllText(AppFile("Departments/1001.json")));
            Assert.Equal("225", Helpers.Settings.ExtNumber);
        }

        [Fact]
        public void WrongPasswordAlertsAndKeepsTheLoginPage()
        {
            Launch();
            SubmitLogin("225", "999999");

            WaitForDialog("Alert: Wrong mobile code, extension or password");
            Assert.IsType<LoginPage>(OnMain(() => Screen.CurrentPage));
            Assert.False(Authentication.IsAuthenticated);
        }

        [Fact]
        public void SignedOutTheLoginPageDoesNotTakeTheBackButton()
        {
            Launch();
            var login = WaitForPage<LoginPage>();

            // False means the login page did not take the back press, and it stays the current
            // page.
            Assert.False(OnMain(() => login.SendBackButtonPressed()));
            Assert.Same(login, OnMain(() => Screen.CurrentPage));
        }

        [Fact]
        public void UnreachableNetworkSignsInWithTheLastGoodLoginOnly()
        {
            SignIn();
            var storage = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // The limited broadcast address: the kernel refuses a TCP connect to it at once with
            // "Network is unreachable", as a phone without a network does, and sends nothing.
            Environment.SetEnvironmentVariable("QUAREVEX_SERVER_ADDRESS", "255.255.255.255");
            try
            {
                // The relaunch keeps the stored data from the sign-in above, which the offline
                // sign-in then relies on.
                Launch(keepStorage: true);
                WaitForPage<LoginPage>();
                // Offline, a password other than the one last accepted returns 1. The accepted
                // 123456 returns 0 and restores the user's name.
                Assert.Equal(1, OnMain(() => UserManager.LoginAsync("0900000001", "225", "654321")).Result);
                Assert.Equal(0, OnMain(() => UserManager.LoginAsync("0900000001", "225", "123456")).Result);
                Assert.Equal("Alice Nguyen", Authentication.User.Name);
            }
            finally
            {
                // Restoring the address lets later tests reach the local server again.
                Environment.SetEnvironmentVariable("QUAREVEX_SERVER_ADDRESS", "127.0.0.1");
            }
        }

        [Fact]
        public void TenTapsOnTheTitleOpenTheLogViewer()
        {
            Launch();
            var login = WaitForPage<LoginPage>();
            var title = WaitForElement<MR.Gestures.Label>(login, l => l.Text == "QuareVex");
            for (var i = 0; i < 9; i++)
                Tap(title);
            // Nine taps still leave the login page in place.
            Assert.IsType<LoginPage>(OnMain(() => Screen.CurrentPage));
            Tap(title);

            WaitFor(() => Screen.CurrentPage?.Parent as LogTabPage, "the log viewer");

            // Back on the login page, which builds itself again, nine taps still do not open it.
            var content = OnMain(() => login.Content);
            OnMain(() => Screen.BackKey());
            // Waiting for new content makes sure the rebuilt page is in place before tapping. The
            // tap count starts over, so nine taps again do not open the viewer.
            WaitUntil(() => login.Content != content, "the login page built again");
            for (var i = 0; i < 9; i++)
                Tap(title);
            Assert.IsType<LoginPage>(OnMain(() => Screen.CurrentPage));
        }
    }
}
