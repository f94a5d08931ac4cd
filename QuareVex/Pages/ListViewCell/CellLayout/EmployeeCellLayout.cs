/*
 * Builds an employee row as a three-column grid: an avatar spanning both rows, the bound name
 * above the bound extension, and a call icon spanning both rows. A tap on the call icon is raised
 * again as this layout's CallImageTapping event, so a subscriber can react without reaching into
 * the image itself.
 */
using System;
using MR.Gestures;
using QuareVex.Resources;
using QuareVex.Styles;
using Xamarin.Forms;
using Image = MR.Gestures.Image;
using Label = MR.Gestures.Label;
using Grid = MR.Gestures.Grid;

namespace QuareVex.Pages.ListViewCell.CellLayout
{
    internal class EmployeeCellLayout : Grid
    {
        protected Image AvatarCircleImage;
        protected Label EmpNameLabel;
        protected Label ExtLabel;
        protected Image CallImage;

        public EmployeeCellLayout()
        {
            AvatarCircleImage = new Image();
            EmpNameLabel = new Label();
            ExtLabel = new Label();
            CallImage = new Image();

            //Avatar Image
            AvatarCircleImage.Source = AppImage.NoAvatar;

            //Employee Name
            EmpNameLabel.Style = AppSkin.Current.NameLabelStyle;
            EmpNameLabel.LineBreakMode = LineBreakMode.CharacterWrap;
            EmpNameLabel.SetBinding(Label.TextProperty, "Name");

            //Ext
            ExtLabel.Style = AppSkin.Current.NumberLabelStyle;
            ExtLabel.SetBinding(Label.TextProperty, "Ext");

            //Call image
            CallImage.Source = AppImage.PhoneCall;
            // Sized from the row height, so the auto-width icon column is as wide as a row is
            // tall.
            CallImage.WidthRequest = AppSkin.Current.ListViewCellHeight;
            CallImage.Tapping += CallImageOnTapping;

            ColumnDefinitions.Add(new ColumnDefinition {Width = GridLength.Auto});
            ColumnDefinitions.Add(new ColumnDefinition());
            ColumnDefinitions.Add(new ColumnDefinition {Width = GridLength.Auto});

            // Children.Add(view, left, right, top, bottom) takes exclusive end indices. So 0, 1,
            // 0, 2 puts the avatar in column 0 across rows 0 and 1, and 2, 3, 0, 2 does the same
            // for the call icon in column 2.
            Children.Add(AvatarCircleImage, 0, 1, 0, 2);
            Children.Add(EmpNameLabel, 1, 0);
            Children.Add(ExtLabel, 1, 1);
            Children.Add(CallImage, 2, 3, 0, 2);
        }

        public string ExtNumber
        {
            get { return ExtLabel.Text; }
            set { ExtLabel.Text = value; }
        }

        public string EmpName
        {
            get { return EmpNameLabel.Text; }
            set { EmpNameLabel.Text = value; }
        }

        private void CallImageOnTapping(object sender, TapEventArgs tapEventArgs)
        {
            OnCallImageTapping();
        }

        public event EventHandler CallImageTapping;

        protected virtual void OnCallImageTapping()
        {
            // Copies the delegate first, so the null check and the call use the same value even if
            // a handler is removed in between. The sender passed on is this layout, not the image.
            var handler = CallImageTapping;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
