/*
 * Builds a phone dial pad whose number label, twelve keys and backspace button are laid out in a
 * 3-column, 5-row grid. Key presses and backspace taps edit the label text, keep it valid with
 * StringUlti.IsValidPhoneNumber, copy it into the name field and ask the enclosing DialPadPage to
 * reload its call log for that text. A long press on backspace resets the label to its placeholder
 * without reloading. SetCallNumber lets a caller fill in a number and a separate name, and Number
 * and Name read that state back.
 */
using System;
using System.Collections.Generic;
using QuareVex.Pages.CustomControls;
using Xamarin.Forms;
using QuareVex.Resources;
using ImageButton = QuareVex.Pages.CustomControls.ImageButton;
using QuareVex.Styles;
using QuareVex.Services;
using QuareVex.Ulti;
using MR.Gestures;

namespace QuareVex.Pages.Views
{
    public class DialPadView : MR.Gestures.ContentView
    {
        /// <summary>
        /// Each key press, backspace tap and long press sets this to the label text. Only
        /// SetCallNumber stores a separate name, and the next key event overwrites it.
        /// </summary>
        protected string _name;
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// Reads the label directly, so after a reset it returns the placeholder text rather than
        /// an empty string.
        /// </summary>
        public string Number
        {
            get
            {
                return NumberLabel.Text;
            }
        }

        protected ImageButton BackSpaceButton = new ImageButton();
        /// <summary>
        /// Twelve keys ordered row by row. The constructor labels indexes 0–8 as 1–9 and indexes
        /// 9–11 as #, 0 and *.
        /// </summary>
        protected DialButton[] NumberButtons = new DialButton[]{
            new DialButton(),new DialButton(),new DialButton(),
            new DialButton(),new DialButton(),new DialButton(),
            new DialButton(),new DialButton(),new DialButton(),
            new DialButton(),new DialButton(),new DialButton()
        };
        protected MR.Gestures.Label NumberLabel = new MR.Gestures.Label();

        public DialPadView()
        {
            var gridContent = new MR.Gestures.Grid
            {
                ColumnDefinitions =
				{
					new ColumnDefinition{},
					new ColumnDefinition{},
					new ColumnDefinition{}
				},
                RowDefinitions = 
				{
					new RowDefinition{},
					new RowDefinition{},
					new RowDefinition{},
                    new RowDefinition{},
                    new RowDefinition{}
				},
            };

            // Every key first gets its index plus one as text. The three overrides below then
            // replace 10, 11 and 12, so index 10 shows 0 rather than 11.
            for (int i = 0; i < this.NumberButtons.Length; i++)
            {
                var button = NumberButtons[i];
                button.Text = (i + 1).ToString();
                button.Clicked += OnNumberButtonClicked;
            }
            NumberButtons[9].Text = "#";
            NumberButtons[10].Text = "0";
            NumberButtons[11].Text = "*";

            this.NumberLabel.Text = AppResource.NumberLabelDefaultText;
            this.NumberLabel.Style = AppSkin.Current.DialPadNumberLabelStyle;
            this.BackSpaceButton.Source = AppImage.DialDelButton;
            this.BackSpaceButton.BackgroundColor = AppSkin.Current.PageColor;
            this.BackSpaceButton.Tapping += BackSpaceButtonOnTapping;
            this.BackSpaceButton.LongPressing += BackSpaceButtonOnLongPressing;

            //set layout
            var backSpaceButtonLayout = new BorderLayout
            {
                Content = this.BackSpaceButton,
                OutlineColor = Color.White
            };

            // Children.Add(view, left, right, top, bottom) makes the label span columns 0 and 1 of
            // row 0, leaving column 2 for backspace. The keys then fill rows 1 to 4, three per
            // row.
            gridContent.Children.Add(NumberLabel, 0, 2, 0, 1);
            gridContent.Children.Add(backSpaceButtonLayout, 2, 0);
            gridContent.Children.Add(NumberButtons[0], 0, 1);
            gridContent.Children.Add(NumberButtons[1], 1, 1);
            gridContent.Children.Add(NumberButtons[2], 2, 1);
            gridContent.Children.Add(NumberButtons[3], 0, 2);
            gridContent.Children.Add(NumberButtons[4], 1, 2);
            gridContent.Children.Add(NumberButtons[5], 2, 2);
            gridContent.Children.Add(NumberButtons[6], 0, 3);
            gridContent.Children.Add(NumberButtons[7], 1, 3);
            gridContent.Children.Add(NumberButtons[8], 2, 3);
            gridContent.Children.Add(NumberButtons[9], 0, 4);
            gridContent.Children.Add(NumberButtons[10], 1, 4);
            gridContent.Children.Add(NumberButtons[11], 2, 4);

            this.Content = gridContent;
        }

        /// <summary>
        /// Sets the label without the phone check that key presses apply, and stores name apart
        /// from the digits.
        /// </summary>
        public void SetCallNumber(string name,string number)
        {
            this.NumberLabel.Text = number;
            _name = name;
        }

        /// <summary>
        /// Restores the placeholder and copies it into the name. Unlike a tap, a long press does
        /// not reload the call log.
        /// </summary>
        private void BackSpaceButtonOnLongPressing(object sender, LongPressEventArgs longPressEventArgs)
        {
            this.NumberLabel.Text = AppResource.NumberLabelDefaultText;
            _name = NumberLabel.Text;
        }

        private async void BackSpaceButtonOnTapping(object sender, TapEventArgs tapEventArgs)
        {
            // Trims one character only from text that passes the phone check, e.g. "123" becomes
            // "12".
            if (StringUlti.IsValidPhoneNumber(NumberLabel.Text)){
                NumberLabel.Text = NumberLabel.Text.Remove(NumberLabel.Text.Length - 1,1);
            }

            // Text that fails the check, whether after trimming or from the start, is replaced by
            // the placeholder.
            if (!StringUlti.IsValidPhoneNumber(this.NumberLabel.Text))
            {
                NumberLabel.Text = AppResource.NumberLabelDefaultText;
            }
            
            _name = NumberLabel.Text;
            // GetParent must find a DialPadPage ancestor, so this view only works when placed
            // inside one.
            await this.GetParent<DialPadPage>().LoadCallLogAsync(_name);
        }

        private async void OnNumberButtonClicked(object sender, EventArgs eventArgs)
        {
            var numberButton = (DialButton)sender;
            // Text failing the phone check is dropped first, so the pressed key starts a new
            // number. Otherwise the key is appended, e.g. "12" plus "3" gives "123".
            if (!StringUlti.IsValidPhoneNumber(NumberLabel.Text))
            {
                this.NumberLabel.Text = string.Empty;
            }

            this.NumberLabel.Text += numberButton.Text;
            // Overwrites any name given to SetCallNumber with the digits, and reloads the call log
            // on each key press.
            _name = NumberLabel.Text;
            await this.GetParent<DialPadPage>().LoadCallLogAsync(_name);
        }
    }
}
