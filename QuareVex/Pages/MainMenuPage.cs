/*
 * Builds a main menu of seven tappable image labels, six placed on the points of a star around a
 * centre label, and routes each tap to a page push or a logout confirmation. The constructor
 * starts Init without awaiting it. Init waits a configured delay, subscribes to the login page's
 * "Popped" message, and then either shows the login page modally or tries automatic login. Only
 * after that does it create the labels and the layout. Whenever the layout changes size, the
 * labels are repositioned from its current width and height, and the title shows the user's name
 * once someone is authenticated.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using QuareVex.Main;
using QuareVex.Manager;
using QuareVex.Pages.CustomControls;
using QuareVex.Resources;
using QuareVex.Styles;
using QuareVex.Ulti;
using QuareVex.Helpers;
using Xamarin.Forms;

namespace QuareVex.Pages
{
    public class MainMenuPage : CustomNavigationPage
    {
        /// <summary>
        /// Init is not awaited here, so the constructor returns while the label fields are still
        /// null and the page has no content yet.
        /// </summary>
        public MainMenuPage()
        {
            Style = AppSkin.Current.PageStyle;
            NavigationBar.ShowBackButton = false;
            Init();
        }

        /// <summary>
        /// The target is chosen by comparing the tapped label's text with the same resource strings
        /// assigned in Init, so a label's Text and its branch must use the same resource. Only
        /// logout asks for confirmation. On OK it clears the user and shows the login page modally
        /// over this page.
        /// </summary>
        private async void LabelOnTapping(object sender, EventArgs args)
        {
            var imageLabel = (ImageLabel) sender;
            if (imageLabel.Text == AppResource.ColleagueMainMenuItem)
            {
                await Navigation.PushAsync(new DepartmentPage());
            }
            else if (imageLabel.Text == AppResource.ClientMainMenuItem)
            {
                await Navigation.PushAsync(new ClientPage());
            }
            else if (imageLabel.Text == AppResource.AddressBookMainMenuItem)
            {
                await Navigation.PushAsync(new AddressBookPage());
            }
            else if (imageLabel.Text == AppResource.DialPadMainMenuItem)
            {
                await Navigation.PushAsync(new DialPadPage());
            }
            else if (imageLabel.Text == AppResource.ConferenceMainMenuItem)
            {
                await Navigation.PushAsync(new ConferencePage());
            }
            else if (imageLabel.Text == AppResource.SettingMenuItem)
            {
                await Navigation.PushAsync(new SettingPage());
            }
            else if (imageLabel.Text == AppResource.LogoutMenuItem)
            {
                var confirm =
                    await
                        UserDialogs.Instance.ConfirmAsync(AppResource.LogoutConfirmMessage, null,
                            AppResource.OKButtonText, AppResource.CancelButtonText);
                if (confirm)
                {
                    Authentication.User = null;
                    await Navigation.PushModalAsync(new LoginPage());
                }
            }
        }

        private void LayoutOnSizeChanged(object sender, EventArgs eventArgs)
        {
            var layout = (AbsoluteLayout) sender;
            // The centre is half the width and height, raised by the navigation bar height. For
            // example, a 300 by 600 layout with a 50 high bar gives (150, 250).
            var centerPoint = new Point(layout.Width/2, layout.Height/2).Offset(0, -NavigationBar.Height);
            // The radius is a third of the smaller side, so a 300 by 600 layout gives 100.
            var mainImageRadius = (Math.Min(layout.Width, layout.Height) /3);

            var points = PointUlti.SixPointStar(centerPoint, mainImageRadius);

            // The six star points are taken by index, while the setting label gets the centre
            // point itself.
            SetLayoutByCenterPoint(DepartmentLabel, points[0]);
            SetLayoutByCenterPoint(LogoutLabel, points[1]);
            SetLayoutByCenterPoint(AddressBookLabel, points[2]);
            SetLayoutByCenterPoint(DialPadLabel, points[3]);
            SetLayoutByCenterPoint(ConferenceLabel, points[4]);
            SetLayoutByCenterPoint(ClientLabel, points[5]);
            SetLayoutByCenterPoint(SettingLabel, centerPoint);
        }

        private async Task LoginAsync()
        {
            // Login uses the stored mobile code, extension and password. Only a false result falls
            // back to the manual login page.
            if (!await UserManager.LoginWithAnimationAsync(Settings.MobileCode, Settings.ExtNumber, Settings.Password))
                await Navigation.PushModalAsync(new LoginPage());
        }

        private async void Init()
        {
            await Task.Delay(Settings.InitControlDelay);
            // The subscription lets OnPopped refresh the title when the login page sends "Popped".
            MessagingCenter.Subscribe<LoginPage>(this, "Popped", OnPopped);
            if (!Settings.AutoLogin)
                await Navigation.PushModalAsync(new LoginPage());
            else
                await LoginAsync();
            
            // The title is set here only if login has already succeeded; otherwise OnPopped sets
            // it later.
            if (Authentication.IsAuthenticated)
                Title = Authentication.User.Name;

            AddressBookLabel = new ImageLabel
            {
                Text = AppResource.AddressBookMainMenuItem,
                DefaultImageSource = AppImage.Addressbook,
                TapDownImageSource = AppImage.AddressbookRed
            };
            AddressBookLabel.Tapping += LabelOnTapping;
            ClientLabel = new ImageLabel
            {
                Text = AppResource.ClientMainMenuItem,
                DefaultImageSource = AppImage.Client,
                TapDownImageSource = AppImage.ClientRed
            };
            ClientLabel.Tapping += LabelOnTapping;
            ConferenceLabel = new ImageLabel
            {
                Text = AppResource.ConferenceMainMenuItem,
                DefaultImageSource = AppImage.Conference,
                TapDownImageSource = AppImage.ConferenceRed
            };
            ConferenceLabel.Tapping += LabelOnTapping;
            DepartmentLabel = new ImageLabel
            {
                Text = AppResource.ColleagueMainMenuItem,
                DefaultImageSource = AppImage.Employee,
                TapDownImageSource = AppImage.EmployeeRed
            };
            DepartmentLabel.Tapping += LabelOnTapping;
            DialPadLabel = new ImageLabel
            {
                Text = AppResource.DialPadMainMenuItem,
                DefaultImageSource = AppImage.DialPad,
                TapDownImageSource = AppImage.DialPadRed
            };
            DialPadLabel.Tapping += LabelOnTapping;
            LogoutLabel = new ImageLabel
            {
                Text = AppResource.LogoutMenuItem,
                DefaultImageSource = AppImage.Exit,
                TapDownImageSource = AppImage.ExitRed
            };
            LogoutLabel.Tapping += LabelOnTapping;
            SettingLabel = new ImageLabel
            {
                Text = AppResource.SettingMenuItem,
                DefaultImageSource = AppImage.Setting,
                TapDownImageSource = AppImage.SettingRed
            };
            SettingLabel.Tapping += LabelOnTapping;
            var layout = new AbsoluteLayout();
            layout.Children.Add(DepartmentLabel);
            layout.Children.Add(ClientLabel);
            layout.Children.Add(AddressBookLabel);
            layout.Children.Add(DialPadLabel);
            layout.Children.Add(ConferenceLabel);
            layout.Children.Add(LogoutLabel);
            layout.Children.Add(SettingLabel);

            // Positions depend on the layout's size, so they are recomputed on every size change
            // rather than once here.
            layout.SizeChanged += LayoutOnSizeChanged;
            Content = layout;
        }

        /// <summary>
        /// This is reached through the MessagingCenter subscription made in Init. It does nothing
        /// if the user is still not authenticated.
        /// </summary>
        private void OnPopped(LoginPage loginPage)
        {
            if (Authentication.IsAuthenticated)
            {
                Title = Authentication.User.Name;
            }
        }

        private void LoginPageOnDisappearing(object sender, EventArgs e)
        {
            if (Authentication.IsAuthenticated)
            {
                Title = Authentication.User.Name;
            }
        }
        /// <summary>
        /// Converts a centre point to a top-left corner using the view's current Width and Height,
        /// and keeps the existing bounds size. For example, an 80 by 60 view centred at (150, 250)
        /// gets its corner at (110, 220).
        /// </summary>
        private void SetLayoutByCenterPoint(View view, Point point)
        {
            Point leftTopPoint = point.Offset(-view.Width / 2, -view.Height / 2);
            Rectangle bounds = view.Bounds;
            bounds.Location = leftTopPoint;
            AbsoluteLayout.SetLayoutBounds(view, bounds);
        }

        /// <summary>
        /// These fields are assigned only in Init, after the login step.
        /// </summary>
        protected ImageLabel AddressBookLabel;
        protected ImageLabel ClientLabel;
        protected ImageLabel ConferenceLabel;
        protected ImageLabel DepartmentLabel;
        protected ImageLabel DialPadLabel;
        protected ImageLabel LogoutLabel;
        protected ImageLabel SettingLabel;
    }
}
