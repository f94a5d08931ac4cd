/*
 * Launcher activity that shows the splash theme for about one second and then starts MainActivity.
 * NoHistory removes it from the back stack.
 */
#region

using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Content.PM;

#endregion

namespace QuareVex.Droid
{
    [Activity(Label = "QuareVex", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/Theme.Splash", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : Activity
    {
        protected async override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Awaiting lets OnCreate return first, so the splash frame can draw while it waits.
            await Task.Delay(1000);
            StartActivity(typeof(MainActivity));
        }
    }
}
