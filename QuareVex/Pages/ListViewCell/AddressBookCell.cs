/*
 * Builds address book list cells, each showing a bound name and a comma-separated list of phone
 * numbers beside a call icon. BaseViewCell gives every derived cell the skin's fixed height and,
 * on iOS, a highlight while the row is pressed. Pressing the icon swaps its image, and tapping it
 * opens an action sheet with one option per number, each placing an outbound call under the cell's
 * name.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using MR.Gestures;
using QuareVex.Manager;
using QuareVex.Resources;
using QuareVex.Styles;
using Xamarin.Forms;
using ViewCell = MR.Gestures.ViewCell;
using Image = MR.Gestures.Image;
using Label = Xamarin.Forms.Label;
using Grid = Xamarin.Forms.Grid;

namespace QuareVex.Pages.ListViewCell
{
	public class BaseViewCell : ViewCell
	{
		public BaseViewCell() {
			Height = AppSkin.Current.ListViewCellHeight;
			// The single action is passed as the iOS argument of Device.OnPlatform, so other
			// platforms get no press highlight.
			Device.OnPlatform(()=>
			{
                Down += OnDown;
                Up += OnUp;
			});
		}

	    private void OnUp(object sender, DownUpEventArgs downUpEventArgs)
	    {
            View.BackgroundColor = Color.Transparent;
		}

		private void OnDown(object sender, DownUpEventArgs downUpEventArgs)
		{
			// Highlight colour while pressed; OnUp resets the background to transparent.
			View.BackgroundColor = Color.FromHex("19A2D1");
		}
	}
	
	public class AddressBookCell:BaseViewCell
	{
		protected readonly Image CallImage = new Image();
		protected readonly Label NameLabel = new Label();
		protected Label PhoneLabel = new Label();

		public AddressBookCell() {
			NameLabel.SetBinding(Label.TextProperty, "Name");
			NameLabel.Style = AppSkin.Current.NameLabelStyle;

			// The tap handler splits this text on commas, so the bound Phones value is read as a
			// comma-separated list of numbers.
			PhoneLabel.SetBinding(Label.TextProperty, "Phones");
			PhoneLabel.Style = AppSkin.Current.NumberLabelStyle;
			PhoneLabel.LineBreakMode=LineBreakMode.TailTruncation;

			CallImage.WidthRequest = AppSkin.Current.ListViewCellHeight;
			CallImage.Source = QuareVex.Resources.AppImage.PhoneCall;
			CallImage.Style = AppSkin.Current.CallImageStyle;
			CallImage.Down += CallImageOnDown;
			CallImage.Up += CallImageOnUp;
			CallImage.Tapping += CallImageOnTapping;

			Height = AppSkin.Current.ListViewCellHeight;

			var grid=new Grid
			{
				ColumnDefinitions = new ColumnDefinitionCollection
				{
					new ColumnDefinition(),
					new ColumnDefinition {Width=GridLength.Auto}
				},
				Style=AppSkin.Current.CellLayoutStyle
			};
			grid.Children.Add(NameLabel, 0, 0);
			grid.Children.Add(PhoneLabel, 0, 1);
			// Places the icon in column 1 across rows 0 up to 2 exclusive, so it spans both label
			// rows in the Auto-width column while the labels take the remaining width.
			grid.Children.Add(CallImage,1, 2,0, 2);
			View = grid;
		}

		private void CallImageOnUp(object sender, DownUpEventArgs downUpEventArgs)
		{
			CallImage.Source = AppImage.PhoneCall;
		}

		private void CallImageOnTapping(object sender, TapEventArgs tapEventArgs)
		{
			string phonedata = PhoneLabel.Text;
			// For the text "123,456" this yields two options, "123" and "456", each calling
			// CallOutAsync with Name and that piece; the pieces are not trimmed, so a space after
			// a comma stays part of the number.
			var phones = phonedata.Split(',').Select((p)=>new ActionSheetOption(p, async () => await PhoneManager.CallOutAsync(Name, p))).ToArray();
			UserDialogs.Instance.ActionSheet(new ActionSheetConfig
			{
				Cancel = new ActionSheetOption(AppResource.CancelActionSheet), Options = phones,
				Title = AppResource.CallInAddressListActionSheetTitle
			});
		}

		private void CallImageOnDown(object sender, DownUpEventArgs downUpEventArgs)
		{
			CallImage.Source = AppImage.PhoneCalling;
		}

		/// <summary>
		/// Returns the label's bound text, which the tap handler passes as the caller name.
		/// </summary>
		public string Name
		{
			get { return NameLabel.Text; }
		}
	}

}
