using AndroidDevice;
using AppInventario.Views;
using Xamarin.Forms;
using Xunit;

// The app lives in Xamarin.Forms' static Application.Current, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AppInventario.Tests
{
    public class ArranqueTests
    {
        [Fact]
        public void MainActivityMuestraMainEnAppShell()
        {
            var dispositivo = new Dispositivo();
            dispositivo.Iniciar();

            Assert.IsType<AppShell>(Application.Current.MainPage);
            Assert.IsType<Main>(dispositivo.PaginaActual);
        }
    }
}
