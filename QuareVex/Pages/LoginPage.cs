/*
 * A login screen whose controls are created once, but are laid out, styled and filled from saved
 * settings each time the page appears, after a configured delay. The login button runs the user
 * manager's animated login. On success it saves the entered values, sends a Popped message and
 * closes the modal. The title label shows a red highlight while pressed and counts taps down to
 * open the log viewer.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using QuareVex.Helpers;
using QuareVex.Manager;
using QuareVex.Resources;
using QuareVex.Styles;
using Xamarin.Forms;
using Label = MR.Gestures.Label;

namespace QuareVex.Pages
{
    public class LoginPage : ContentPage
    {
        /// <summary>
        /// Taps left before the log viewer opens; it starts at 10, drops by one per title tap and
        /// goes back to 10 when it reaches 0.
        /// </summary>
        private int _versionLabelTapCount = 10;

        protected XLabs.Forms.Controls.CheckBox AutoLoginCheckBox = new XLabs.Forms.Controls.CheckBox();

        protected CustomControls.ImageEntry ExtEntry = new CustomControls.ImageEntry();

        protected Button LoginButton = new Button();

        protected CustomControls.ImageEntry MobileCodeEntry = new CustomControls.ImageEntry();

        protected CustomControls.ImageEntry PasswordEntry = new CustomControls.ImageEntry();

        protected Label TitleLabel = new Label();

        public LoginPage()
        {
            // Device.OnPlatform with a single action runs it on iOS only, so the 20-point top
            // padding applies there alone.
            Device.OnPlatform(() =>
            {
                Padding = new Thickness(0, 20, 0, 0);
            });

            Appearing += OnAppearing;
        }

        protected void LoadViewState()
        {
            MobileCodeEntry.Text = Settings.MobileCode;
            ExtEntry.Text = Settings.ExtNumber;
            PasswordEntry.Text = Settings.Password;
            AutoLoginCheckBox.Checked = Settings.AutoLogin;
        }

        protected override bool OnBackButtonPressed()
        {
            // The base method runs only when authenticated; otherwise false is returned, which
            // Xamarin.Forms treats as the press not being handled.
            return Main.Authentication.IsAuthenticated && base.OnBackButtonPressed();
        }

        private async void LoginButtonOnClicked(object sender, EventArgs eventArgs)
        {
            // Settings are saved only when the login reports the user online; on false the page
            // stays open with the typed values.
            var isOnline = await UserManager.LoginWithAnimationAsync(MobileCodeEntry.Text, ExtEntry.Text, PasswordEntry.Text);

            if (isOnline)
            {
                PageStateManager.SaveLoginState(MobileCodeEntry.Text, ExtEntry.Text, PasswordEntry.Text, AutoLoginCheckBox.Checked);
                // Subscribers get Popped with this page as sender before the modal closes.
                MessagingCenter.Send(this, "Popped");
                await Navigation.PopModalAsync();
            }
        }

        /// <summary>
        /// Runs on every appearance, so Content is rebuilt each time; the handlers below are
        /// removed before they are added, so one click or tap fires each handler once.
        /// </summary>
        private async void OnAppearing(object sender, EventArgs eventArgs)
        {
            // The delay comes from Settings.InitControlDelay; the fields keep their control
            // instances across appearances, so typed text survives until LoadViewState overwrites
            // it.
            await Task.Delay(Settings.InitControlDelay);
            Style = AppSkin.Current.PageStyle;

            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Children =
                    {
                        new StackLayout
                        {
                            Children = { TitleLabel }
                        },
                        new StackLayout
                        {
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            Style = AppSkin.Current.LoginLayoutStyle,
                            Children =
                            {
                                MobileCodeEntry,
                                ExtEntry,
                                PasswordEntry,
                                AutoLoginCheckBox,
                                LoginButton
                            }
                        }
                    }
                }
            };

            TitleLabel.Text = AppConfig.LoginTitle;
            TitleLabel.Style = AppSkin.Current.LoginTitleStyle;
            TitleLabel.Tapping -= TitleLabelOnTapping;
            TitleLabel.Tapping += TitleLabelOnTapping;
            TitleLabel.Down -= TitleLabelOnDown;
            TitleLabel.Down += TitleLabelOnDown;
            TitleLabel.Up -= TitleLabelOnUp;
            TitleLabel.Up += TitleLabelOnUp;

            MobileCodeEntry.Placeholder = AppResource.HotlineEmpty;
            MobileCodeEntry.Keyboard = Keyboard.Numeric;
            MobileCodeEntry.Source = AppImage.MobileCodeIcon;

            ExtEntry.Placeholder = AppResource.ExtNumberEmpty;
            ExtEntry.Keyboard = Keyboard.Numeric;
            ExtEntry.Source = AppImage.ExtIcon;

            PasswordEntry.Placeholder = AppResource.PasswordEmpty;
            PasswordEntry.IsPassword = true;
            // The password field also opens the numeric keyboard, as the mobile code and extension
            // fields do.
            PasswordEntry.Keyboard = Keyboard.Numeric;
            PasswordEntry.Source = AppImage.PasswordIcon;

            // The same resource text is set for the default, checked and unchecked states, so the
            // label does not change on toggle.
            AutoLoginCheckBox.DefaultText = AppResource.AutoLoginCheckBox;
            AutoLoginCheckBox.CheckedText = AppResource.AutoLoginCheckBox;
            AutoLoginCheckBox.UncheckedText = AppResource.AutoLoginCheckBox;
            AutoLoginCheckBox.HorizontalOptions = LayoutOptions.Center;
            AutoLoginCheckBox.WidthRequest = 250;

            LoginButton.Text = AppResource.LoginButton;
            LoginButton.Clicked -= LoginButtonOnClicked;
            LoginButton.Clicked += LoginButtonOnClicked;
            LoginButton.Style = AppSkin.Current.ButtonStyle;

            // Saved settings load last, after the controls are configured, replacing whatever the
            // entries held.
            LoadViewState();
        }

        private void TitleLabelOnUp(object sender, MR.Gestures.DownUpEventArgs downUpEventArgs)
        {
            // Clearing the red background set on press lets the title style's colour show again.
            TitleLabel.ClearValue(VisualElement.BackgroundColorProperty);
            TitleLabel.Style = AppSkin.Current.LoginTitleStyle;
        }

        private void TitleLabelOnDown(object sender, MR.Gestures.DownUpEventArgs downUpEventArgs)
        {
            // The red highlight stays until Up clears it.
            TitleLabel.BackgroundColor = Color.Red;
        }

        private void TitleLabelOnTapping(object sender, MR.Gestures.TapEventArgs tapEventArgs)
        {
            _versionLabelTapCount--;

            // Starting from 10, the eighth and ninth taps show toasts with 2 and 1 left, and the
            // tenth opens the log tabs and resets the count; earlier taps get no feedback.
            if (_versionLabelTapCount == 0)
            {
                _versionLabelTapCount = 10;
                Navigation.PushModalAsync(new LogTabPage());
            }
            else if (_versionLabelTapCount < 3)
            {
                UserDialogs.Instance.Toast("Tap left: " + _versionLabelTapCount, 3, null, MaskType.Black);
            }
        }
    }
}
