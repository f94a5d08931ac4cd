using QuareVex.Entities;
using QuareVex.Entities.ListViewItem;
using QuareVex.Helpers;
using QuareVex.Manager;
using QuareVex.Pages.ListViewCell;
using QuareVex.Resources;
using QuareVex.Styles;
using QuareVex.Ulti;
using System;
using System.Linq;
using System.Threading.Tasks;
using DataTemplate = Xamarin.Forms.DataTemplate;
using Grid = Xamarin.Forms.Grid;
using LayoutOptions = Xamarin.Forms.LayoutOptions;
using RowDefinition = Xamarin.Forms.RowDefinition;
using TextChangedEventArgs = Xamarin.Forms.TextChangedEventArgs;

namespace QuareVex.Pages
{
    public class ClientPage : CustomNavigationPage
    {
        #region Fields
        
        protected Xamarin.Forms.ActivityIndicator ActivityIndicator;
        protected Xamarin.Forms.ListView ClientListView;
        protected Xamarin.Forms.SearchBar SearchBar;           
        
        #endregion

        #region Constructor

        public ClientPage()
        {
            NavigationBar.ShowIcon = false;

            Appearing += OnAppearing;
        }

        #endregion

        #region Private

        public async Task LoadClientAsync()
        {
            var source = await ClientManager.LoadClientAsync();
            // A search typed while the clients loaded keeps its own list.
            if (!string.IsNullOrWhiteSpace(SearchBar.Text))
                return;
            var listSource = ClientCellItem.Parse(source);

            ClientListView.ItemsSource = listSource;
        }

        private async Task LoadClientAsync(string name)
        {
            var source = await ClientManager.LoadClientAsync();
            // A later search has replaced this one while the clients loaded.
            if (SearchBar.Text != name)
                return;
            var listSource = ClientCellItem.Parse(source);

            // Each client gets one index from the name and one from the mobile phone. The filter
            // keeps the client if either index is not -1. The two indexes are summed to set the
            // order, with a -1 counted as 2, so a miss on one field sorts after a partial match.
            var matchS =
                from p in listSource
                let mfirst = StringUlti.SearchForString(p.Name, name)
                let msecond = StringUlti.SearchForString(p.MobilePhone, name)
                let totalmatch = mfirst.SearchRank() + msecond.SearchRank()
                where mfirst != -1 || msecond != -1
                orderby totalmatch select p;

            // The query is deferred. The list view runs the matching each time it enumerates the
            // items, not once here.
            ClientListView.ItemsSource = matchS;
        }

        #endregion

        #region Event

        /// <summary>
        /// The page builds its layout every time it appears, not once in the constructor.
        /// </summary>
        private async void OnAppearing(object sender, EventArgs eventArgs)
        {
            // The short delay happens before anything is built. The page shows no spinner until it
            // ends.
            await Task.Delay(Settings.InitControlDelay);
                        
            var layout = new Grid();
            ActivityIndicator = new Xamarin.Forms.ActivityIndicator();           

            ClientListView = new Xamarin.Forms.ListView();

            SearchBar = new Xamarin.Forms.SearchBar();

            layout.RowDefinitions.Add(new RowDefinition { Height = Xamarin.Forms.GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition());

            layout.Children.Add(SearchBar, 0, 0);            
            layout.Children.Add(ClientListView, 0, 1);

            //Activity loader 
            ActivityIndicator.IsRunning = true;
            ActivityIndicator.HorizontalOptions = LayoutOptions.Center;
            ActivityIndicator.VerticalOptions = LayoutOptions.Center;

            //Add client list view
            ClientListView.ItemTemplate = new DataTemplate(typeof(ClientCell));
            ClientListView.HasUnevenRows = true;
            ClientListView.Style = AppSkin.Current.ListViewStyle;

            //search bar
            SearchBar.TextChanged += SearchBarOnTextChanged;

            // The spinner takes the whole page while clients load. The grid replaces it only after
            // the first load finishes.
            Content = ActivityIndicator;
            Title = AppResource.ClientTitle;
            await LoadClientAsync();
            Content = layout;
            // The spinner is no longer shown, so the field is cleared.
            ActivityIndicator = null;            
        }

        /// <summary>
        /// Each keystroke starts its own load, and nothing cancels the earlier ones. Only the load
        /// for the text still in the search bar sets the list.
        /// </summary>
        private async void SearchBarOnTextChanged(object sender, TextChangedEventArgs args)
        {
            // An empty or whitespace-only search shows the full client list again and skips the
            // filter.
            if (string.IsNullOrWhiteSpace(args.NewTextValue))
            {
                await LoadClientAsync();
                return;
            }
            await LoadClientAsync(args.NewTextValue);
        }

        #endregion
    }
}
