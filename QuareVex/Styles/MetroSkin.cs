/*
 * Metro theme values. Every Style getter builds a new Style and its setters on each read, so two
 * reads return separate objects and nothing is cached. Image sizes are derived from
 * ListViewCellHeight. ButtonStyle, LoginTitleStyle, ListViewStyle and PageStyle read this class's
 * colour properties, so those properties are where shared colours change. Font sizes come from
 * Device.GetNamedSize and therefore depend on the platform the getter runs on.
 */
using QuareVex.Resources;
using Xamarin.Forms;

namespace QuareVex.Styles
{
    public class MetroSkin : AppSkin
    {
        /// <summary>
        /// The avatar is a square at the full cell height: 60 by 60 while ListViewCellHeight
        /// returns 60.
        /// </summary>
        public override Style AvatarImageStyle
        {
            get
            {
                var avatarImageStyle = new Style(typeof(Image));
                avatarImageStyle.Setters.Add(new Setter {Property = VisualElement.HeightRequestProperty, Value = ListViewCellHeight});
                avatarImageStyle.Setters.Add(new Setter {Property = VisualElement.WidthRequestProperty, Value = ListViewCellHeight});

                return avatarImageStyle;
            }
        }

        /// <summary>
        /// This is the same hex as NavigateBackgroundColor but a separate property. ButtonStyle and
        /// LoginTitleStyle read it, so changing it recolours both.
        /// </summary>
        public override Color ButtonBackgroundColor
        {
            get { return Color.FromHex("#0099FF"); }
        }

