/*
 * Builds a page that hides the platform navigation bar and draws its own NavigationBar in a
 * two-row grid: an auto-height bar on top and a content view below. Content and AdditionContent
 * pass through to that inner view and to the bar. Title changes are copied to the bar, and
 * PushViewAsync wraps a view in another page of the same kind.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using QuareVex.Pages.CustomControls;
using QuareVex.Styles;
using QuareVex.Ulti;
using Xamarin.Forms;

namespace QuareVex.Pages
{
    public class CustomNavigationPage : MR.Gestures.ContentPage
    {
        private readonly ContentView _content;
        protected Grid MyGrid;
        protected NavigationBar NavigationBar;

        public View AdditionContent
        {
            get { return NavigationBar.AdditionContent; }
            set { NavigationBar.AdditionContent = value; }
        }

        /// <summary>
        /// Hides the base Content, so assigning content fills the lower grid row instead of
        /// replacing the grid set as base.Content.
        /// </summary>
        public new View Content
        {
            get { return _content.Content; }
            set { _content.Content = value; }
        }

        public CustomNavigationPage ()
        {
            _content = new ContentView ();
            MyGrid = new Grid ();
            NavigationPage.SetHasNavigationBar (this, false);
            NavigationBar = new NavigationBar ();
            MyGrid.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition {Height = GridLength.Auto},
                new RowDefinition ()
            };
            MyGrid.Children.Add (NavigationBar, 0, 0);
            MyGrid.Children.Add (_content, 0, 1);
            // The single action is passed as the iOS argument, so only iOS gets the 20-unit top
            // padding.
            Device.OnPlatform (() =>
            {
                Padding = new Thickness (0, 20, 0, 0);
            });
            Style = AppSkin.Current.PageStyle;
            base.Content = MyGrid;
            PropertyChanged += OnPropertyChanged;
        }

        public async Task PushViewAsync (View view)
        {
            await Navigation.PushAsync (new CustomNavigationPage {Content = view});
        }

        private void OnPropertyChanged (object sender, PropertyChangedEventArgs args)
        {
            // Keeps the custom bar's title in step with the page Title.
            if (args.PropertyName == "Title")
            {
                NavigationBar.Title = Title;
            }
        }
    }
}
