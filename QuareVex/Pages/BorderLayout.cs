/*
 * Draws a border by nesting a padded inner Frame inside an outer Frame, whose padding sets the
 * border width and whose background sets its color.
 */
using Xamarin.Forms;

namespace QuareVex.Pages
{
    public class BorderLayout : Frame
    {
        protected Frame ChildFrame = new Frame
        {
            Padding = new Thickness(0),
            HasShadow = false
        };

        public BorderLayout()
        {
            Padding = new Thickness(1.5, 1.5);
            HasShadow = false;
            base.Content = ChildFrame;
        }

        public Thickness BorderWidth
        {
            get { return Padding; }
            set { Padding = value; }
        }

        /// <summary>
        /// Because this property hides Frame.Content with new, a reference typed as Frame still
        /// sets the outer content and replaces the inner frame.
        /// </summary>
        public new View Content
        {
            get { return ChildFrame.Content; }
            set { ChildFrame.Content = value; }
        }

        public Color OutlineColor
        {
            get { return BackgroundColor; }
            set { BackgroundColor = value; }
        }
    }
}
