/*
 * Starts the app by loading its compiled XAML, registering DataStore with DependencyService, then
 * showing AppShell as the main page; the start, sleep and resume hooks do nothing.
 */
using AppInventario.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppInventario
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // Registered before AppShell is built, so any page it creates can already get
            // DataStore from DependencyService.
            DependencyService.Register<DataStore>();
            MainPage = new AppShell();
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
