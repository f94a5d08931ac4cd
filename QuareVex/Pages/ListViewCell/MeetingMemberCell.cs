/*
 * Lays out a member as its name over its phone number, with the delete image spanning both rows,
 * all bound from the row's item. The list sets Guid and SourceView through bindable properties.
 * The tap handler reads SourceView before removing anything, asks the ConferencePage found among
 * the cell's parents to remove the member by Guid, and then unchecks the saved select row.
 */
using System;
using Acr.UserDialogs;
using MR.Gestures;
using QuareVex.Interfaces;
using QuareVex.Resources;
using QuareVex.Styles;
using QuareVex.Ulti;
using Xamarin.Forms;
using Grid = Xamarin.Forms.Grid;
using Image = MR.Gestures.Image;
using Label = Xamarin.Forms.Label;

namespace QuareVex.Pages.ListViewCell
{
    /// <summary>
    /// Row of the conference member list; the delete image removes the member after a
    /// confirmation and clears the box of the row it was picked from.
    /// </summary>
    public class MeetingMemberCell : BaseViewCell
    {
        /// <summary>
        /// Stays Guid.Empty until the list binds the member's id.
        /// </summary>
        public static readonly BindableProperty GuidProperty =
            BindableProperty.Create(nameof(Guid), typeof(Guid), typeof(MeetingMemberCell), Guid.Empty);

        /// <summary>
        /// The select row that added the member, seen only through ISelectMemberCell; it may stay
        /// unset, which the tap handler allows for.
        /// </summary>
        public static readonly BindableProperty SourceViewProperty =
            BindableProperty.Create(nameof(SourceView), typeof(ISelectMemberCell), typeof(MeetingMemberCell));

        protected Image DeleteImage = new Image();
        protected Label NameLabel = new Label();
        protected Label NumberLabel = new Label();

        public MeetingMemberCell()
        {
            NameLabel.SetBinding(Label.TextProperty, "Name");
            NameLabel.Style = AppSkin.Current.NameLabelStyle;
            NumberLabel.SetBinding(Label.TextProperty, "MobilePhone");
            NumberLabel.Style = AppSkin.Current.NumberLabelStyle;
            DeleteImage.Source = AppImage.DeleteButton;
            DeleteImage.Style = AppSkin.Current.CallImageStyle;
            DeleteImage.Tapping += DeleteImageOnTapping;

            var grid = new Grid
            {
                Style = AppSkin.Current.CellLayoutStyle,
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition {Width = GridLength.Auto}
                }
            };
            grid.Children.Add(NameLabel, 0, 0);
            grid.Children.Add(NumberLabel, 0, 1);
            // The image takes column 1 across rows 0 to 1, so it sits beside both labels.
            grid.Children.Add(DeleteImage, 1, 2, 0, 2);
            View = grid;
        }

        public Guid Guid
        {
            get { return (Guid)GetValue(GuidProperty); }
            set { SetValue(GuidProperty, value); }
        }

        public ISelectMemberCell SourceView
        {
            get { return (ISelectMemberCell)GetValue(SourceViewProperty); }
            set { SetValue(SourceViewProperty, value); }
        }

        private async void DeleteImageOnTapping(object sender, TapEventArgs tapEventArgs)
        {
            // Nothing is removed or unchecked unless the user picks OK.
            if (await UserDialogs.Instance.ConfirmAsync(AppResource.RemoveMeetingMemberConfirm, null,
                    AppResource.OKButtonText, AppResource.CancelButtonText))
            {
                // The list is rebound on removal, which clears this row's bindings.
                var source = SourceView;
                this.GetParent<ConferencePage>().RemoveMeetingMember(Guid);
                // No box is cleared when SourceView was never set.
                source?.Uncheck();
            }
        }
    }
}
