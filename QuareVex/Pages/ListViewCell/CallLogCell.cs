/*
 * Renders one call-log row as a list view cell. Name and number labels fill the left column, a
 * delete icon sits on the right, and a hidden field holds the bound Id. Each label gets its text
 * through data binding, and the read-only properties turn that text back into values for the
 * handlers. A press tints the row and a release clears it. A tap fills the DialPadPage's dial
 * fields, and the delete icon asks for confirmation, removes the entry through CallLogManager and
 * has the page reload its list.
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
using ViewCell = MR.Gestures.ViewCell;
using Label = Xamarin.Forms.Label;
using Grid = Xamarin.Forms.Grid;

namespace QuareVex.Pages.ListViewCell
{
    public class CallLogCell : ViewCell
    {
        protected TapableImage DeleteTapableImage = new TapableImage();

        /// <summary>
        /// Holds the row's Id as text. CallLogId parses it back to an int so the entry can be
        /// deleted.
        /// </summary>
        protected HiddenField IdHiddenField = new HiddenField();
        protected HiddenField IsColleagueLabel = new HiddenField();
        protected Label NameLabel = new Label();
        protected Label NumberLabel = new Label();

        public CallLogCell()
        {
            //Name
            NameLabel.SetBinding(Label.TextProperty, "Name");
            NameLabel.Style = AppSkin.Current.NameLabelStyle;

            //Number
            NumberLabel.SetBinding(Label.TextProperty, "MobilePhone");
            NumberLabel.Style = AppSkin.Current.NumberLabelStyle;

            //Hidden field
            //Id
            IdHiddenField.SetBinding(Label.TextProperty, "Id");
            //Is Colleague
            IsColleagueLabel.SetBinding(Label.TextProperty, "IsColleague");

            //Delete Image
            DeleteTapableImage.Source = AppImage.DeleteButton;
            DeleteTapableImage.Style = AppSkin.Current.CallImageStyle;
            DeleteTapableImage.Tapped += DeleteTapableImageOnTapped;

            //height
            Height = AppSkin.Current.ListViewCellHeight;

            //view
            View = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition(),
                    new ColumnDefinition {Width = GridLength.Auto}
                },
                Children =
                {
                    {IdHiddenField},
                    {NameLabel, 0, 0},
                    {NumberLabel, 0, 1},
                    {DeleteTapableImage, 1, 2, 0, 2}
                }
            };

            // Down and Up work as a pair for the press highlight: Down tints the whole row and Up
            // makes it transparent again. Tapping is handled separately and does not change the
            // colour.
            Down += OnDown;
            Tapping += OnTapping;
            Up += OnUp;
        }

        public int CallLogId
        {
            // Parses the Id text that the hidden field got from binding. For example, a bound Id
            // of 42 arrives as "42" and comes back as 42.
            get { return Convert.ToInt32(IdHiddenField.Text); }
        }

        public bool IsColleague
        {
            get { return Convert.ToBoolean(IsColleagueLabel.Text); }
        }

        public string MobilePhone
        {
            get { return NumberLabel.Text; }
        }

        public string Name
        {
            get { return NameLabel.Text; }
        }

        private void OnUp(object sender, DownUpEventArgs downUpEventArgs)
        {
            View.BackgroundColor = Color.Transparent;
        }

        /// <summary>
        /// This is async void because it is an event handler and nothing awaits it. The tap returns
        /// at once while the dialog stays open.
        /// </summary>
        private async void DeleteTapableImageOnTapped(object sender, EventArgs args)
        {
            var isDelete = await UserDialogs.Instance.ConfirmAsync(AppResource.DeleteCallLogConfirm,
                null,
                AppResource.OKButtonText,
                AppResource.CancelButtonText);

            // The deletion must finish before the reload, or the reloaded list would still show
            // this entry.
            if (isDelete)
            {
                CallLogManager.DeleteCallLog(CallLogId);
                this.GetParent<DialPadPage>().LoadCallLog("");
            }
        }

        private void OnDown(object sender, DownUpEventArgs downUpEventArgs)
        {
            View.BackgroundColor = Color.FromHex("19A2D1");
        }

        private void OnTapping(object sender, TapEventArgs tapEventArgs)
        {
            // Passes the row's name and number, read from the labels, to the dial pad page
            // returned by GetParent.
            this.GetParent<DialPadPage>().SetCallNumber(Name, MobilePhone);
        }
    }
}
