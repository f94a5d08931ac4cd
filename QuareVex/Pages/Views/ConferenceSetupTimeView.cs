/*
 * Lets the user choose a date and time for a conference with the members and password of the
 * active ConferencePage, then submits it as a scheduled meeting. The constructor builds the grid
 * and wires both buttons. OK combines the pickers into one local time, raises it to at least
 * eleven minutes ahead, logs the request, calls the scheduling service and pops the page only on
 * the success text. Cancel hands control back to the active page.
 */
#region

using System;
using Acr.UserDialogs;
using QuareVex.Logging;
using static QuareVex.Main.Authentication;
using QuareVex.Resources;
using QuareVex.Services;
using XLabs.Forms.Controls;
using CheckBox = XLabs.Forms.Controls.CheckBox;
using Xamarin.Forms;
using QuareVex.Styles;
using QuareVex.Ulti;
using ExceptionExtensions = QuareVex.Ulti.ExceptionExtensions;

#endregion

namespace QuareVex.Pages.Views
{
    public class ConferenceSetupTimeView : ContentView
    {
        protected Button CancelButton;
        protected Label DateLabel;
        protected DatePicker DatePicker;

        protected Button OkButton;
        protected CheckBox SendSmsCheckBox;
        protected Label TimeLabel;
        protected TimePicker TimePicker;

        public ConferenceSetupTimeView()
        {
            OkButton = new Button
            {
                Text = AppResource.OKButtonText,
                Style = AppSkin.Current.ButtonStyle
            };
            OkButton.Clicked += OkButtonOnClicked;
            CancelButton = new Button
            {
                Text = AppResource.CancelButtonText,
                Style = AppSkin.Current.CancelButtonStyle
            };
            CancelButton.Clicked += CancelButtonOnClicked;
            DateLabel = new Label
            {
                Text = AppResource.DateLabelText,
                YAlign = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center
            };
            TimeLabel = new Label
            {
                Text = AppResource.TimeLabelText,
                YAlign = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center
            };
            SendSmsCheckBox = new CheckBox
            {
                DefaultText = AppResource.SendSMSCheckBoxText
            };
            // Both pickers start ten minutes ahead of now, which is still under the eleven-minute
            // floor applied on submit, so an unchanged choice is raised.
            var time = DateTime.Now.Add(new TimeSpan(0, 0, 10, 0));
            DatePicker = new DatePicker
            {
                Date = time
            };
            TimePicker = new TimePicker
            {
                Time = time.TimeOfDay
            };

            // Children use (view, column, row), except the checkbox, which uses (left, right, top,
            // bottom) to span both columns of row 2.
            Content = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition {Height = new GridLength(40)},
                    new RowDefinition {Height = new GridLength(40)},
                    new RowDefinition {Height = new GridLength(40)},
                    new RowDefinition {Height = new GridLength(40)}
                },
                Padding = new Thickness(10, 0, 10, 10),
                Children =
                {
                    {DateLabel, 0, 0},
                    {DatePicker, 1, 0},
                    {TimeLabel, 0, 1},
                    {TimePicker, 1, 1},
                    {SendSmsCheckBox, 0, 2, 2, 3},
                    {OkButton, 0, 3},
                    {CancelButton, 1, 3}
                }
            };
        }

        /// <summary>
        /// Reads the static active page rather than the visual parent, so both handlers act on
        /// whichever ConferencePage was last marked active.
        /// </summary>
        public ConferencePage ConferencePage
        {
            get { return Pages.ConferencePage.Active; }
        }

        private void CancelButtonOnClicked(object sender, EventArgs eventArgs)
        {
            ConferencePage.SetActiveView();
        }

        private async void OkButtonOnClicked(object sender, EventArgs eventArgs)
        {
            DateTime actionTime = DatePicker.Date;
            actionTime = actionTime.Add(TimePicker.Time);
            // Example: at 09:00, a chosen 09:05 is below 09:11 and becomes 09:11, while a chosen
            // 09:30 is kept.
            if (actionTime < DateTime.Now.AddMinutes(11))
            {
                actionTime = DateTime.Now;
                actionTime = actionTime.AddMinutes(11); //Bias
            }
            try
            {
                // The event log is written first, so if it throws, the meeting is never scheduled
                // and the catch shows the failure toast.
                await EventLog.WriteScheduleConferenceAsync(User.MobileCode, User.EmployeeNo,
                    User.Id, User.CompanyId, SendSmsCheckBox.Checked, ConferencePage.MeetingMembers.ToArray(),
                    ConferencePage.Password, actionTime);
                var result =
                    await
                        OnlineServices.ScheduleMeetingAsync(User.MobileCode, User.EmployeeNo, User.Id, User.CompanyId,
                            SendSmsCheckBox.Checked, ConferencePage.MeetingMembers.ToArray(), ConferencePage.Password,
                            actionTime);

                UserDialogs.Instance.Toast(result, 3, null, MaskType.Black);
                // Whatever the service returns is shown, but the page is popped only when it
                // equals the success resource text exactly.
                if (result == AppResource.ScheduleMeetingSuccess)
                    await Navigation.PopAsync();
            }
            catch (Exception e)
            {
                UserDialogs.Instance.Toast(e.IsNetworkUnreachable()
                    ? AppResource.NetworkIsUnreachableErrorMessage
                    : AppResource.ScheduleMeetingFailed, 3, null, MaskType.Black);

                ErrorLog.WriteErrorLogAsync(e);
            }
        }
    }
}
