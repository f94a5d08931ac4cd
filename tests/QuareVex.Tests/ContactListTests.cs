/*
 * Drives the signed-in app through the Clients and Address book pages. Each test opens a page from
 * the menu and waits for its list. It can set the search bar text on the main thread and poll the
 * shown names until they match. It then taps the last image in a row to call. A call is checked by
 * the dialled string, which is the number with "100" in front, and for clients also by the entry
 * it adds to the call log.
 */
using System.Linq;
using QuareVex.Manager;
using Xamarin.Forms;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class ContactListTests
    {
        [Fact]
        public void ClientsAreListedSearchedByNameOrPhoneAndCalled()
        {
            SignIn();
            var page = OpenMenu("Clients");
            var list = WaitForElement<ListView>(page);
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Hanoi Foods", "Saigon Print" }), "the user's clients");

            // Setting the SearchBar text on the main thread is enough to refilter the list. "0912"
            // matches only Hanoi Foods by phone, and the lowercase "saigon" still finds Saigon
            // Print, so the name search ignores case.
            OnMain(() => Find<SearchBar>(page).Text = "0912");
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Hanoi Foods" }), "the search by phone");
            OnMain(() => Find<SearchBar>(page).Text = "saigon");
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Saigon Print" }), "the search by name");

            // The last gestures image in a client row is the one that starts the call.
            Tap(Descendants(Row(list, "Saigon Print")).OfType<MR.Gestures.Image>().Last());
            WaitUntil(() => Dialled.Contains("1000987654321"), "the direct dial");
            Assert.Contains(CallLogManager.LoadCallLog(), c => c.Name == "Saigon Print" && c.MobilePhone == "0987654321");
        }

        [Fact]
        public void AClientWithoutAMobilePhoneIsNotCalled()
        {
            // Extension 226 signs in a user whose client list holds Mekong Tea, a client with no
            // mobile phone.
            SignIn(ext: "226", password: "654321");
            var list = WaitForElement<ListView>(OpenMenu("Clients"));

            Tap(Descendants(Row(list, "Mekong Tea")).OfType<MR.Gestures.Image>().Last());

            // The toast replaces the call, so nothing is dialled and nothing is logged.
            WaitForDialog("Toast: The phone number is not valid");
            Assert.Empty(Dialled);
            Assert.Empty(CallLogManager.LoadCallLog());
        }

        [Fact]
        public void AddressBookListsTheDeviceContactsAndCallsTheNumberPicked()
        {
            SignIn();
            var page = OpenMenu("Address book");
            var list = WaitForElement<ListView>(page);
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Anna  Berg", "Minh Van Tran", "Olga  Ivanova" }), "the contacts with a name and a phone");

            OnMain(() => Find<SearchBar>(page).Text = "tran");
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Minh Van Tran" }), "the search by name");
            OnMain(() => Find<SearchBar>(page).Text = "02455");
            WaitUntil(() => Names(list).SequenceEqual(new[] { "Olga  Ivanova" }), "the search by phone");
            OnMain(() => Find<SearchBar>(page).Text = "");
            // Clearing the search text brings back all three contacts.
            WaitUntil(() => Names(list).Length == 3, "the whole book again");

            Tap(Descendants(Row(list, "Anna  Berg")).OfType<MR.Gestures.Image>().Last());
            // Anna Berg has two numbers, so the tap opens an action sheet to choose one instead of
            // dialling at once.
            WaitUntil(() => Dialogs.PendingActionSheet != null, "the numbers to choose");
            Assert.Equal(new[] { "09315550101", " 02445550102" }, Dialogs.PendingActionSheet.Options.Select(o => o.Text));
            OnMain(() => Dialogs.Pick("02445550102"));

            WaitUntil(() => Dialled.Contains("10002445550102"), "the direct dial");
        }
    }
}
