/*
 * Builds one row of a colleague list as a gesture-aware view: a grid with an avatar on the left,
 * the name above the extension number in the middle and a phone icon on the right. Pressing
 * anywhere on the row tints its background, and pressing the phone icon swaps in a calling icon;
 * the row's Up handler restores both. Tapping the phone icon asks the user to confirm, naming the
 * colleague, and only after confirmation passes EmployeeId, Text and ExtNumber to PhoneManager to
 * place the call.
 */
using System;
using Acr.UserDialogs;
using MR.Gestures;
using QuareVex.Manager;
using QuareVex.Resources;
using QuareVex.Styles;
using QuareVex.Ulti;
using Xamarin.Forms;
using Image = MR.Gestures.Image;
using Label = MR.Gestures.Label;

namespace QuareVex.Pages.ListViewCell
{
    internal class ColleagueCell : MR.Gestures.ContentView
    {
        protected Image AvatarCircleImage;
        protected Image CallImage;
        protected Label ExtLabel;
        protected Label NameLabel;

        public long DepartId { get; set; }

        public long EmployeeId { get; set; }

        /// <summary>
        /// Reads and writes the extension label directly, so the number shown on screen is the same
        /// value that is passed to the call.
        /// </summary>
        public String ExtNumber
        {
            get { return ExtLabel.Text; }
            set { ExtLabel.Text = value; }
        }

        public string Text
        {
            get { return NameLabel.Text; }
            set { NameLabel.Text = value; }
        }

        public ColleagueCell()
        {
            var layout = new Xamarin.Forms.Grid();


            //Avatar
            AvatarCircleImage = new Image
            {
                Source = AppImage.NoAvatar
            };

            //colleague name
            NameLabel = new Label
            {
                Style = AppSkin.Current.NameLabelStyle,
            };

            //extension number
            ExtLabel = new Label
            {
                Style = AppSkin.Current.NumberLabelStyle,
            };

            //call
            CallImage = new Image
            {
                Source = AppImage.PhoneCall,
                WidthRequest = AppSkin.Current.ListViewCellHeight
            };
            CallImage.Tapping += CallImageOnTapping;
            CallImage.Down += CallImageOnDown;

            // Define layout:
            layout.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition(),
                new ColumnDefinition { Width = GridLength.Auto }
            };
            // Grid.Children.Add(view, left, right, top, bottom) treats the end indices as
            // exclusive, so the avatar fills column 0 across rows 0 and 1 and the call icon does
            // the same in column 2, while the name and extension stack in the stretching middle
            // column.
            layout.Children.Add(AvatarCircleImage, 0, 1, 0, 2);
            layout.Children.Add(NameLabel, 1, 0);
            layout.Children.Add(ExtLabel, 1, 1);
            layout.Children.Add(CallImage, 2, 3, 0, 2);

            // Setup layout
            Padding = new Thickness(10, 0);
            Content = layout;

            Down += OnDown;
            Up += OnUp;
        }

        /// <summary>
        /// Clears the press highlight set in OnDown and puts back the normal phone icon that
        /// CallImageOnDown replaced.
        /// </summary>
        private void OnUp(object sender, DownUpEventArgs downUpEventArgs)
        {
            BackgroundColor = Color.Transparent;
            //call icon recover
            CallImage.Source = AppImage.PhoneCall;
        }

        private void CallImageOnDown(object sender, DownUpEventArgs downUpEventArgs)
        {
            CallImage.Source = AppImage.PhoneCalling;
        }

        private async void CallImageOnTapping(object sender, TapEventArgs tapEventArgs)
        {
            string msg = string.Format(AppResource.ConfirmCallColleagueMessage, Text);
            // ConfirmAsync resolves to true only when the OK button is chosen, so cancelling never
            // places a call.
            if (
                await
                    UserDialogs.Instance.ConfirmAsync(msg, null, AppResource.OKButtonText,
                        AppResource.CancelButtonText))
            {
                await PhoneManager.CallColleagueAsync(EmployeeId, Text, ExtNumber);
            }
        }

        private void OnDown(object sender, DownUpEventArgs e)
        {
            BackgroundColor = Color.FromHex("19A2D1");
        }
    }
}
