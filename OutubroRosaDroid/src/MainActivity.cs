/*
 * Hosts the Xamarin.Forms app in a portrait Android activity, and reloads it with notification
 * content when an intent carries "message" and "title" extras. OnCreate loads a normal app,
 * OnNewIntent keeps the latest intent, and OnPostResume reads and then clears that intent's
 * extras.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Platform.Android;

namespace OutubroRosa.Droid
{
    [Activity(Label = "Outubro Rosa",
              Icon = "@drawable/icon",
              Theme = "@style/MyTheme",
              MainLauncher = true,
              ScreenOrientation = ScreenOrientation.Portrait,
              ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        public MainActivity()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            // These layouts must be set before base.OnCreate runs.
            FormsAppCompatActivity.TabLayoutResource = Resource.Layout.Tabs;
            FormsAppCompatActivity.ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);

            global::Xamarin.Forms.Forms.Init(this, bundle);
            LoadApplication(new App(false, new string[2]));
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            // Without this, OnPostResume would keep reading the intent that first started the
            // activity.
            this.Intent = intent;
        }

        protected override void OnPostResume()
        {
            base.OnPostResume();

            // check extras are available and open from notification
            if (this.Intent.Extras != null)
            {
                var message = this.Intent.Extras.GetString("message");
                var title = this.Intent.Extras.GetString("title");
                if (!string.IsNullOrEmpty(message))
                {
                    // The array holds the title first and then the message, and the title may be
                    // null.
                    LoadApplication(new App(true, new string[] { title, message }));
                }
                // Clearing the extras stops the same message from reloading the app on every later
                // resume.
                this.Intent.RemoveExtra("message");
                this.Intent.RemoveExtra("title");
            }
        }
    }
}
