/*
 * Lays out a department header row: an expand/collapse icon in an auto-width column, next to the
 * bold, bound department name. Selected switches between the two icons.
 */
using MR.Gestures;
using QuareVex.Resources;
using QuareVex.Styles;
using Xamarin.Forms;
using Grid = MR.Gestures.Grid;
using Image = Xamarin.Forms.Image;
using Label = Xamarin.Forms.Label;

namespace QuareVex.Pages.ListViewCell.CellLayout
{
    internal class DepartmentCellLayout : Grid
    {
        protected Image ToggleImage;
        protected MR.Gestures.Label DepNameLabel;
        private bool _selected;

        public DepartmentCellLayout()
        {
            ToggleImage = new Image();
            DepNameLabel = new MR.Gestures.Label();

            Children.Add(ToggleImage, 0, 0);
            Children.Add(DepNameLabel, 1, 0);

            ColumnDefinitions.Add(new ColumnDefinition {Width = GridLength.Auto});
            ColumnDefinitions.Add(new ColumnDefinition());

            // Starts on Collapse to match the default value of _selected, which is false.
            ToggleImage.Source = AppImage.Collapse;

            DepNameLabel.YAlign = TextAlignment.Center;
            DepNameLabel.FontAttributes = FontAttributes.Bold;
            DepNameLabel.VerticalOptions = LayoutOptions.Center;
            DepNameLabel.SetBinding(Label.TextProperty, "Name");
        }

        public bool Selected
        {
            get { return _selected; }
            // Only swaps the icon. It raises no event and changes no layout, so whatever tracks
            // expansion must set this to keep the icon and its state in step. True shows Expand
            // and false shows Collapse.
            set
            {
                _selected = value;
                ToggleImage.Source = value
                    ? AppImage.Expand
                    : AppImage.Collapse;
            }
        }
    }
}
