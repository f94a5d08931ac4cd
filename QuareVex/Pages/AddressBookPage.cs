/*
 * Shows the device address book as a searchable list. Each time the page appears, after a delay,
 * it builds the controls, shows a spinner while the book loads, then swaps in the search bar and
 * list. Every change of the search text reloads the book through MobileDataManager and shows
 * either all contacts or a filtered, ranked subset. After each await, both loaders compare the
 * current search text with the one they started for, so an older load cannot overwrite a newer
 * result.
 */
using QuareVex.Entities;
using QuareVex.Entities.ListViewItem;
using QuareVex.Helpers;
using QuareVex.Manager;
using QuareVex.Pages.ListViewCell;
using QuareVex.Resources;
using QuareVex.Styles;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareVex.Pages
{
    public class AddressBookPage : CustomNavigationPage
    {
        protected ActivityIndicator ActivityIndicator;
        protected SearchBar ContactSearchBar;
        protected ListView ContactsListView;
        protected StackLayout MainLayout;

        public AddressBookPage()
        {
            NavigationBar.ShowIcon = false;
            // Appearing fires on every appearance, so the controls are rebuilt and the book
            // reloaded each time the page is shown.
            Appearing += OnAppearing;
        }

        private async void OnAppearing(object sender, EventArgs eventArgs)
        {
            await Task.Delay(Settings.InitControlDelay);
            ContactSearchBar = new SearchBar();
            ContactsListView = new ListView();
            MainLayout = new StackLayout
            {
                Children = { ContactSearchBar, ContactsListView }
            };
            ActivityIndicator = new ActivityIndicator();
            ContactsListView.HasUnevenRows = true;
            ContactsListView.ItemTemplate = new DataTemplate(typeof(AddressBookCell));
            ContactsListView.Style = AppSkin.Current.ListViewStyle;
            ContactSearchBar.TextChanged += ContactSearchBarOnTextChanged;
            ActivityIndicator.IsRunning = true;
            ActivityIndicator.HorizontalOptions = LayoutOptions.Center;
            ActivityIndicator.VerticalOptions = LayoutOptions.Center;
            Content = ActivityIndicator;
            Title = AppResource.AddressBookTitle;

            await LoadAddressBookAsync();
            // The search bar only becomes visible here, so the first full list is in place before
            // any text can be typed.
            Content = MainLayout;
            ActivityIndicator = null;
        }

        private async void ContactSearchBarOnTextChanged(object sender, TextChangedEventArgs args)
        {
            // Whitespace-only text counts as empty and restores the full list instead of filtering
            // on spaces.
            if (string.IsNullOrWhiteSpace(args.NewTextValue))
            {
                await LoadAddressBookAsync();
            }
            else
            {
                await LoadAddressBookAsync(args.NewTextValue);
            }
        }

        /// <summary>
        /// This reads ContactSearchBar, so it must not run before OnAppearing has created the
        /// controls.
        /// </summary>
        public async Task LoadAddressBookAsync()
        {
            var phoneBook = await MobileDataManager.LoadAddressBookAsync();
            // A search typed while the book loaded keeps its own list.
            if (!string.IsNullOrWhiteSpace(ContactSearchBar.Text))
                return;
            var source = AddressBookItem.Parse(phoneBook);
            ContactsListView.ItemsSource = source;
        }

        private async Task LoadAddressBookAsync(string name)
        {
            var phoneBook = await MobileDataManager.LoadAddressBookAsync();
            // A later search has replaced this one while the book loaded.
            if (ContactSearchBar.Text != name)
                return;
            // A contact is kept when either its name or its phones contain the text. A miss on one
            // side counts 2 in the rank, more than a partial match (1), so better matches come
            // first. The query is deferred and runs when the list enumerates it.
            var source = from p in AddressBookItem.Parse(phoneBook)
                         let nameIndex = Ulti.StringUlti.SearchForString(p.Name, name)
                         let phoneIndex = Ulti.StringUlti.SearchForString(p.Phones, name)
                         let rank = Ulti.StringUlti.SearchRank(nameIndex) + Ulti.StringUlti.SearchRank(phoneIndex)
                         where !(nameIndex == -1 && phoneIndex == -1)
                         orderby rank
                         select p;
            // The list gets the query itself, not a copy. For example, a contact that matches only
            // by phone has a nameIndex of -1 but a phoneIndex that is not -1, so the where clause
            // still keeps it.
            ContactsListView.ItemsSource = source;
        }

    }
}
