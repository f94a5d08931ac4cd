using System.Linq;
using QuareVex.Manager;
using QuareVex.Pages.CustomControls;
using Xamarin.Forms;
using Xunit;
using static QuareVex.Tests.AppDriver;

namespace QuareVex.Tests
{
    public class CallTests
    {
        [Fact]
        public void WithCallBackOnTheServerCallsBackAndTheCallIsLogged()
        {
            SignIn();
            var settings = OpenMenu("Settings");
            var callback = WaitForElement<Switch>(settings);
            // The callback switch is the only Switch on the settings page, and it is turned on
            // here so that the dial-pad call goes to the server instead of the phone.
            OnMain(() => callback.IsToggled = true);
            Tap(Find<MR.Gestures.Image>(settings));
            var page = OpenMenu("Dial pad");
            foreach (var key in "0123")
                Tap(WaitForElement<DialButton>(page, b => b.Text == key.ToString()));

            Tap(Find<Button>(page, b => b.Text == "Call"));

            WaitForDialog("Toast: Please wait for the call back");
            Assert.Contains(AppDriver.Server.Records, r => r == "call back Alice Nguyen (0901234567) and connect to 0123");
            // A direct dial of 0123 would show up as 1000123, since the phone adds the same 100
            // prefix the colleague tests see on extensions. Its absence shows that the callback
            // path alone handled the call.
            Assert.DoesNotContain(Dialled, n => n == "1000123");
            // Row waits until the number appears in the dial page's list, so the dialled number
            // must be listed there after the call.
            Row(Find<MR.Gestures.ListView>(page), "0123");
        }

        [Fact]
        public void AMobileOutsideTheValidPrefixesCallsBackEvenWithoutTheSetting()
        {
            SignIn(ext: "226", password: "654321");

            // The callback setting is never turned on here, yet the server records a callback. The
            // number it connects to is the colleague's mobile, which the server looks up from id
            // 1003 because this is a staff call.
            OnMain(() => PhoneManager.CallColleagueAsync(1003, "Carol Le", "301")).Wait();

            Assert.Contains(AppDriver.Server.Records, r => r == "call back Bob Tran (0771234567) and connect to 0931112222");
            Assert.Contains(CallLogManager.LoadCallLog(), c => c.CalledId == 1003 && c.IsColleage);
        }

        [Fact]
        public void CallsAreRefusedWhileAllowCallIsOff()
        {
            SignIn();
            // The counts are taken after sign-in, because earlier tests have already left records
            // and dialled numbers behind.
            var records = AppDriver.Server.Records.Count;
            var dialled = Dialled.Length;
            Helpers.Settings.AllowCall = false;

            OnMain(() => PhoneManager.CallOutAsync("Outside", "0123")).Wait();
            // Callback is switched on between the two calls, so one call is refused on the
            // direct-dial path and the other on the callback path.
            Helpers.Settings.UseCallback = true;
            OnMain(() => PhoneManager.CallColleagueAsync(1003, "Carol Le", "301")).Wait();

            Assert.Equal(2, Shown.Count(s => s == "Toast: Call are disabled"));
            Assert.Equal(records, AppDriver.Server.Records.Count);
            Assert.Equal(dialled, Dialled.Length);
            // The log can be empty only because each sign-in launches on fresh storage.
            Assert.Empty(CallLogManager.LoadCallLog());
        }
    }
}
