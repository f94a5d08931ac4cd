/*
 * Shows a caption above a 50 by 50 icon and swaps the icon while a finger is down. The MR.Gestures
 * Down event shows the tap-down image, and Up puts the default back. The default image is kept in
 * its own field so that Up can restore it after the visible source has been replaced.
 */
using MR.Gestures;
using Xamarin.Forms;
using TextAlignment = Xamarin.Forms.TextAlignment;
using Image = Xamarin.Forms.Image;
using Label = Xamarin.Forms.Label;
using StackLayout = Xamarin.Forms.StackLayout;

namespace QuareVex.Pages.CustomControls {
    public class ImageLabel : MR.Gestures.ContentView {
        private ImageSource _defaultImageSource;
        private ImageSource _tapDownImageSource;        
        protected Image IconImage;
        protected Label TextLabel;

        public ImageLabel() {
            IconImage = new Image { HorizontalOptions = LayoutOptions.Center, HeightRequest = 50, WidthRequest = 50 };
            TextLabel = new Label { XAlign = TextAlignment.Center, HorizontalOptions = LayoutOptions.Center };
            Down += OnDown;
            Up += OnUp;
            Content = new StackLayout { Children = { TextLabel, IconImage } };
        }

        /// <summary>
        /// Setting this both records the image for later restores and shows it at once.
        /// </summary>
        public ImageSource DefaultImageSource {
            get { return _defaultImageSource; }
            set {
                _defaultImageSource = value;
                IconImage.Source = value;
            }
        }
        public double FontSize {
            get { return TextLabel.FontSize; }
            set { TextLabel.FontSize = value; }
        }
        public ImageSource TapDownImageSource {
            // Falls back to the default image when none was set, so a press then shows no visible
            // change.
            get { return _tapDownImageSource ?? DefaultImageSource; }
            set { _tapDownImageSource = value; }
        }
        public string Text {
            get { return TextLabel.Text; }
            set { TextLabel.Text = value; }
        }

        private void OnUp(object sender, DownUpEventArgs downUpEventArgs) {
            IconImage.Source = DefaultImageSource;
        }

        private void OnDown(object sender, DownUpEventArgs args) {
            IconImage.Source = TapDownImageSource;
        }
    }
}
