/*
 * Covers the Settings page and the hidden log viewer. The callback switch writes
 * Helpers.Settings.UseCallback and survives a relaunch that keeps storage. Ten taps on the version
 * label, or on the login page title, open a LogTabPage. The viewer's tabs list the error and event
 * log files, and opening one shows its text in a LogReaderPage.
 */
using System;
using System.Linq;
using QuareVex.Logging;
using QuareVex.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class SettingAndLogTests
    {
        [Fact]
        public void CallBackSwitchIsKeptAndTenTapsOnTheVersionOpenTheLogViewer()
        {
            SignIn();
            var page = OpenMenu("Settings");
            var callback = WaitForElement<Switch>(page);
            OnMain(() => callback.IsToggled = true);
            Assert.True(Helpers.Settings.UseCallback);

            Launch(keepStorage: true);
            // The app was just launched with its stored data, so sign-in must not launch it again.
            SignIn(launch: false);
            page = OpenMenu("Settings");
            Assert.True(WaitForElement<Switch>(page).IsToggled);
            var version = Find<MR.Gestures.Label>(page, l => l.Text == "Version: 1.0");
            for (var i = 0; i < 10; i++)
                Tap(version);

            // The log viewer is detected by the current page's parent being a LogTabPage.
            WaitFor(() => Screen.CurrentPage?.Parent as LogTabPage, "the log viewer");
        }

        [Fact]
        public void LogViewerListsErrorAndEventLogsAndOpensOne()
        {
            Launch();
            var login = WaitForPage<LoginPage>();
            // One error entry and one event entry are written first, so each tab has a file to
            // list.
            OnMain(() => ErrorLog.WriteErrorLogAsync("first error")).Wait();
            OnMain(() => EventLog.WriteScheduleConferenceAsync("0900000001", "225", 1001, 10, false, new Entities.MeetingMember[0], null, DateTime.Now)).Wait();
            var title = WaitForElement<MR.Gestures.Label>(login, l => l.Text == "QuareVex");
            for (var i = 0; i < 10; i++)
                Tap(title);
            var tabs = WaitFor(() => Screen.CurrentPage?.Parent as LogTabPage, "the log viewer");

            Assert.Equal(new[] { "ErrorLog", "EventLog" }, OnMain(() => tabs.Children.Select(c => c.Title).ToArray()));
            var events = Find<ListView>(tabs.Children[1]);
            WaitUntil(() => Cells(events).Length == 1, "the event log file");
            var errors = Find<ListView>(tabs.Children[0]);
            // The first error cell is the file that holds the entry written above.
            Tap(WaitFor(() => Cells(errors).FirstOrDefault(), "the error log file"));

            var reader = WaitForPage<LogReaderPage>();
            // Text can still be null while the file loads, hence the comparison with true.
            WaitUntil(() => Find<Editor>(reader).Text?.Contains("first error") == true, "the log text");
        }
    }
}
