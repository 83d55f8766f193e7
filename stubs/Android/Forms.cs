// Stand-in for Xamarin.Forms' Android platform: it starts Forms and shows pages, but nothing is drawn.
using System;
using System.Reflection;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Activity activity, Bundle bundle)
        {
            var platform = new AndroidPlatformServices();
            Device.PlatformServices = platform;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
            MessagingCenter.Unsubscribe<Page, AlertArguments>(typeof(Forms), Page.AlertSignalName);
            // Answers every alert at once with true and prints it, whereas Xamarin.Forms on
            // Android shows a dialog and waits for the user.
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Forms), Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine(alert.Title + ": " + alert.Message);
                alert.SetResult(true);
            });
        }

        class AndroidPlatformServices : IPlatformServices, ISystemResourcesProvider
        {
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;
            /// <summary>
            /// Runs the action at once on the calling thread, whereas Android posts it to the main
            /// looper.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Color GetNamedColor(string name) => Color.Default;
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public System.Threading.Tasks.Task<System.IO.Stream> GetStreamAsync(Uri uri, System.Threading.CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        protected void LoadApplication(Application application)
        {
            // Builds no native renderers, unlike Xamarin.Forms; it only marks each main page as
            // platform-enabled.
            application.PropertyChanged += (sender, e) => application.MainPage.IsPlatformEnabled = true;
            application.MainPage.IsPlatformEnabled = true;
        }
    }
}
