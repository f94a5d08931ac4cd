/*
 * Lists the members of the enclosing ConferencePage and starts an immediate conference with them
 * and the page's password. LoadMeetingMembers pulls the members from the page, either directly or
 * through LoadMeetingMembersAsync on the main thread. Starting is blocked while the AllowCall
 * setting is off, and the page is popped only when the service reports success.
 */
#region

using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using QuareVex.Logging;
using static QuareVex.Main.Authentication;
using QuareVex.Pages.ListViewCell;
using QuareVex.Resources;
using QuareVex.Services;
using Xamarin.Forms;
using QuareVex.Styles;
using QuareVex.Ulti;
using ExceptionExtensions = QuareVex.Ulti.ExceptionExtensions;

#endregion

namespace QuareVex.Pages.Views
{
	public class ConferenceView : ContentView
	{
		protected ListView MemberListView;
		protected Button StartConferenceButton;

		public ConferenceView()
		{
			MemberListView = new ListView
			{
				ItemTemplate = new DataTemplate(typeof (MeetingMemberCell))
			};
			MemberListView.ItemTemplate.SetBinding(MeetingMemberCell.GuidProperty, "Guid");
			MemberListView.ItemTemplate.SetBinding(MeetingMemberCell.SourceViewProperty, "SourceCell");
			MemberListView.Style = AppSkin.Current.ListViewStyle;
			MemberListView.ItemTapped += MemberListViewOnItemTapped;

			StartConferenceButton = new Button
			{
				Text = AppResource.ButtonStartConference,
				Style = AppSkin.Current.ButtonStyle
			};
			StartConferenceButton.Clicked += StartConferenceButtonOnClicked;

			var layout = new StackLayout
			{
				Children =
				{
					MemberListView,
					StartConferenceButton
				},
				Padding = new Thickness(10, 0, 10, 10)
			};
			Content = layout;
		}

		/// <summary>
		/// Found by walking up the visual parents, so it works only once this view sits inside a
		/// ConferencePage.
		/// </summary>
		public ConferencePage Page
		{
			get { return this.GetParent<ConferencePage>(); }
		}

		public void LoadMeetingMembers()
		{
			// Assigns an array snapshot, so later changes to MeetingMembers appear only after
			// another call.
			MemberListView.ItemsSource = Page.MeetingMembers.ToArray();
		}

		public Task LoadMeetingMembersAsync()
		{
			// The returned task completes once the update is queued on the main thread, not after
			// the list has been refreshed.
			return Task.Run(() => Device.BeginInvokeOnMainThread(LoadMeetingMembers));
		}

		private void MemberListViewOnItemTapped(object sender, ItemTappedEventArgs itemTappedEventArgs)
		{
			// Clearing the selection keeps tapped rows unhighlighted and lets the same row be
			// tapped again.
			MemberListView.SelectedItem = null;
		}

		private async void StartConferenceButtonOnClicked(object sender, EventArgs eventArgs)
		{
			if (!Helpers.Settings.AllowCall)
			{
				UserDialogs.Instance.Toast("Call are disabled", 3, null, MaskType.Black);
				return;
			}

			try
			{
				//Start conference
				string result = await OnlineServices.StartMeetingAsync(User.MobileCode,
					User.EmployeeNo, User.Id, User.CompanyId, 0, Page.MeetingMembers.ToArray(),
					Page.Password);
				UserDialogs.Instance.Toast(result, 3, null, MaskType.Black);
				if (result == AppResource.StartMeetingSuccess)
					await Navigation.PopAsync();
			}
			catch (Exception e)
			{
				UserDialogs.Instance.Toast(e.IsNetworkUnreachable()
					? AppResource.NetworkIsUnreachableErrorMessage
					: AppResource.StartMeetingFailed, 3, null, MaskType.Black);

				ErrorLog.WriteErrorLogAsync(e);
			}
		}
	}
}
