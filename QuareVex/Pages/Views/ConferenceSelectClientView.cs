/*
 * Shows a centred spinner, and once the client cache is ready it loads the clients. It then turns
 * them into SelectClientCell items and replaces the spinner with the client list.
 */
using System;
using System.Threading.Tasks;
using QuareVex.Cache;
using QuareVex.Entities.ListViewItem;
using QuareVex.Manager;
using QuareVex.Ulti;
using Xamarin.Forms;

namespace QuareVex.Pages.Views
{
    public class ConferenceSelectClientView : ContentView
    {
        protected ActivityIndicator ActivityIndicator;

        protected ListView ClientListView;

        public ConferenceSelectClientView()
        {
            this.ClientListView = new ListView
            {
                HasUnevenRows = true,
                Style = QuareVex.Styles.AppSkin.Current.ListViewStyle,
                ItemTemplate = new DataTemplate(typeof (Pages.ListViewCell.SelectClientCell))
            };
            // The indicator is both kept in the field and shown as the initial content.
            this.Content = this.ActivityIndicator = new ActivityIndicator
            {
                IsRunning = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // Loading runs without being awaited, so the view can be constructed and placed before
            // any data exists.
            LoadClientAsync().Forget();
        }

        public async Task LoadClientAsync()
        {
            await CacheManager.WaitForClientCacheAsync();

            var listClients = await ClientManager.LoadClientAsync();
            var items = ClientCellItem.Parse(listClients);

            // ItemsSource is set before the list becomes the content, so the list is never shown
            // empty.
            this.ClientListView.ItemsSource = items;
            this.Content = this.ClientListView;
            this.ActivityIndicator = null;
        }
    }
}
