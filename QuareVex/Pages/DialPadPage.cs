/*
 * Shows a call log list together with a floating dial pad and places calls from the typed number.
 * The controls are built on first appearance behind a spinner, which stays until the log has
 * loaded asynchronously, and each call reloads the log afterwards. A typed number that equals an
 * employee's mobile phone is placed as a colleague call, and any other number as an outbound call.
 * LoadCallLog, LoadCallLogAsync, MakeCallAsync and SetCallNumber all use controls created in
 * OnAppearing, so they rely on the page having appeared first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using MR.Gestures;
using QuareVex.Entities;
using QuareVex.Manager;
using QuareVex.Pages.Views;
using QuareVex.Resources;
using QuareVex.Styles;
using QuareVex.Ulti;
using QuareVex.Helpers;
using Xamarin.Forms;
using ListView = MR.Gestures.ListView;

namespace QuareVex.Pages
{
	public class DialPadPage :CustomNavigationPage
	{
		protected ActivityIndicator ActivityIndicator;
		protected ListView CallLogListView ;
		protected DialPadView  DialPadView;
		protected FloatContainerView FloatContainerView;
		public DialPadPage() {
			NavigationBar.ShowIcon = false;
			Appearing += OnAppearing;
		}
		//初始化控件
		private async void OnAppearing(object sender, EventArgs eventArgs)
		{
			// Built once, so the number typed and the log stay when the page shows again.
			if (FloatContainerView != null)
				return;
			// Waits a delay taken from settings before any control is created.
			await Task.Delay(Settings.InitControlDelay);
			CallLogListView = new ListView();
			DialPadView = new DialPadView();
			// FloatContainerView hosts both the list and the dial pad, and its non-null value is
			// the marker checked by the early return above.
			FloatContainerView = new FloatContainerView(CallLogListView, DialPadView);
			ActivityIndicator = new ActivityIndicator();

			CallLogListView.HasUnevenRows = true;
			CallLogListView.Style = AppSkin.Current.ListViewStyle;
			CallLogListView.ItemTemplate =new DataTemplate(typeof ( QuareVex.Pages.ListViewCell.CallLogCell));

			FloatContainerView.CallButtonText=AppResource.CallButtonText;
			FloatContainerView.FloatViewHeightRequest = 250;
			FloatContainerView.Padding = new Thickness(10, 0, 10, 10);

			ActivityIndicator.IsRunning = true;
			ActivityIndicator.HorizontalOptions = LayoutOptions.Center;
			ActivityIndicator.VerticalOptions = LayoutOptions.Center;
			// The spinner is the page content only until the log load below finishes, when the
			// container replaces it.
			Content = ActivityIndicator;

			Title = AppResource.DialPadTitle;
			await LoadCallLogAsync();
			Content = FloatContainerView;
			ActivityIndicator = null;
		}
		public void LoadCallLog(String filter="") {
			// Filtering happens only when IsValidPhoneNumber accepts the filter, keeping entries
			// whose MobilePhone contains it as a substring, so "138" keeps "13800001111";
			// otherwise the whole log is shown.
			CallLogListView.ItemsSource = StringUlti.IsValidPhoneNumber(filter)
				? CallLogManager.LoadCallLog().Where(p => p.MobilePhone.Contains(filter))
				: CallLogManager.LoadCallLog();
		}
		/// <summary>
		/// Applies the same filtering rule as LoadCallLog, but awaits the manager's asynchronous
		/// load instead.
		/// </summary>
		public async Task LoadCallLogAsync(String filter = "") {
			var callLogs=await CallLogManager.LoadCallLogAsync();
			CallLogListView.ItemsSource = StringUlti.IsValidPhoneNumber(filter)
				? callLogs.Where(p => p.MobilePhone.Contains(filter))
				: callLogs;
		}
		//呼叫...
		public async void MakeCallAsync() {
			// For an invalid number the method only shows a toast and places no call.
			if (!StringUlti.IsValidPhoneNumber(DialPadView.Number)) {
				UserDialogs.Instance.Toast(AppResource.PhoneNumberInvalid, 3);
				return;
			}
			var emloyees = await DepartmentManager.LoadAllEmployeeAsync();
			var called = false;
			// The comparison is an exact string match, and the loop stops at the first matching
			// employee, so at most one colleague call is placed.
			foreach (var emloyee in emloyees) {
				if (emloyee.MobilePhone != DialPadView.Number) continue;
				await PhoneManager.CallColleagueAsync(emloyee.Id, emloyee.Name, emloyee.MobilePhone);
				called = true;
				break;
			}
			// When no employee matched, the call goes out with the name and number currently held
			// by the dial pad.
			if (!called)
				await PhoneManager.CallOutAsync(DialPadView.Name, DialPadView.Number);
			// Reloads the log with no filter after either kind of call has been awaited.
			await LoadCallLogAsync();
		}
		//从通话记录 代入拨打
		public void SetCallNumber(string name,string phone)
		{
			DialPadView.SetCallNumber(name, phone);
		}
	}
	
}
