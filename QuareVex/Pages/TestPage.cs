/*
 * Test screen that, on each appearance, replaces its content with a counter button and starts a
 * login-and-cache sequence without awaiting it.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using QuareVex.Helpers;
using static QuareVex.Main.Authentication;
using QuareVex.Manager;
using Xamarin.Forms;

namespace QuareVex.Pages
{
    public class TestPage : CustomNavigationPage
    {
        public TestPage()
        {
            Appearing += OnAppearing;
        }

        private void ClickButtonOnClicked(object sender, EventArgs eventArgs)
        {
            // The handler is attached only to buttons built in OnAppearing, whose text is only
            // ever set to integers, so the parse holds.
            var btn = (Button) sender;
            var number = Convert.ToInt32(btn.Text);
            number++;
            btn.Text = number.ToString();
        }

        private async void OnAppearing(object sender, EventArgs eventArgs)
        {
            await Task.Delay(100);
            var button = new Button
            {
                Text = 0.ToString(),
            };
            // Removing before adding keeps one subscription; the button is new on each appearance,
            // so its count restarts at 0.
            button.Clicked -= ClickButtonOnClicked;
            button.Clicked += ClickButtonOnClicked;
            Content = new StackLayout
            {
                Children = {button},
            };
            // Not awaited: the page finishes appearing while login and caching continue, and their
            // errors do not reach this method.
            RunCacheInBackgroundAsync();
        }

        private async void RunCacheInBackgroundAsync()
        {
            // Logs in with fixed values; a nonzero returned id is shown in an alert.
            var id = await UserManager.LoginAsync("0900000000", "225", "PASSWORD_PLACEHOLDER");
            if (id != 0)
            {
                UserDialogs.Instance.Alert(id.ToString());
            }
            // The three cache steps run in order whatever id was returned, reading the User fields
            // as they stand when each call starts.
            await ClientManager.SaveClientToCacheAsync(User.MobileCode, User.Id, User.CompanyId);
            await DepartmentManager.SaveDepartmentToCacheAsync(User.MobileCode, User.CompanyId);
            await MobileDataManager.SaveAddressBookToCacheAsync();
        }
    }
}
