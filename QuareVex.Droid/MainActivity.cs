/*
 * Hosts the shared Xamarin.Forms App on Android. OnCreate runs Forms.Init, then Init, then
 * LoadApplication. Init registers the XLabs device resolver and the user-dialog service, each only
 * if it is not already set, and copies the gesture library license from Settings.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;

using Acr.UserDialogs;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using XLabs.Forms;
using XLabs.Platform.Device;
using XLabs.Ioc;
using QuareVexLib.Droid;

namespace QuareVex.Droid
{
    [Activity(Label = "QuareVex", 
              ScreenOrientation = ScreenOrientation.Portrait,
              Icon = "@drawable/icon")]
    public class MainActivity : XFormsApplicationDroid
    {
        private static Func<Activity> currentActivity;

        protected void Init()
        {
            // OnCreate can run again on a new activity instance, so this check keeps the resolver
            // from being set twice.
            if (!Resolver.IsSet)
            {
                // Register platform resolvers here
                var container = new SimpleContainer();
                container.Register<IDevice>(AndroidDevice.CurrentDevice);
                Resolver.SetResolver(container.GetResolver()); 
            }
            if (UserDialogs.Instance == null)
            {
                // The lambda is evaluated each time a dialog needs a context, so it returns
                // Forms.Context as it is at that moment.
                UserDialogs.Init(() => (Activity)Forms.Context);
            }
            MR.Gestures.Android.Settings.LicenseKey = QuareVex.Helpers.Settings.MrGestureLicense;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Forms.Init(this, bundle);
            Init();
            LoadApplication(new App());
        }
    }
}
