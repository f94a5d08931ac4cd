/*
 * Exercises the dial pad. Keys build the number in the display label, and the backspace image
 * button removes one digit on tap and clears the number on a long press. Call dials the number and
 * logs it. The call log list under the pad is then used to refill the number from a row and to
 * delete an entry after a confirmation dialog.
 */
using System.Linq;
using QuareVex.Manager;
using QuareVex.Pages.CustomControls;
using QuareVex.Pages.ListViewCell;
using QuareVex.Pages.Views;
using Xamarin.Forms;
using ImageButton = QuareVex.Pages.CustomControls.ImageButton;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class DialPadTests
    {
        /// <summary>
        /// Taps the DialButton whose text equals each character in turn, so the number may only
        /// hold key labels.
        /// </summary>
        private static void Dial(Page page, string number)
        {
            foreach (var key in number)
                Tap(Find<DialButton>(page, b => b.Text == key.ToString()));
        }

        /// <summary>
        /// The first gestures label on the page is the number display.
        /// </summary>
        private static string Number(Page page) => Find<MR.Gestures.Label>(page).Text;

        [Fact]
        public void KeysBackspaceClearCallsAndTheCallLog()
        {
            SignIn();
            var page = OpenMenu("Dial pad");
            WaitForElement<DialButton>(page);
            Dial(page, "0771234567");
            Assert.Equal("0771234567", Number(page));
            var backspace = Find<ImageButton>(Find<DialPadView>(page));
            Tap(backspace);
            Assert.Equal("077123456", Number(page));
            Dial(page, "7");

            // An employee's mobile calls the colleague.
            Tap(Find<Button>(page, b => b.Text == "Call"));
            // Dialled strings carry "100" before the number, so 0771234567 is dialled as
            // 1000771234567.
            WaitUntil(() => Dialled.Contains("1000771234567"), "the colleague's call");
            var list = Find<MR.Gestures.ListView>(page);
            Row(list, "Bob Tran");

            // A long press clears the whole number, leaving the placeholder text.
            LongPress(backspace);
            Assert.Equal("Enter a number", Number(page));
            Dial(page, "0123");
            Tap(Find<Button>(page, b => b.Text == "Call"));
            WaitUntil(() => Dialled.Contains("1000123"), "the outside call");
            // A number with no matching contact is logged under the number itself with CalledId 0.
            Assert.Contains(CallLogManager.LoadCallLog(), c => c.Name == "0123" && c.CalledId == 0);

            // A log row fills the number; its delete image removes it after the confirmation.
            Tap(Row(list, "Bob Tran"));
            Assert.Equal("0771234567", Number(page));
            Tap(Descendants(Row(list, "Bob Tran")).OfType<TapableImage>().Single());
            Answer(true);
            // Cells of other types are skipped; only a CallLogCell still named Bob Tran keeps the
            // wait going.
            WaitUntil(() => Cells(list).All(c => !(c is CallLogCell cell) || cell.Name != "Bob Tran"), "the row deleted");
            Assert.DoesNotContain(CallLogManager.LoadCallLog(), c => c.Name == "Bob Tran");
        }

        [Fact]
        public void CallWithoutAValidNumberOnlyToasts()
        {
            SignIn();
            var page = OpenMenu("Dial pad");
            var call = WaitForElement<Button>(page, b => b.Text == "Call");
            // Dialled may already hold earlier numbers, so its count before the tap is compared
            // instead of expecting it to be empty.
            var dialled = Dialled.Length;

            Tap(call);

            WaitForDialog("Toast: The phone number is not valid");
            Assert.Equal(dialled, Dialled.Length);
            Assert.Empty(CallLogManager.LoadCallLog());
        }
    }
}
