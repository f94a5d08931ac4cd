/*
 * Renders a list row that shows the item's Name and holds its Path in a hidden field; tapping the
 * row pushes a modal log reader for that path from the containing page.
 */
using QuareVex.Pages.CustomControls;
using QuareVex.Pages.ListViewCell;
using QuareVex.Ulti;
using Xamarin.Forms;

namespace QuareVex.Pages
{
    public class FileListViewCell : BaseViewCell
    {
        protected Label TextLabel;
        protected HiddenField PathHiddenField;

        public FileListViewCell()
        {
            TextLabel = new Label();
            PathHiddenField = new HiddenField();
            
            var layout = new Grid();
            TextLabel.SetBinding(Label.TextProperty, "Name");
            PathHiddenField.SetBinding(Label.TextProperty, "Path");

            layout.Children.Add(TextLabel, 0, 0);
            layout.Children.Add(PathHiddenField);

            View = layout;
            Tapping += OnTapping;
        }

        private void OnTapping(object sender, MR.Gestures.TapEventArgs tapEventArgs)
        {
            // The reader opens the hidden field's text, which its binding keeps equal to the
            // item's Path.
            this.GetParent<Page>().Navigation.PushModalAsync(new LogReaderPage(PathHiddenField.Text));
        }
    }
}
