/*
 * Stacks a list view and a collapsible floating view in one four-row grid, with a control row
 * underneath holding a toggle image and a call button. The float view sits over the lower part of
 * the list, on a page-coloured background box below a one-unit white separator.
 * SetFloatViewVisible shows or hides the float view by switching the toggle image and setting row
 * 2's height to either FloatViewHeightRequest or 0. Tapping the list hides the float view, tapping
 * the toggle flips it, and the call button asks the enclosing DialPadPage to place a call.
 */
using System;
using QuareVex.Resources;
using QuareVex.Pages.CustomControls;
using QuareVex.Styles;
using QuareVex.Ulti;
using Xamarin.Forms;
using MR.Gestures;
using ListView = MR.Gestures.ListView;
using ImageButton = QuareVex.Pages.CustomControls.ImageButton;

namespace QuareVex.Pages.Views
{
    public class FloatContainerView : Xamarin.Forms.ContentView
    {
        /// <summary>
        /// Keeps the requested float height so a hide, which zeroes the row, can be undone. It
        /// stays 0 until a caller sets FloatViewHeightRequest, so showing before that gives the
        /// float row no height.
        /// </summary>
        private double _floatViewHeightRequest = 0;

        protected Xamarin.Forms.BoxView SeparatorBoxViewView = new Xamarin.Forms.BoxView();
        protected Xamarin.Forms.BoxView FloatBackgroundBoxView = new Xamarin.Forms.BoxView();
        protected ImageButton ToggleImage = new ImageButton();
        protected Xamarin.Forms.Button CallButton = new Xamarin.Forms.Button();
        protected Xamarin.Forms.Grid DefaultLayout = new Xamarin.Forms.Grid();

        public ListView FullView { get; private set; }
        public View FloatView { get; private set; }

        public string CallButtonText
        {
            get { return CallButton.Text; }
            set { CallButton.Text = value; }
        }

        /// <summary>
        /// Simulate the controller height
        /// </summary>
        public double ControllerHeight
        {
            // Row 3 holds the toggle and the call button. The setter turns the double into an
            // absolute GridLength.
            get { return this.DefaultLayout.RowDefinitions[3].Height.Value; }
            set { this.DefaultLayout.RowDefinitions[3].Height = value; }
        }

        public double FloatViewHeight
        {
            // Returns row 2's raw GridLength value, so before any set it gives the star weight 1
            // rather than a height in units.
            get { return this.DefaultLayout.RowDefinitions[2].Height.Value; }
            set { this.DefaultLayout.RowDefinitions[2].Height = value; }
        }

        /// <summary>
        /// Simulate the floating view's height
        /// </summary>
        public double FloatViewHeightRequest
        {
            get { return _floatViewHeightRequest; }
            set
            {
                // Writes both the remembered value and the live row height, so the new height
                // applies at once even while the float view is hidden.
                _floatViewHeightRequest = value;
                this.FloatViewHeight = value;
            }
        }

        public FloatContainerView(ListView fullView, View floatView)
        {
            this.FullView = fullView;
            // Any tap on the list hides the float view through FullViewOnTapping.
            this.FullView.Tapping += FullViewOnTapping;
            this.FloatView = floatView;
            this.SeparatorBoxViewView.Color = Color.White;
            this.ToggleImage.Source = AppSkin.Current.ToggleImageActiveImage;
            this.ToggleImage.BackgroundColor = AppSkin.Current.PageColor;
            this.ToggleImage.Tapping += ToggleImageOnTapping;
            
            var toggleLayout = new BorderLayout
            {
                OutlineColor = Color.White,
                Content = this.ToggleImage
            };

            this.CallButton.Style = AppSkin.Current.ButtonStyle;
            this.CallButton.Clicked += CallButtonOnClicked;
            this.FloatBackgroundBoxView.Color = AppSkin.Current.PageColor;

            this.DefaultLayout.ColumnDefinitions = new ColumnDefinitionCollection{
                    new ColumnDefinition(),
                    new ColumnDefinition(),
                    new ColumnDefinition(),
                };
            // Rows 0 and 2 start as star rows, row 1 is the 1-unit separator line, and row 3 is
            // sized by ControllerHeight below.
            this.DefaultLayout.RowDefinitions = new RowDefinitionCollection { 
                    new RowDefinition(), 
                    new RowDefinition { Height = 1 },
                    new RowDefinition(),
                    new RowDefinition()
                };

            // Children are added back to front. The list spans rows 0–2, and the background box,
            // separator and float view are layered over its lower part, so they cover the list
            // wherever the float area shows.
            this.DefaultLayout.Children.Add(this.FullView, 0, 3, 0, 3);
            this.DefaultLayout.Children.Add(FloatBackgroundBoxView, 0, 3, 1, 3);
            this.DefaultLayout.Children.Add(this.SeparatorBoxViewView, 0, 3, 1, 2);
            this.DefaultLayout.Children.Add(this.FloatView, 0, 3, 2, 3);
            // The toggle takes column 0 of row 3, and the call button takes columns 1 and 2.
            this.DefaultLayout.Children.Add(toggleLayout, 0, 3);
            this.DefaultLayout.Children.Add(this.CallButton, 1, 3, 3, 4);

            this.ControllerHeight = 45;

            this.Content = this.DefaultLayout;
        }

        private void CallButtonOnClicked(object sender, EventArgs eventArgs)
        {
            // Requires a DialPadPage ancestor for GetParent to find.
            this.GetParent<DialPadPage>().MakeCallAsync();
        }

        /// <summary>
        /// Shows or hides the floating view
        /// </summary>
        /// <param name="value">Is visible</param>
        public void SetFloatViewVisible(bool value)
        {
            // Showing restores the remembered request height. Hiding sets the row to 0 but leaves
            // FloatViewHeightRequest unchanged, so the next show returns to the same size.
            if (value)
            {
                this.ToggleImage.Source = AppSkin.Current.ToggleImageActiveImage;
                this.FloatView.IsVisible = true;
                this.FloatViewHeight = FloatViewHeightRequest;
            }
            else
            {
                this.ToggleImage.Source = AppSkin.Current.ToggleImageDefaultImage;
                this.FloatView.IsVisible = false;
                this.FloatViewHeight = 0;
            }
            
        }
        
        
        private void FullViewOnTapping(object sender,TapEventArgs tapEventArgs)
        {
            SetFloatViewVisible(false);
        }

        private void ToggleImageOnTapping(object sender, TapEventArgs tapEventArgs)
        {
            // Decides from FloatView.IsVisible. Code holding the public FloatView can change that
            // flag directly, and the next tap then toggles from the changed value.
            SetFloatViewVisible(!FloatView.IsVisible);
        }
    }
}
