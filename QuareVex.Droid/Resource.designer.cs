#pragma warning disable 1591

namespace QuareVex.Droid
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource
    {
        static Resource()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        public static void UpdateIdValues()
        {
            global::Acr.UserDialogs.Resource.Attribute.ahBarColor = global::QuareVex.Droid.Resource.Attribute.ahBarColor;
            global::Acr.UserDialogs.Resource.Attribute.ahBarLength = global::QuareVex.Droid.Resource.Attribute.ahBarLength;
            global::Acr.UserDialogs.Resource.Attribute.ahBarWidth = global::QuareVex.Droid.Resource.Attribute.ahBarWidth;
            global::Acr.UserDialogs.Resource.Attribute.ahCircleColor = global::QuareVex.Droid.Resource.Attribute.ahCircleColor;
            global::Acr.UserDialogs.Resource.Attribute.ahDelayMillis = global::QuareVex.Droid.Resource.Attribute.ahDelayMillis;
            global::Acr.UserDialogs.Resource.Attribute.ahRadius = global::QuareVex.Droid.Resource.Attribute.ahRadius;
            global::Acr.UserDialogs.Resource.Attribute.ahRimColor = global::QuareVex.Droid.Resource.Attribute.ahRimColor;
            global::Acr.UserDialogs.Resource.Attribute.ahRimWidth = global::QuareVex.Droid.Resource.Attribute.ahRimWidth;
            global::Acr.UserDialogs.Resource.Attribute.ahSpinSpeed = global::QuareVex.Droid.Resource.Attribute.ahSpinSpeed;
            global::Acr.UserDialogs.Resource.Attribute.ahText = global::QuareVex.Droid.Resource.Attribute.ahText;
            global::Acr.UserDialogs.Resource.Attribute.ahTextColor = global::QuareVex.Droid.Resource.Attribute.ahTextColor;
            global::Acr.UserDialogs.Resource.Attribute.ahTextSize = global::QuareVex.Droid.Resource.Attribute.ahTextSize;
            global::Acr.UserDialogs.Resource.Drawable.ic_errorstatus = global::QuareVex.Droid.Resource.Drawable.ic_errorstatus;
            global::Acr.UserDialogs.Resource.Drawable.ic_successstatus = global::QuareVex.Droid.Resource.Drawable.ic_successstatus;
            global::Acr.UserDialogs.Resource.Drawable.roundedbg = global::QuareVex.Droid.Resource.Drawable.roundedbg;
            global::Acr.UserDialogs.Resource.Drawable.roundedbgdark = global::QuareVex.Droid.Resource.Drawable.roundedbgdark;
            global::Acr.UserDialogs.Resource.Id.loadingImage = global::QuareVex.Droid.Resource.Id.loadingImage;
            global::Acr.UserDialogs.Resource.Id.loadingProgressBar = global::QuareVex.Droid.Resource.Id.loadingProgressBar;
            global::Acr.UserDialogs.Resource.Id.loadingProgressWheel = global::QuareVex.Droid.Resource.Id.loadingProgressWheel;
            global::Acr.UserDialogs.Resource.Id.textViewStatus = global::QuareVex.Droid.Resource.Id.textViewStatus;
            global::Acr.UserDialogs.Resource.Layout.loading = global::QuareVex.Droid.Resource.Layout.loading;
            global::Acr.UserDialogs.Resource.Layout.loadingimage = global::QuareVex.Droid.Resource.Layout.loadingimage;
            global::Acr.UserDialogs.Resource.Layout.loadingprogress = global::QuareVex.Droid.Resource.Layout.loadingprogress;
            global::Acr.UserDialogs.Resource.String.ApplicationName = global::QuareVex.Droid.Resource.String.ApplicationName;
            global::Acr.UserDialogs.Resource.String.Hello = global::QuareVex.Droid.Resource.String.Hello;
            global::Acr.UserDialogs.Resource.String.library_name = global::QuareVex.Droid.Resource.String.library_name;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel = global::QuareVex.Droid.Resource.Styleable.ProgressWheel;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahBarColor = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahBarColor;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahBarLength = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahBarLength;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahBarWidth = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahBarWidth;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahCircleColor = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahCircleColor;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahDelayMillis = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahDelayMillis;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahRadius = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahRadius;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahRimColor = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahRimColor;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahRimWidth = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahRimWidth;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahSpinSpeed = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahSpinSpeed;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahText = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahText;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahTextColor = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahTextColor;
            global::Acr.UserDialogs.Resource.Styleable.ProgressWheel_ahTextSize = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahTextSize;
            global::AndroidHUD.Resource.Attribute.ahBarColor = global::QuareVex.Droid.Resource.Attribute.ahBarColor;
            global::AndroidHUD.Resource.Attribute.ahBarLength = global::QuareVex.Droid.Resource.Attribute.ahBarLength;
            global::AndroidHUD.Resource.Attribute.ahBarWidth = global::QuareVex.Droid.Resource.Attribute.ahBarWidth;
            global::AndroidHUD.Resource.Attribute.ahCircleColor = global::QuareVex.Droid.Resource.Attribute.ahCircleColor;
            global::AndroidHUD.Resource.Attribute.ahDelayMillis = global::QuareVex.Droid.Resource.Attribute.ahDelayMillis;
            global::AndroidHUD.Resource.Attribute.ahRadius = global::QuareVex.Droid.Resource.Attribute.ahRadius;
            global::AndroidHUD.Resource.Attribute.ahRimColor = global::QuareVex.Droid.Resource.Attribute.ahRimColor;
            global::AndroidHUD.Resource.Attribute.ahRimWidth = global::QuareVex.Droid.Resource.Attribute.ahRimWidth;
            global::AndroidHUD.Resource.Attribute.ahSpinSpeed = global::QuareVex.Droid.Resource.Attribute.ahSpinSpeed;
            global::AndroidHUD.Resource.Attribute.ahText = global::QuareVex.Droid.Resource.Attribute.ahText;
            global::AndroidHUD.Resource.Attribute.ahTextColor = global::QuareVex.Droid.Resource.Attribute.ahTextColor;
            global::AndroidHUD.Resource.Attribute.ahTextSize = global::QuareVex.Droid.Resource.Attribute.ahTextSize;
            global::AndroidHUD.Resource.Drawable.ic_errorstatus = global::QuareVex.Droid.Resource.Drawable.ic_errorstatus;
            global::AndroidHUD.Resource.Drawable.ic_successstatus = global::QuareVex.Droid.Resource.Drawable.ic_successstatus;
            global::AndroidHUD.Resource.Drawable.roundedbg = global::QuareVex.Droid.Resource.Drawable.roundedbg;
            global::AndroidHUD.Resource.Drawable.roundedbgdark = global::QuareVex.Droid.Resource.Drawable.roundedbgdark;
            global::AndroidHUD.Resource.Id.loadingImage = global::QuareVex.Droid.Resource.Id.loadingImage;
            global::AndroidHUD.Resource.Id.loadingProgressBar = global::QuareVex.Droid.Resource.Id.loadingProgressBar;
            global::AndroidHUD.Resource.Id.loadingProgressWheel = global::QuareVex.Droid.Resource.Id.loadingProgressWheel;
            global::AndroidHUD.Resource.Id.textViewStatus = global::QuareVex.Droid.Resource.Id.textViewStatus;
            global::AndroidHUD.Resource.Layout.loading = global::QuareVex.Droid.Resource.Layout.loading;
            global::AndroidHUD.Resource.Layout.loadingimage = global::QuareVex.Droid.Resource.Layout.loadingimage;
            global::AndroidHUD.Resource.Layout.loadingprogress = global::QuareVex.Droid.Resource.Layout.loadingprogress;
            global::AndroidHUD.Resource.String.library_name = global::QuareVex.Droid.Resource.String.library_name;
            global::AndroidHUD.Resource.Styleable.ProgressWheel = global::QuareVex.Droid.Resource.Styleable.ProgressWheel;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarColor = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahBarColor;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarLength = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahBarLength;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahBarWidth = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahBarWidth;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahCircleColor = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahCircleColor;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahDelayMillis = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahDelayMillis;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRadius = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahRadius;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimColor = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahRimColor;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahRimWidth = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahRimWidth;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahSpinSpeed = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahSpinSpeed;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahText = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahText;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextColor = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahTextColor;
            global::AndroidHUD.Resource.Styleable.ProgressWheel_ahTextSize = global::QuareVex.Droid.Resource.Styleable.ProgressWheel_ahTextSize;
            global::MR.Gestures.Android.Resource.String.ApplicationName = global::QuareVex.Droid.Resource.String.ApplicationName;
            global::MR.Gestures.Android.Resource.String.Hello = global::QuareVex.Droid.Resource.String.Hello;
            global::QuareVexLib.Droid.Resource.String.ApplicationName = global::QuareVex.Droid.Resource.String.ApplicationName;
            global::QuareVexLib.Droid.Resource.String.Hello = global::QuareVex.Droid.Resource.String.Hello;
            global::PCLStorage.Resource.String.ApplicationName = global::QuareVex.Droid.Resource.String.ApplicationName;
            global::PCLStorage.Resource.String.Hello = global::QuareVex.Droid.Resource.String.Hello;
            global::SQLite.Net.Platform.XamarinAndroid.Resource.String.ApplicationName = global::QuareVex.Droid.Resource.String.ApplicationName;
            global::SQLite.Net.Platform.XamarinAndroid.Resource.String.Hello = global::QuareVex.Droid.Resource.String.Hello;
            global::Xamarin.Forms.Platform.Resource.String.ApplicationName = global::QuareVex.Droid.Resource.String.ApplicationName;
            global::Xamarin.Forms.Platform.Resource.String.Hello = global::QuareVex.Droid.Resource.String.Hello;
            global::XLabs.Forms.Resource.Color.calendar_active_month_bg = global::QuareVex.Droid.Resource.Color.calendar_active_month_bg;
            global::XLabs.Forms.Resource.Color.calendar_bg = global::QuareVex.Droid.Resource.Color.calendar_bg;
            global::XLabs.Forms.Resource.Color.calendar_divider = global::QuareVex.Droid.Resource.Color.calendar_divider;
            global::XLabs.Forms.Resource.Color.calendar_highlighted_day_bg = global::QuareVex.Droid.Resource.Color.calendar_highlighted_day_bg;
            global::XLabs.Forms.Resource.Color.calendar_inactive_month_bg = global::QuareVex.Droid.Resource.Color.calendar_inactive_month_bg;
            global::XLabs.Forms.Resource.Color.calendar_selected_day_bg = global::QuareVex.Droid.Resource.Color.calendar_selected_day_bg;
            global::XLabs.Forms.Resource.Color.calendar_selected_range_bg = global::QuareVex.Droid.Resource.Color.calendar_selected_range_bg;
            global::XLabs.Forms.Resource.Color.calendar_text_active = global::QuareVex.Droid.Resource.Color.calendar_text_active;
            global::XLabs.Forms.Resource.Color.calendar_text_inactive = global::QuareVex.Droid.Resource.Color.calendar_text_inactive;
            global::XLabs.Forms.Resource.Color.calendar_text_selected = global::QuareVex.Droid.Resource.Color.calendar_text_selected;
            global::XLabs.Forms.Resource.Color.calendar_text_selector = global::QuareVex.Droid.Resource.Color.calendar_text_selector;
            global::XLabs.Forms.Resource.Color.calendar_text_unselectable = global::QuareVex.Droid.Resource.Color.calendar_text_unselectable;
            global::XLabs.Forms.Resource.Dimension.calendar_day_headers_paddingbottom = global::QuareVex.Droid.Resource.Dimension.calendar_day_headers_paddingbottom;
            global::XLabs.Forms.Resource.Dimension.calendar_month_title_bottommargin = global::QuareVex.Droid.Resource.Dimension.calendar_month_title_bottommargin;
            global::XLabs.Forms.Resource.Dimension.calendar_month_topmargin = global::QuareVex.Droid.Resource.Dimension.calendar_month_topmargin;
            global::XLabs.Forms.Resource.Dimension.calendar_text_medium = global::QuareVex.Droid.Resource.Dimension.calendar_text_medium;
            global::XLabs.Forms.Resource.Dimension.calendar_text_small = global::QuareVex.Droid.Resource.Dimension.calendar_text_small;
            global::XLabs.Forms.Resource.Drawable.ad16 = global::QuareVex.Droid.Resource.Drawable.ad16;
            global::XLabs.Forms.Resource.Drawable.calendar_bg_selector = global::QuareVex.Droid.Resource.Drawable.calendar_bg_selector;
            global::XLabs.Forms.Resource.Id.calendar_grid = global::QuareVex.Droid.Resource.Id.calendar_grid;
            global::XLabs.Forms.Resource.Id.calendar_view = global::QuareVex.Droid.Resource.Id.calendar_view;
            global::XLabs.Forms.Resource.Id.left_arrow = global::QuareVex.Droid.Resource.Id.left_arrow;
            global::XLabs.Forms.Resource.Id.right_arrow = global::QuareVex.Droid.Resource.Id.right_arrow;
            global::XLabs.Forms.Resource.Id.title = global::QuareVex.Droid.Resource.Id.title;
            global::XLabs.Forms.Resource.Layout.calendar_pager_layout = global::QuareVex.Droid.Resource.Layout.calendar_pager_layout;
            global::XLabs.Forms.Resource.Layout.calendar_picker = global::QuareVex.Droid.Resource.Layout.calendar_picker;
            global::XLabs.Forms.Resource.Layout.dialog = global::QuareVex.Droid.Resource.Layout.dialog;
            global::XLabs.Forms.Resource.Layout.month = global::QuareVex.Droid.Resource.Layout.month;
            global::XLabs.Forms.Resource.Layout.week = global::QuareVex.Droid.Resource.Layout.week;
            global::XLabs.Forms.Resource.String.ApplicationName = global::QuareVex.Droid.Resource.String.ApplicationName;
            global::XLabs.Forms.Resource.String.Hello = global::QuareVex.Droid.Resource.String.Hello;
            global::XLabs.Forms.Resource.String.day_name_format = global::QuareVex.Droid.Resource.String.day_name_format;
            global::XLabs.Forms.Resource.String.full_date_format = global::QuareVex.Droid.Resource.String.full_date_format;
            global::XLabs.Forms.Resource.String.invalid_date = global::QuareVex.Droid.Resource.String.invalid_date;
            global::XLabs.Forms.Resource.String.library_name = global::QuareVex.Droid.Resource.String.library_name;
            global::XLabs.Forms.Resource.String.month_name_format = global::QuareVex.Droid.Resource.String.month_name_format;
            global::XLabs.Forms.Resource.Style.CalendarCell = global::QuareVex.Droid.Resource.Style.CalendarCell;
            global::XLabs.Forms.Resource.Style.CalendarCell_CalendarDate = global::QuareVex.Droid.Resource.Style.CalendarCell_CalendarDate;
            global::XLabs.Forms.Resource.Style.CalendarCell_DayHeader = global::QuareVex.Droid.Resource.Style.CalendarCell_DayHeader;
            global::XLabs.Forms.Resource.Style.CalendarTitle = global::QuareVex.Droid.Resource.Style.CalendarTitle;
            global::XLabs.Platform.Resource.String.ApplicationName = global::QuareVex.Droid.Resource.String.ApplicationName;
            global::XLabs.Platform.Resource.String.Hello = global::QuareVex.Droid.Resource.String.Hello;
        }

        public partial class Attribute
        {
            public const int ahBarColor = 2130771971;
            public const int ahBarLength = 2130771979;
            public const int ahBarWidth = 2130771978;
            public const int ahCircleColor = 2130771976;
            public const int ahDelayMillis = 2130771975;
            public const int ahRadius = 2130771977;
            public const int ahRimColor = 2130771972;
            public const int ahRimWidth = 2130771973;
            public const int ahSpinSpeed = 2130771974;
            public const int ahText = 2130771968;
            public const int ahTextColor = 2130771969;
            public const int ahTextSize = 2130771970;

            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Attribute()
            {
            }
        }

        public partial class Color
        {
            public const int calendar_active_month_bg = 2131034112;
            public const int calendar_bg = 2131034113;
            public const int calendar_divider = 2131034114;
            public const int calendar_highlighted_day_bg = 2131034117;
            public const int calendar_inactive_month_bg = 2131034115;
            public const int calendar_selected_day_bg = 2131034116;
            public const int calendar_selected_range_bg = 2131034118;
            public const int calendar_text_active = 2131034120;
            public const int calendar_text_inactive = 2131034119;
            public const int calendar_text_selected = 2131034121;
            public const int calendar_text_selector = 2131034123;
            public const int calendar_text_unselectable = 2131034122;

            static Color()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Color()
            {
            }
        }

        public partial class Dimension
        {
            public const int calendar_day_headers_paddingbottom = 2131099648;
            public const int calendar_month_title_bottommargin = 2131099650;
            public const int calendar_month_topmargin = 2131099649;
            public const int calendar_text_medium = 2131099651;
            public const int calendar_text_small = 2131099652;

            static Dimension()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Dimension()
            {
            }
        }

        public partial class Drawable
        {
            public const int ad16 = 2130837504;
            public const int calendar_bg_selector = 2130837505;
            public const int ic_errorstatus = 2130837506;
            public const int ic_successstatus = 2130837507;
            public const int icon = 2130837508;
            public const int MainMenuIcon = 2130837509;
            public const int roundedbg = 2130837510;
            public const int roundedbgdark = 2130837511;
            public const int Splash = 2130837512;

            static Drawable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Drawable()
            {
            }
        }

        public partial class Id
        {
            public const int calendar_grid = 2131230728;
            public const int calendar_view = 2131230721;
            public const int left_arrow = 2131230723;
            public const int loadingImage = 2131230726;
            public const int loadingProgressBar = 2131230724;
            public const int loadingProgressWheel = 2131230727;
            public const int right_arrow = 2131230722;
            public const int textViewStatus = 2131230725;
            public const int title = 2131230720;

            static Id()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Id()
            {
            }
        }

        public partial class Layout
        {
            public const int calendar_pager_layout = 2130903040;
            public const int calendar_picker = 2130903041;
            public const int dialog = 2130903042;
            public const int loading = 2130903043;
            public const int loadingimage = 2130903044;
            public const int loadingprogress = 2130903045;
            public const int month = 2130903046;
            public const int week = 2130903047;

            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }

        public partial class String
        {
            public const int ApplicationName = 2130968577;
            public const int Hello = 2130968576;
            public const int day_name_format = 2130968579;
            public const int full_date_format = 2130968582;
            public const int invalid_date = 2130968580;
            public const int library_name = 2130968578;
            public const int month_name_format = 2130968581;

            static String()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private String()
            {
            }
        }

        public partial class Style
        {
            public const int CalendarCell = 2131165185;
            public const int CalendarCell_CalendarDate = 2131165187;
            public const int CalendarCell_DayHeader = 2131165186;
            public const int CalendarTitle = 2131165184;
            public const int Theme_Splash = 2131165188;

            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style()
            {
            }
        }

        public partial class Styleable
        {
            public static int[] ProgressWheel = new int[] {
                    2130771968,
                    2130771969,
                    2130771970,
                    2130771971,
                    2130771972,
                    2130771973,
                    2130771974,
                    2130771975,
                    2130771976,
                    2130771977,
                    2130771978,
                    2130771979};

            public const int ProgressWheel_ahBarColor = 3;
            public const int ProgressWheel_ahBarLength = 11;
            public const int ProgressWheel_ahBarWidth = 10;
            public const int ProgressWheel_ahCircleColor = 8;
            public const int ProgressWheel_ahDelayMillis = 7;
            public const int ProgressWheel_ahRadius = 9;
            public const int ProgressWheel_ahRimColor = 4;
            public const int ProgressWheel_ahRimWidth = 5;
            public const int ProgressWheel_ahSpinSpeed = 6;
            public const int ProgressWheel_ahText = 0;
            public const int ProgressWheel_ahTextColor = 1;
            public const int ProgressWheel_ahTextSize = 2;

            static Styleable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Styleable()
            {
            }
        }
    }
}
#pragma warning restore 1591
