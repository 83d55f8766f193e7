/*
 * Start page whose two button handlers replace the app's main page with a new Playera: Btn_Titular
 * passes 1 and Btn_Suplente passes 2. The tests show that 1 brings the arg background image and 2
 * a #2e385b background.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CamisaArgentina
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void Btn_Titular_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new Playera(1);
        }

        private void Btn_Suplente_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new Playera(2);
        }
    }
}
