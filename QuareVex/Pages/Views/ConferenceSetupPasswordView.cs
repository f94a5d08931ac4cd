/*
 * A numeric password field with add and cancel buttons, acting on whichever ConferencePage is
 * currently active. Confirm copies the typed text into that page's Password and shows a toast.
 * Cancel only calls SetActiveView on the page and leaves its password unchanged.
 */
using System;
using QuareVex.Cache;
using QuareVex.Resources;
using QuareVex.Styles;
using Xamarin.Forms;

namespace QuareVex.Pages.Views
{
    public class ConferenceSetupPasswordView : ContentView
    {
        protected Button CancelButton;

        protected Button ConfirmButton;

        protected Entry PasswordEntry;

        /// <summary>
        /// The page is resolved from the static Active on every access, so the handlers act on
        /// whatever page is active when a button is pressed.
        /// </summary>
        public ConferencePage ConferencePage
        {
            get { return ConferencePage.Active; }
        }

        /// <summary>
        /// Reads and writes go straight to the entry, so setting this property also changes what
        /// the field shows.
        /// </summary>
        public string Password
        {
            get { return PasswordEntry.Text; }
            set { this.PasswordEntry.Text = value; }
        }

        public ConferenceSetupPasswordView()
        {
            this.PasswordEntry = new Entry
            {
                IsPassword = true,
                Placeholder = AppResource.PasswordEmpty,
                Keyboard = Keyboard.Numeric
            };

            this.CancelButton = new Button
            {
                Text = AppResource.CancelButtonText,
                Style = AppSkin.Current.CancelButtonStyle
            };
            this.CancelButton.Clicked += this.CancelButtonOnClicked;

            this.ConfirmButton = new Button
            {
                Text = AppResource.AddButtonText,
                Style = AppSkin.Current.ButtonStyle
            };
            this.ConfirmButton.Clicked += this.ConfirmButtonOnClicked;

            var container = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    }
                },
                Padding = new Thickness(10, 0, 10, 10)
            };

            this.Content = container;

            // The arguments are left, right, top, bottom, with right exclusive. Columns 0 to 2
            // make the entry span columns 0 and 1 of row 0.
            container.Children.Add(this.PasswordEntry, 0, 2, 0, 1);
            // Confirm sits in column 0 and cancel in column 1, both in row 1. The grid defines no
            // columns, so these are created implicitly.
            container.Children.Add(this.ConfirmButton, 0, 1);
            container.Children.Add(this.CancelButton, 1, 1);
        }

        private void CancelButtonOnClicked(object sender, EventArgs e)
        {
            this.ConferencePage.SetActiveView();
        }

        private void ConfirmButtonOnClicked(object sender, EventArgs e)
        {
            // Confirm does not call SetActiveView, so the view stays shown after the toast.
            this.ConferencePage.Password = this.PasswordEntry.Text;
            Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.SetupPasswordSuccessMessage);
        }
    }
}
