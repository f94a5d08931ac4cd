/*
 * Builds a 50-high header bar with a back button, a menu icon, a title and a slot for
 * caller-supplied content, laid out in four grid columns. Pressing the back button or the icon
 * shows a translucent blue overlay across both until release. A tap on either pops the navigation
 * stack, but only while the back button is visible. A lock and a running flag stop a second tap
 * from starting another pop while the first is still being awaited.
 */
using Acr.UserDialogs;
using MR.Gestures;
using QuareVex.Styles;
using Xamarin.Forms;
using Image = MR.Gestures.Image;
using ContentView = Xamarin.Forms.ContentView;
using Grid = Xamarin.Forms.Grid;
using BoxView = Xamarin.Forms.BoxView;
using Label = Xamarin.Forms.Label;
using View = Xamarin.Forms.View;
using TextAlignment = Xamarin.Forms.TextAlignment;

namespace QuareVex.Pages.CustomControls {
    public class NavigationBar : ContentView {
        protected ContentView AdditionContentView;
        protected Image BackButton;
        private readonly object _lockObject;
        protected Image Icon;

        // Предотвращает обработку цикла назад в том случае, если обработка не завершена
        private bool _isRunning;
        protected Grid MainLayout;
        protected BoxView ModalBoxView;
        protected Label TitleLabel;

        public NavigationBar() {
            HeightRequest = 50;
            _lockObject = new object();
            AdditionContentView = new ContentView();
            BackButton = new Image();
            Icon = new Image();
            MainLayout = new Grid();
            ModalBoxView = new BoxView();
            TitleLabel = new Label();

            ModalBoxView.Color = Color.Blue;
            ModalBoxView.Opacity = 0.25;
            ModalBoxView.IsVisible = false;

            // Takes the 50 set above, so the button is as wide as the bar is high. Moving this
            // line before HeightRequest is set would give it the unset default of -1.
            BackButton.WidthRequest = HeightRequest;
            BackButton.Source = QuareVex.Resources.AppImage.BackButton;
            BackButton.Tapping += BackButtonOnTapping;
            BackButton.Down += BackButtonOnDown;
            BackButton.Up += BackButtonOnUp;


            Icon.Source = QuareVex.Resources.LocalImage.MainMenuIcon;
            Icon.Aspect = Aspect.AspectFit;
            Icon.WidthRequest = 40;
            // The icon shares the back button's handlers, so tapping it also navigates back and
            // also triggers the overlay.
            Icon.Tapping += BackButtonOnTapping;
            Icon.Down += BackButtonOnDown;
            Icon.Up += BackButtonOnUp;
          
            TitleLabel.TextColor = Color.White;
            TitleLabel.YAlign = TextAlignment.Center;
            TitleLabel.VerticalOptions = LayoutOptions.Center;
            BackgroundColor = AppSkin.Current.NavigateBackgroundColor;
            Content = MainLayout;

            // Columns 0, 1 and 3 size to their content, while column 2 keeps the default star
            // width and takes the rest. The title therefore stretches between the icons and the
            // extra content.
            MainLayout.ColumnDefinitions =
                new ColumnDefinitionCollection
                {
                    new ColumnDefinition {Width = GridLength.Auto},
                    new ColumnDefinition {Width = GridLength.Auto},
                    new ColumnDefinition(),
                    new ColumnDefinition {Width = GridLength.Auto}
                };


            MainLayout.Children.Add(BackButton, 0, 0);
            MainLayout.Children.Add(Icon, 1, 0);
            // Spans columns 0 and 1 of row 0, covering exactly the back button and the icon as a
            // pressed highlight.
            MainLayout.Children.Add(ModalBoxView, 0, 2, 0, 1);
            MainLayout.Children.Add(TitleLabel, 2, 0);
            MainLayout.Children.Add(AdditionContentView, 3, 0);
        }

        public View AdditionContent {
            get { return AdditionContentView.Content; }
            set { AdditionContentView.Content = value; }
        }

        public bool ShowBackButton {
            get { return BackButton.IsVisible; }
            set { BackButton.IsVisible = value; }
        }
        public bool ShowIcon {
            get { return Icon.IsVisible; }
            set { Icon.IsVisible = value; }
        }
        public string Title {
            get { return TitleLabel.Text; }
            set { TitleLabel.Text = value; }
        }

        private void BackButtonOnDown(object sender, DownUpEventArgs downUpEventArgs) {
            ModalBoxView.IsVisible = true;
        }

        private async void BackButtonOnTapping(object sender,
            TapEventArgs tapEventArgs) {

            // A hidden back button disables navigation from both the button and the icon, since
            // both handlers end up here.
            if (BackButton.IsVisible) {

                // Уставливаем блокировку, делает процессинг двойного нажатия несвозможным
                lock (_lockObject) {
                    if (_isRunning)
                        return;
                    _isRunning = true;
                }

                await Navigation.PopAsync();
                // A pop that did nothing leaves the bar usable.
                _isRunning = false;
            }
        }

        private void BackButtonOnUp(object sender, DownUpEventArgs downUpEventArgs) {
            ModalBoxView.IsVisible = false;
        }
    }
}
