/*
 * Shell page whose content is built from its XAML by InitializeComponent.
 */
using Xamarin.Forms;

namespace AppInventario
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
        }
    }
}
