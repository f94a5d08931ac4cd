/*
 * Shows one client as a list view cell: a circular avatar, then the bound name, mobile phone and
 * company name in three rows, with a call icon on the right. Pressing the row tints it, and
 * pressing the call icon swaps it to the calling image. The row's Up handler restores both.
 * Tapping the call icon reads the number back from the phone label and checks it. If the check
 * fails it shows a toast; otherwise it places the call through PhoneManager.
 */
using System;
using Acr.UserDialogs;
using MR.Gestures;
using QuareVex.Manager;
using QuareVex.Pages.CustomControls;
using QuareVex.Resources;
using QuareVex.Styles;
using QuareVex.Ulti;
using Xamarin.Forms;
using XLabs.Forms.Controls;
using ViewCell = MR.Gestures.ViewCell;
using Image = MR.Gestures.Image;
using Label = Xamarin.Forms.Label;
using Grid = Xamarin.Forms.Grid;

namespace QuareVex.Pages.ListViewCell
{
    public class ClientCell : ViewCell
    {
        protected CircleImage AvatarImage;
        protected Image CallImage;
        protected Label CompanyLabel;
        protected Grid MainLayout;
        protected Label MobilePhoneLabel;
        protected Label NameLabel;

        public string Name
        {
            get { return NameLabel.Text; }
        }

        public string Phone
        {
            // Strips the literal "Ph: " prefix that the bound MobilePhone text carries. For
            // example, "Ph: 12345" becomes "12345", and text without the prefix is returned
            // unchanged.
            get { return MobilePhoneLabel.Text.Replace("Ph: ", ""); }
        }

        public ClientCell()
        {
            //Name Label
            NameLabel = new Label();
            NameLabel.Style = AppSkin.Current.NameLabelStyle;
            NameLabel.SetBinding(Label.TextProperty, "Name");

            //Call Image
            CallImage = new Image();
            CallImage.Aspect = Aspect.AspectFit;
            CallImage.Source = AppImage.PhoneCall;
            CallImage.WidthRequest = AppSkin.Current.ListViewCellHeight;
            CallImage.Style = AppSkin.Current.CallImageStyle;
            CallImage.Tapping += CallImageOnTapping;
            // Down only swaps the icon. The matching reset is in the row's OnUp, not on the image.
            CallImage.Down += CallImageOnDown;

            //Mobile Phone Label
            MobilePhoneLabel = new Label();
            MobilePhoneLabel.Style = AppSkin.Current.NumberLabelStyle;
            MobilePhoneLabel.SetBinding(Label.TextProperty, "MobilePhone");

            //Company Label
            CompanyLabel = new Label();
            CompanyLabel.Style = AppSkin.Current.NumberLabelStyle;
            CompanyLabel.SetBinding(Label.TextProperty, "CompanyName");

            //Image
            AvatarImage = new CircleImage();
            AvatarImage.Source = AppImage.NoAvatar;

            //Main Layout
            MainLayout = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition {Width = GridLength.Auto},
                    new ColumnDefinition(),
                    new ColumnDefinition {Width = GridLength.Auto}
                },
                RowSpacing = 0
            };

            MainLayout.Style = AppSkin.Current.CellLayoutStyle;
            // The avatar and the call icon span rows 0 to 2, because the end index 3 is exclusive.
            // The three labels take one row each in column 1.
            MainLayout.Children.Add(AvatarImage, 0, 1, 0, 3);
            MainLayout.Children.Add(NameLabel, 1, 0);
            MainLayout.Children.Add(MobilePhoneLabel, 1, 1);
            MainLayout.Children.Add(CompanyLabel, 1, 2);
            MainLayout.Children.Add(CallImage, 2, 3, 0, 3);

            View = MainLayout;
            Height = AppSkin.Current.ListViewCellHeight;

            Down += OnDown;
            Up += OnUp;
        }

        private void OnUp(object sender, DownUpEventArgs downUpEventArgs)
        {
            View.BackgroundColor = Color.Transparent;
            // Clears the highlight and also restores the idle call icon that CallImageOnDown
            // replaced.
            CallImage.Source = AppImage.PhoneCall;
        }

        private void CallImageOnDown(object sender, DownUpEventArgs downUpEventArgs)
        {
            CallImage.Source = AppImage.PhoneCalling;
        }

        private async void CallImageOnTapping(object sender, EventArgs args)
        {
            // A client without a mobile phone shows "Ph: " alone, which has no number to call.
            if (!StringUlti.IsValidPhoneNumber(Phone))
            {
                UserDialogs.Instance.Toast(AppResource.PhoneNumberInvalid, 3);
                return;
            }
            // Uses the stripped Phone value, so the call gets the bare number together with the
            // displayed name.
            await PhoneManager.CallOutAsync(Name, Phone);
        }

        private void OnDown(object sender, DownUpEventArgs downUpEventArgs)
        {
            View.BackgroundColor = Color.FromHex("19A2D1");
        }
    }
}
