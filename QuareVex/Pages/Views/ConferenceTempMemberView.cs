/*
 * Shows a spinner while the address book loads in the background, then replaces it with a list of
 * selectable contacts that have a phone number.
 */
#region

using System.Linq;
using System.Threading.Tasks;
using QuareVex.Entities.ListViewItem;
using QuareVex.Manager;
using QuareVex.Pages.ListViewCell;
using QuareVex.Styles;
using QuareVex.Ulti;
using Xamarin.Forms;

#endregion


namespace QuareVex.Pages.Views
{
    public class ConferenceTempMemberView : ContentView
    {
        protected ActivityIndicator ActivityIndicator;

        protected ListView AddressBookListView;

        public ConferenceTempMemberView()
        {
            AddressBookListView = new ListView
            {
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof (SelectAddressBookCell)),
                Style = AppSkin.Current.ListViewStyle
            };

            ActivityIndicator = new ActivityIndicator
            {
                IsRunning = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Content = ActivityIndicator;

            // Not awaited, so construction returns at once and the spinner stays until loading
            // finishes.
            LoadAddressBookAsync().Forget();
        }

        public async Task LoadAddressBookAsync()
        {
            await CacheManager.WaitForAddessBookCacheAsync();
            var data = await MobileDataManager.LoadAddressBookAsync();
            var itemData = AddressBookCellItem.Parse(data);
            // Entries whose Number is null, empty or whitespace are dropped, so only contacts with
            // a number can be picked.
            var list = itemData.Where(p => !string.IsNullOrWhiteSpace(p.Number)).ToList();
            AddressBookListView.ItemsSource = list;
            Content = AddressBookListView;
            ActivityIndicator = null;
        }
    }
}
