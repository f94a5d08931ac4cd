/*
 * Abstract theme contract in which each property supplies a colour, size, image or Xamarin.Forms
 * Style for pages, lists, buttons, cells and login views. Current picks the concrete skin from the
 * Style value in Helpers.Settings.
 */
using QuareVex.Helpers;
using Xamarin.Forms;

namespace QuareVex.Styles
{
    public abstract class AppSkin
    {
        public abstract Style AvatarImageStyle { get; }
        public abstract Color ButtonBackgroundColor { get; }
        public abstract Style ButtonStyle { get; }
        public abstract Color ButtonTextColor { get; }
        public abstract Style CallImageStyle { get; }
        public abstract Style CancelButtonStyle { get; }
        public abstract Style CellLayoutStyle { get; }
        public abstract Thickness CellPadding { get; }
        public abstract Style CollapseImageStyle { get; }
        public abstract Style DepartmentLabelStyle { get; }
        public abstract Style DialPadNumberLabelStyle { get; }
        public abstract double ListViewCellHeight { get; }
        public abstract Style ListViewStyle { get; }
        public abstract Style LoginLayoutStyle { get; }
        public abstract Style LoginTitleStyle { get; }
        public abstract Style NameLabelStyle { get; }
        public abstract Color NavigateBackgroundColor { get; }
        public abstract Style NumberLabelStyle { get; }
        public abstract Color PageColor { get; }
        public abstract Style PageStyle { get; }
        public abstract ImageSource ToggleImageActiveImage { get; }
        public abstract ImageSource ToggleImageDefaultImage { get; }
        public abstract double CheckBoxCellWidth { get; }

        public static AppSkin Current
        {
            get
            {
                // The match on the setting is exact and case-sensitive. Current builds a new skin
                // on every read, so a caller that needs one instance should keep it.
                switch (Helpers.Settings.Style)
                {
                    case "Metro":
                        return new MetroSkin();
                }

                // Any value other than "Metro", null included, yields null, so dereferencing
                // Current without a check throws NullReferenceException.
                return null;
            }
        }
    }
}
