/*
 * Builds a settings screen with a switch that edits Settings.UseCallback and a version label that
 * opens LogTabPage after repeated taps. The constructor sets the title and starts Init without
 * awaiting it. The controls and Content therefore appear only after Settings.InitControlDelay, and
 * until then the protected control fields are null.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using QuareVex.Helpers;
using QuareVex.Ulti;
using Xamarin.Forms;

namespace QuareVex.Pages
{
    public class SettingPage : CustomNavigationPage
    {
        public SettingPage()
        {
            NavigationBar.ShowIcon = false;
            Title = QuareVex.Resources.AppResource.SettingTitle;
            Init();
        }

        /// <summary>
        /// Runs as async void, so the constructor returns at the first await and cannot observe
        /// when or whether this finishes.
        /// </summary>
        protected async void Init()
        {
            await Task.Delay(Settings.InitControlDelay);
            UseCallbackLabel = new Label
            {
                Text = QuareVex.Resources.AppResource.SettingCenterCallback,
                YAlign = TextAlignment.Center,
            };
            // Starts from the stored value, so the switch shows the saved choice each time the
            // page is built.
            UserCallbackSwitch = new Switch
            {
                HorizontalOptions = LayoutOptions.End,
                IsToggled = Settings.UseCallback,
            };
            UserCallbackSwitch.Toggled += UserCallbackSwitchOnToggled;

            VersionLabel = new MR.Gestures.Label()
            {
                Text = QuareVex.Resources.AppResource.VersionInfo + ": " + MobileData.Version,
            };
            // Down and Up together highlight the label while it is pressed; Tapping drives the
            // countdown.
            VersionLabel.Tapping += VersionLabelOnTapping;
            VersionLabel.Down += VersionLabelOnDown;
            VersionLabel.Up += VersionLabelOnUp;
            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition {Height = GridLength.Auto},
                    new RowDefinition {Height = GridLength.Auto},
                },
                Padding = new Thickness(10, 0)
            };
            grid.Children.Add(UseCallbackLabel, 0, 0);
            grid.Children.Add(UserCallbackSwitch, 1, 0);
            // Spans columns 0 to 2 on row 1, so the version text sits under both the label and the
            // switch.
            grid.Children.Add(VersionLabel, 0, 2, 1, 2);
            Content = grid;
        }

        private void VersionLabelOnUp(object sender, MR.Gestures.DownUpEventArgs downUpEventArgs)
        {
            VersionLabel.BackgroundColor = Color.Transparent;
        }

        private void VersionLabelOnDown(object sender, MR.Gestures.DownUpEventArgs downUpEventArgs)
        {
            VersionLabel.BackgroundColor = Color.FromHex("19A2D1");
        }

        /// <summary>
        /// Taps remaining before LogTabPage opens; it is kept for the life of this page instance.
        /// </summary>
        private int _versionLabelTapCount = 10;

        /// <summary>
        /// Starting from 10, the eighth and ninth taps drop the count to 2 and 1 and toast it; the
        /// tenth reaches 0, resets to 10 and pushes LogTabPage without awaiting the push.
        /// </summary>
        private void VersionLabelOnTapping(object sender, MR.Gestures.TapEventArgs tapEventArgs)
        {
            _versionLabelTapCount--;
            if (_versionLabelTapCount == 0)
            {
                _versionLabelTapCount = 10;
                Navigation.PushAsync(new LogTabPage());
            }
            else if (_versionLabelTapCount < 3)
            {
                UserDialogs.Instance.Toast("Tap left: " + _versionLabelTapCount);
            }
        }

        private void UserCallbackSwitchOnToggled(object sender, ToggledEventArgs args)
        {
            // Writes straight to Settings on every change, with no separate save step.
            Settings.UseCallback = args.Value;
        }

        protected Label UseCallbackLabel;
        protected Switch UserCallbackSwitch;
        protected MR.Gestures.Label VersionLabel;
    }
}
