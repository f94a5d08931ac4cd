/*
 * Shows a centred spinner until the department cache is ready. It then loads the departments and
 * builds the colleague list from them. Its structure follows the client selection view, but its
 * data comes from DepartmentManager.
 */
using System;
using System.Threading.Tasks;
using QuareVex.Cache;
using QuareVex.Entities;
using QuareVex.Entities.ListViewItem;
using QuareVex.Manager;
using QuareVex.Ulti;
using Xamarin.Forms;

namespace QuareVex.Pages.Views
{
    public class ConferenceSelectColleagueView : ContentView
    {
        protected ActivityIndicator ActivityIndicator;

        protected ListView ColleagueListView;

        public ConferenceSelectColleagueView()
        {
            this.ColleagueListView = new ListView
            {
                HasUnevenRows = true,
                ItemTemplate = new DataTemplate(typeof (Pages.ListViewCell.SelectColleagueCell)),
                Style = Styles.AppSkin.Current.ListViewStyle
            };
            this.Content = this.ActivityIndicator = new ActivityIndicator
            {
                IsRunning = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            // Loading is started without being awaited, so the spinner stays visible until
            // LoadColleagueAsync swaps the content.
            LoadColleagueAsync().Forget();
        }

        public async Task LoadColleagueAsync()
        {
            await CacheManager.WaitForDepartmentCacheAsync();

            var listDepartments = await DepartmentManager.LoadDepartmentAsync();
            // The loaded departments go through Flatten, and that result goes to Expand. Only the
            // output of Expand becomes cell items.
            var items =
                DepartmentCellItem.Parse(
                    DepartmentManager.Expand(DepartmentManager.Flatten(listDepartments)));
            this.ColleagueListView.ItemsSource = items;
            this.Content = this.ColleagueListView;
            // The indicator reference is dropped once the list has replaced it as content.
            this.ActivityIndicator = null;
        }
    }
}
