// Plain stand-in of Xamarin.Forms' Android platform: FormsAppCompatActivity and Forms.Init, which
// installs a headless Forms platform. The lock Forms.MainThread stands for the phone's main thread.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static readonly object MainThread = new object();

        private static bool initialized;

        public static void Init(Activity activity, Bundle bundle)
        {
            if (initialized)
                return;
            initialized = true;
            Device.PlatformServices = new HeadlessPlatform();
            DependencyService.Register<ISystemResourcesProvider, HeadlessPlatform>();
            MessagingCenter.Subscribe<Page, AlertArguments>(MainThread, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"[alert] {alert.Title}: {alert.Message} [{alert.Cancel}]");
                // On Android the alert waits for the user; here every alert is answered at once
                // with false, as if its cancel button were pressed.
                alert.SetResult(false);
            });
        }

        private class HeadlessPlatform : IPlatformServices, ISystemResourcesProvider
        {
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action)
            {
                // The action runs on a pool thread once the caller releases the MainThread lock,
                // not on Android's single UI thread.
                ThreadPool.QueueUserWorkItem(_ => { lock (MainThread) action(); });
            }

            public async void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                var again = true;
                while (again)
                {
                    await Task.Delay(interval).ConfigureAwait(false);
                    lock (MainThread) again = callback();
                }
            }

            /// <summary>As the phone's dialler opens with a tel: number.</summary>
            public void OpenUriAction(Uri uri)
            {
                Console.WriteLine("[dialler] " + uri);
            }

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Color GetNamedColor(string name) => Color.Default;
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();

            // Nothing headless calls these.
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        /// <summary>Makes the app current and shows its main page, as the platform's renderer would.</summary>
        protected void LoadApplication(Application application)
        {
            // Unlike the real activity, no renderer builds native views here; the page is only
            // marked as enabled.
            Application.SetCurrentApplication(application);
            application.MainPage.IsPlatformEnabled = true;
        }
    }
}
