/*
 * Root application: it loads its XAML, then shows MainPage first.
 */
using Xamarin.Forms;

namespace CamisaArgentina
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            MainPage = new MainPage();
        }
    }
}
