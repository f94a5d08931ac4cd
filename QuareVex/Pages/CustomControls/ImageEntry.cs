/*
 * Wraps a text entry with a square icon pinned to its right edge, and passes the entry settings
 * and the icon source straight through to the two child views. The icon starts as a default avatar
 * and is scaled to 60% around its centre, so it sits inside the entry's bounds.
 */
using Xamarin.Forms;

namespace QuareVex.Pages.CustomControls {
    public class ImageEntry : ContentView {
        protected Image Icon = new Image();
        protected Entry MainEntry = new Entry();

        public ImageEntry() {
            Icon.Aspect = Aspect.AspectFit;
            Icon.Source = QuareVex.Resources.AppImage.NoAvatar;
            Icon.Scale = 0.6;

            var layout = new RelativeLayout();
            // The entry starts at the origin and takes the full parent width. No height constraint
            // is given, so its height comes from the entry itself or from HeightRequest.
            layout.Children.Add(MainEntry, Constraint.Constant(0), Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width));

            // The icon is a square whose side equals the parent height, placed flush right. For a
            // 300 by 40 layout it covers x 260 to 300.
            layout.Children.Add(Icon, Constraint.RelativeToParent(p => p.Width - p.Height), Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Height), Constraint.RelativeToParent(p => p.Height));

            Content = layout;
        }

        public double HeightRequest {
            get { return MainEntry.HeightRequest; }
            set { MainEntry.HeightRequest = value; }
        }

        public bool IsPassword {
            get { return MainEntry.IsPassword; }
            set { MainEntry.IsPassword = value; }
        }

        public Keyboard Keyboard {
            get { return MainEntry.Keyboard; }
            set { MainEntry.Keyboard = value; }
        }

        public string Placeholder {
            get { return MainEntry.Placeholder; }
            set { MainEntry.Placeholder = value; }
        }

        public ImageSource Source {
            get { return Icon.Source; }
            set { Icon.Source = value; }
        }

        public string Text {
            get { return MainEntry.Text; }
            set { MainEntry.Text = value; }
        }
    }
}
