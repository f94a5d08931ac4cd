/*
 * Shows a centred spinner until the address-book cache is ready, then replaces it with a search
 * bar above a contact list. The constructor builds both layouts but displays only the indicator,
 * and starts loading without awaiting it. Every change to the search text, and every press of the
 * search button, rebuilds the whole list from the cached address book. Only contacts whose name
 * contains the search text, ignoring case, are kept, sorted by name.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using QuareVex.Cache;
using QuareVex.Entities;
using QuareVex.Entities.ListViewItem;
using QuareVex.Manager;
using QuareVex.Ulti;
using Xamarin.Forms;

namespace QuareVex.Pages.Views
{
    public class AddressBookView : ContentView
    {
        protected ActivityIndicator ActivityIndicator;

        protected SearchBar ContactSearchBar;

        protected ListView ContactsListView;

        protected StackLayout MainLayout;

        public AddressBookView()
        {
            // ***** Init Search Bar ***** //

            this.ContactSearchBar = new SearchBar();
            this.ContactsListView = new ListView();

            this.MainLayout = new StackLayout
            {
                Children = {this.ContactSearchBar, this.ContactsListView}
            };

            this.ContactsListView.HasUnevenRows = true;
            this.ContactsListView.ItemTemplate = new DataTemplate(typeof (Pages.ListViewCell.AddressBookCell));
            this.ContactsListView.Style = QuareVex.Styles.AppSkin.Current.ListViewStyle;

            this.ContactSearchBar.TextChanged += this.ContactSearchBarOnTextChanged;
            this.ContactSearchBar.SearchButtonPressed += this.ContactSearchBarOnSearchButtonPressed;

            // ***** Init Activity Indicator ***** //    

            this.ActivityIndicator = new ActivityIndicator
            {
                IsRunning = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            this.Content = this.ActivityIndicator;

            // Loading is not awaited, so the constructor returns with the spinner still showing
            // and the list swaps in later.
            LoadAddressBookAsync().Forget();
        }

        public async Task LoadAddressBookAsync()
        {
            // The cache must be ready before binding, because the bind step reads the address book
            // from ServiceCache.
            await CacheManager.WaitForAddessBookCacheAsync();

            await BindAddressBookAsync();

            this.Content = this.MainLayout;
            // The swap happens only after the first bind, so the list never appears empty before
            // its data is set.
            this.ActivityIndicator = null;
        }

        private async Task BindAddressBookAsync()
        {
            var addressBook = await ServiceCache.LoadAddressBookAsync();

            // Phone numbers are joined as "111, 222". A contact with a null phone list gets an
            // empty string.
            var listAddress = addressBook.Select(p => new AddressBookItem
            {
                Name = p.FullName,
                Phones = p.Phones == null ? string.Empty : string.Join(", ", p.Phones.Select(q => q.Number))
            })
                .Where(p => string.IsNullOrWhiteSpace(ContactSearchBar.Text)
                            || p.Name.IndexOf(ContactSearchBar.Text, StringComparison.OrdinalIgnoreCase) >
                            -1).OrderBy(p => p.Name)
                .ToArray();

            ContactsListView.ItemsSource = listAddress;
        }

        private async void ContactSearchBarOnSearchButtonPressed(object sender, EventArgs eventArgs)
        {
            await BindAddressBookAsync();
        }

        /// <summary>
        /// Each keystroke re-reads the cache and replaces the ItemsSource, with no delay or
        /// batching between calls.
        /// </summary>
        private async void ContactSearchBarOnTextChanged(object sender, TextChangedEventArgs textChangedEventArgs)
        {
            await BindAddressBookAsync();
        }
    }
}
