// Stand-in for the Android host surface that the head calls (Mono.Android and Xamarin.Forms'
// Android platform). There is no Android here: Forms.Init gives the real Xamarin.Forms the
// platform services it needs to run without one, on the thread that starts the activity.
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity
    {
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // The ids are final when the app is built alone, with no library resources to renumber.
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle)
        {
            Device.PlatformServices = new ServiciosPlataforma();
            DependencyService.Register<ISystemResourcesProvider, RecursosSistema>();
        }

        class RecursosSistema : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class ServiciosPlataforma : IPlatformServices
        {
            public bool IsInvokeRequired => false;

            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            // The device runs one command at a time, so the main thread's work runs at once.
            public void BeginInvokeOnMainThread(Action action) => action();

            public Ticker CreateTicker() => throw new NotSupportedException();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) =>
                BitConverter.ToString(MD5.HashData(Encoding.UTF8.GetBytes(input))).Replace("-", "");

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) =>
                size switch { NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22, _ => 14 };

            public Color GetNamedColor(string name) => Color.Default;

            public Task<System.IO.Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
                throw new NotSupportedException();

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            public void OpenUriAction(Uri uri) => throw new NotSupportedException();

            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

            public void QuitApplication()
            {
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
                new SizeRequest(Size.Zero);
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        protected void LoadApplication(Application application)
        {
            Application.Current = application;
            application.SendStart();
        }
    }
}