        public override Style ButtonStyle
        {
            get
            {
                var buttonStyle = new Style(typeof(Button));
                buttonStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = ButtonBackgroundColor });
                buttonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = ButtonTextColor });

                return buttonStyle;
            }
        }

        public override Color ButtonTextColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// The icon is 20 units smaller than the cell height: 60 - 20 = 40, giving a 40 by 40
        /// square.
        /// </summary>
        public override Style CallImageStyle
        {
            get
            {
                var callImageStyle = new Style(typeof(Image));
                callImageStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = ListViewCellHeight - 20 });
                callImageStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = ListViewCellHeight - 20 });

                return callImageStyle;
            }
        }

        /// <summary>
        /// Uses a fixed gray background and black text that do not depend on the button colour
        /// properties.
        /// </summary>
        public override Style CancelButtonStyle
        {
            get
            {
                var cancelButtonStyle = new Style(typeof(Button));
                cancelButtonStyle.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = Color.Gray
                });
                cancelButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.Black });

                return cancelButtonStyle;
            }
        }

        /// <summary>
        /// Thickness arguments run left, top, right, bottom, giving 10 units of padding at the
        /// sides and 5 at the top and bottom.
        /// </summary>
        public override Style CellLayoutStyle
        {
            get
            {
                var cellLayoutStyle = new Style(typeof(Layout));
                cellLayoutStyle.Setters.Add(new Setter
                {
                    Property = Layout.PaddingProperty,
                    Value = new Thickness(10, 5, 10, 5)
                });

                return cellLayoutStyle;
            }
        }

        /// <summary>
        /// The two-value Thickness gives 10 on the left and right and 0 on the top and bottom.
        /// </summary>
        public override Thickness CellPadding
        {
            get { return new Thickness(10, 0); }
        }

        /// <summary>
        /// The image is half the cell height: 60 / 2 = 30, so it is 30 by 30.
        /// </summary>
        public override Style CollapseImageStyle
        {
            get
            {
                var collapseImageStyle = new Style(typeof(Image));
                collapseImageStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = ListViewCellHeight / 2 });
                collapseImageStyle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = ListViewCellHeight / 2 });

                return collapseImageStyle;
            }
        }

        public override Style DepartmentLabelStyle
        {
            get
            {
                var departmentLabelStyle = new Style(typeof(Label));
                departmentLabelStyle.Setters.Add(new Setter { Property = Label.YAlignProperty, Value = TextAlignment.Center });

                return departmentLabelStyle;
            }
        }

        /// <summary>
        /// The Large size is looked up each time the getter runs. NoWrap keeps the number on a
        /// single line.
        /// </summary>
        public override Style DialPadNumberLabelStyle
        {
            get
            {
                var style1 = new Style(typeof(Label));
                style1.Setters.Add(new Setter {Property = Label.YAlignProperty, Value = TextAlignment.Center});
                style1.Setters.Add(new Setter {Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Large, typeof (Label))});
                style1.Setters.Add(new Setter {Property = Label.LineBreakModeProperty, Value = LineBreakMode.NoWrap});

                return style1;
            }
        }

        /// <summary>
        /// This is the base unit for the avatar, call and collapse image sizes, so changing it
        /// resizes all three.
        /// </summary>
        public override double ListViewCellHeight
        {
            get { return 60.0; }
        }

        /// <summary>
        /// Shares PageColor with PageStyle, so lists and pages get the same background.
        /// </summary>
        public override Style ListViewStyle
        {
            get
            {
                var listViewStyle = new Style(typeof(ListView));
                listViewStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = PageColor });

                return listViewStyle;
            }
        }

        /// <summary>
        /// Sets padding to 10 on the left and right and 20 on the top and bottom. Its target type
        /// is StackLayout rather than Layout.
        /// </summary>
        public override Style LoginLayoutStyle
        {
            get
            {
                var loginLayoutStyle = new Style(typeof (StackLayout));
                loginLayoutStyle.Setters.Add(new Setter
                {
                    Property = Layout.PaddingProperty,
                    Value = new Thickness(10, 20, 10, 20)
                });

                return loginLayoutStyle;
            }
        }

        /// <summary>
        /// Styles the label like a banner: it uses the button colours, centres the text both ways,
        /// requests a fixed height of 50 and uses the Large font.
        /// </summary>
        public override Style LoginTitleStyle
        {
            get
            {
                var style1 = new Style(typeof (Label));
                style1.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = ButtonBackgroundColor });
                style1.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = ButtonTextColor });
                style1.Setters.Add(new Setter { Property = Label.XAlignProperty, Value = TextAlignment.Center });
                style1.Setters.Add(new Setter { Property = Label.YAlignProperty, Value = TextAlignment.Center });
                style1.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 50 });
                style1.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Large, typeof(Label))});

                return style1;
            }
        }

        public override Style NameLabelStyle
        {
            get
            {
                var nameLabelStyle = new Style(typeof(Label));
                nameLabelStyle.Setters.Add(new Setter { Property = Label.YAlignProperty, Value = TextAlignment.Center });

                return nameLabelStyle;
            }
        }

        /// <summary>
        /// Repeats ButtonBackgroundColor's value but is independent of it, so editing one leaves
        /// the other unchanged.
        /// </summary>
        public override Color NavigateBackgroundColor
        {
            get { return Color.FromHex("#0099FF"); }
        }

        /// <summary>
        /// Has its own hex colour, which is not tied to the button colour.
        /// </summary>
        public override Style NumberLabelStyle
        {
            get
            {
                var numberLabelStyle = new Style(typeof(Label));
                numberLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#169DD8") });

                return numberLabelStyle;
            }
        }

        public override Color PageColor
        {
            get { return Color.FromHex("#E8E8E8"); }
        }

        public override Style PageStyle
        {
            get
            {
                var pageStyle = new Style(typeof(Page));
                pageStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = PageColor });

                return pageStyle;
            }
        }

        /// <summary>
        /// The active state shows DialerShow, while ToggleImageDefaultImage shows DialerHide. Both
        /// images come from AppImage.
        /// </summary>
        public override ImageSource ToggleImageActiveImage
        {
            get { return AppImage.DialerShow; }
        }

        public override ImageSource ToggleImageDefaultImage
        {
            get { return AppImage.DialerHide; }
        }

        /// <summary>
        /// A fixed 40-unit width that is not derived from ListViewCellHeight.
        /// </summary>
        public override double CheckBoxCellWidth
        {
            get { return 40;}
        }
    }
}
