using System.IO;
using System.Linq;
using QuareVex.Pages;
using QuareVex.Pages.CustomControls;
using QuareVex.Pages.ListViewCell;
using QuareVex.Pages.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class ConferenceTests
    {
        /// <summary>
        /// Waiting for a menu button makes sure the page's content is built before a test taps
        /// anything.
        /// </summary>
        private static ConferencePage Open()
        {
            var page = (ConferencePage)OpenMenu("Conference");
            WaitForElement<ConferenceMenuButton>(page);
            return page;
        }

        private static void Menu(ConferencePage page, string text) => Tap(Find<ConferenceMenuButton>(page, b => b.Text == text));

        /// <summary>
        /// Each selection view holds its own ListView, and tapping a row there toggles that entry
        /// in the member list.
        /// </summary>
        private static void Check<TView>(ConferencePage page, string name) where TView : View =>
            Tap(Row(WaitForElement<ListView>(Find<TView>(page)), name));

        /// <summary>
        /// Members come out as "name phone", in the order they were added.
        /// </summary>
        private static string[] Members(ConferencePage page) => OnMain(() => page.MeetingMembers.Select(m => m.Name + " " + m.MobilePhone).ToArray());

        [Fact]
        public void MembersFromTheThreeViewsAreListedRemovedAndTheConferenceStarts()
        {
            // The contacts file has to be written into the fresh storage before the app launches.
            // That is why the launch happens here and sign-in is told not to launch again.
            Launch(prepareStorage: storage =>
            {
                Directory.CreateDirectory(Path.Combine(storage, "device"));
                File.WriteAllText(Path.Combine(storage, "device", "contacts.json"), @"[
                    { ""Id"": ""1"", ""FirstName"": ""Anna"", ""LastName"": ""Berg"", ""Phones"": [ { ""Number"": ""0931-555-0101"", ""Type"": ""Mobile"" } ] },
                    { ""Id"": ""2"", ""FirstName"": ""Hoa"", ""LastName"": ""Le"", ""Phones"": [ { ""Number"": ""0912 345 678"", ""Type"": ""Mobile"" } ] } ]");
            });
            SignIn(launch: false);
            var page = Open();

            Menu(page, "Add colleague");
            Check<ConferenceSelectColleagueView>(page, "Bob Tran");
            Menu(page, "Add client");
            Check<ConferenceSelectClientView>(page, "Hanoi Foods");
            Menu(page, "Add temporary member");
            // The contact rows show two spaces between first and last name, and Row matches that
            // text exactly.
            Check<ConferenceTempMemberView>(page, "Anna  Berg");
            Check<ConferenceTempMemberView>(page, "Hoa  Le");
            // Hoa Le's number, 0912 345 678, becomes 0912345678 once its spaces are stripped,
            // which equals the client's number. It is therefore refused as a duplicate.
            WaitForDialog("Toast: This number is already in the member list");
            // The colleague is listed with the extension as the phone, and the dashes are removed
            // from Anna's number.
            Assert.Equal(new[] { "Bob Tran 226", "Hanoi Foods 0912345678", "Anna  Berg 09315550101" }, Members(page));

            Menu(page, "Conference");
            var members = Find<ListView>(Find<ConferenceView>(page));
            Assert.Equal(3, Cells(members).Length);
            // Removing a member from the conference list requires confirming.
            Tap(Find<MR.Gestures.Image>(Row(members, "Anna  Berg")));
            Answer(true);
            WaitUntil(() => Cells(members).Length == 2, "the member removed");
            var anna = (SelectAddressBookCell)Row(Find<ListView>(Find<ConferenceTempMemberView>(page)), "Anna  Berg");
            // Removing the member also unticks them in the contacts view, keeping the two lists in
            // step.
            Assert.False(OnMain(() => Find<XLabs.Forms.Controls.CheckBox>(anna).Checked));

            Menu(page, "Password");
            Type(Find<Entry>(Find<ConferenceSetupPasswordView>(page)), "4321");
            Tap(Find<Button>(Find<ConferenceSetupPasswordView>(page), b => b.Text == "Add"));
            Assert.Equal("4321", page.Password);
            Menu(page, "Conference");
            Tap(Find<Button>(page, b => b.Text == "Start conference"));

            WaitForDialog("Toast: The conference has started");
            WaitForPage<MainMenuPage>();
            // The server records the members in order with the password note appended, so the
            // removed member must be absent.
            Assert.Contains(AppDriver.Server.Records, r => r.EndsWith("started, calling 226, 0912345678, password 4321"));
        }

        /// <summary>
        /// The translator turns this server cause into an English message.
        /// </summary>
        [Fact]
        public void AnOverCallTimeReplyTellsOfTheCallTime() =>
            Assert.Equal("Your call time is over its limit, so no call can be made", QuareVex.Ulti.ResponseTranslator.TranslateResponse("员工时长已超出控制限额,不能发起呼叫"));

        [Fact]
        public void SchedulingWritesTheEventLogAndBooksTheMeeting()
        {
            SignIn();
            var page = Open();
            Menu(page, "Add client");
            Check<ConferenceSelectClientView>(page, "Saigon Print");
            Menu(page, "Schedule");
            var view = Find<ConferenceSetupTimeView>(page);
            // The view's only checkbox makes the booking tell members by text message, which the
            // server shows as sNs and the event log as SendSms.
            Tap(Find<XLabs.Forms.Controls.CheckBox>(view));
            Tap(Find<Button>(view, b => b.Text == "OK"));

            WaitForDialog("Toast: The conference is scheduled");
            WaitForPage<MainMenuPage>();
            Assert.Contains(AppDriver.Server.Records, r => r.Contains("booked") && r.EndsWith("with 0987654321, members told by text message"));
            // Fresh storage means the one event-log file must come from this booking.
            var log = Directory.GetFiles(AppFile("EventLog")).Single();
            Assert.Contains("\"SendSms\":true", File.ReadAllText(log));
            Assert.Contains("Saigon Print", File.ReadAllText(log));
        }

        [Fact]
        public void StartingWithoutMembersStaysAndSaysSoAndTheMenuFolds()
        {
            SignIn();
            var page = Open();
            // AdditionContent is the image that folds and unfolds the conference menu.
            var toggle = (MR.Gestures.Image)OnMain(() => page.AdditionContent);

            Tap(toggle);
            Assert.False(Find<ConferenceMenuButton>(page).IsVisible);
            Tap(toggle);
            Assert.True(Find<ConferenceMenuButton>(page).IsVisible);

            Tap(Find<Button>(page, b => b.Text == "Start conference"));
            WaitForDialog("Toast: The conference has no members");
            // The page stays current because a start with no members is refused locally.
            Assert.Same(page, OnMain(() => Screen.CurrentPage));
        }
    }
}
