/*
 * Launcher activity that sets up Xamarin.Forms and ZXing, then loads the shared App.
 */
using Android.App;
using Android.OS;

namespace AppInventario.Droid
{
    [Activity(Label = "AppInventario", MainLauncher = true)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Initialization must come before LoadApplication, which builds on the registered
            // platform services.
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            global::ZXing.Net.Mobile.Forms.Android.Platform.Init();
            LoadApplication(new App());
        }
    }
}
