/*
 * Shows a jersey page where the user types a name and number, then captures the screen as an image
 * to share or to save to the gallery. The constructor picks a colour scheme from the modelo value
 * and preloads an interstitial ad. Before each capture, PreparaPrint copies the typed text into
 * labels and hides the ad banner and buttons so they stay out of the image. Afterwards some
 * controls are shown again and an interstitial is displayed. On any failure an alert is shown and
 * the app's main page is replaced with a new MainPage.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Screenshot;
using Xamarin.Essentials;
using MarcTron.Plugin;
using MarcTron.Plugin.Controls;

namespace CamisaArgentina
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Playera : ContentPage
    {
        public Playera(int modelo)
        {
            // InitializeComponent must run first because it creates the named controls that
            // MontaTela styles.
            InitializeComponent();
            MontaTela(modelo);
            // Loading the interstitial here lets the later ShowInterstitial calls after sharing,
            // saving and ResetaTela have an ad ready.
            CrossMTAdmob.Current.LoadInterstitial("YOUR_INTERSTITIAL_AD_UNIT_ID");

        }

        /// <summary>
        /// A modelo of 1 uses the "arg" background image with dark text; any other value uses a
        /// solid dark blue background with white text.
        /// </summary>
        private void MontaTela(int modelo)
        {
            //argentina
            if(modelo == 1)
            {
                BackgroundImageSource = "arg";
                Label_name.TextColor = Color.FromHex("#2d2e33");
                Entry_name.TextColor = Color.FromHex("#2d2e33");
                Label_nro.TextColor = Color.FromHex("#2d2e33");
                Entry_nro.TextColor = Color.FromHex("#2d2e33");
            }

            else
            {
                BackgroundImageSource = "";
                this.BackgroundColor = Color.FromHex("#2e385b");
                Label_name.TextColor = Color.FromHex("#fff");
                Entry_name.TextColor = Color.FromHex("#fff");
                Label_nro.TextColor = Color.FromHex("#fff");
                Entry_nro.TextColor = Color.FromHex("#fff");
            }

        }

        /// <summary>
        /// The labels take the entries' text so the captured image shows the name and number as
        /// static text.
        /// </summary>
        private void PreparaPrint()
        {
            Entry_nro.IsVisible = false;
            Entry_name.IsVisible = false;
            Label_name.IsVisible = true;
            Label_nro.IsVisible = true;
            Label_name.Text = Entry_name.Text;
            Label_nro.Text = Entry_nro.Text;
            admob.IsVisible = false;
            Btn_Save.IsVisible = false;
            Btn_Share.IsVisible = false;
            Btn_Voltar.IsVisible = false;

        }

        /// <summary>
        /// Share stays hidden here; it becomes visible again only after a successful save in
        /// Btn_Save_Clicked.
        /// </summary>
        private void ResetaTela()
        {
            admob.IsVisible = true;
            Btn_Save.IsVisible = true;
            Btn_Share.IsVisible = false;
            Btn_Voltar.IsVisible = true;
            CrossMTAdmob.Current.ShowInterstitial();
        }


        private async void Btn_Share_Clicked(object sender, EventArgs e)
        {
            PreparaPrint();
            var imageService = DependencyService.Get<IImageService>();

            // If no image service is registered, nothing is captured, but ResetaTela still runs.
            if (imageService != null)
            {
                try
                {
                    var result = await imageService.CaptureScreenshotAsync();
                    // The image is written under a fixed file name in local app data, so each
                    // share overwrites the previous file. It is deleted after the share call
                    // returns.
                    var tempFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp_image.jpg");
                    File.WriteAllBytes(tempFilePath, result);
                    await imageService.ShareImage(tempFilePath, "image/jpeg");
                    CrossMTAdmob.Current.ShowInterstitial();
                    File.Delete(tempFilePath);
                }
                catch
                {
                    await DisplayAlert("Erro", "Ups... algo salió mal, reinicia tu dispositivo y vuelve a intentarlo", "OK");
                    // ResetaTela below still runs on this page after the main page has been
                    // replaced.
                    Application.Current.MainPage = new MainPage();
                }
            }
            ResetaTela();

        }

        private async void Btn_Save_Clicked(object sender, EventArgs e)
        {
            var imageService = DependencyService.Get<IImageService>();
            var permissionService = DependencyService.Get<IPermissionService>();
            // Permission is requested before imageService is checked; if permission is denied or
            // there is no service, the method returns without changing the screen.
            var result = await permissionService.RequestStoragePermissions();
            var version = DeviceInfo.Version.Major;

            if (!result || imageService == null)
                return;

            try
            {
                PreparaPrint();
                // Below major OS version 10, the image service captures and saves under a name of
                // "albiceleste_wpp" plus the UTC date as yyyy-MM-dd plus ".jpg", so two saves on
                // the same day get the same name.
                if(version < 10)
                {
                    var result_print = await imageService.CaptureScreenshotAsync();
                    await imageService.SaveImageToGallery(result_print, @"albiceleste_wpp"+ DateTime.UtcNow.Date.ToString("yyyy-MM-dd")+".jpg");
                }
                
                else
                {
                    // From version 10 on, Plugin.Screenshot captures and saves in one call.
                    await CrossScreenshot.Current.CaptureAndSaveAsync();
                }
                await imageService.AtualizaGaleria();
                // Save is not made visible again, so it stays hidden after a successful save.
                Btn_Share.IsVisible = true;
                Btn_Voltar.IsVisible = true;
                admob.IsVisible = true;
                await DisplayAlert("Playera Albiceleste", "Fondo de pantalla guardado con éxito en la galería.", "OK");
                

                CrossMTAdmob.Current.ShowInterstitial();
            }
            catch
            {
                await DisplayAlert("Erro", "Ups... algo salió mal, reinicia tu dispositivo y vuelve a intentarlo", "OK");
                Application.Current.MainPage = new MainPage();
            }       

        }

        private void Btn_Voltar_Clicked(object sender, EventArgs e)
        {
            // Going back replaces the root page rather than popping a navigation stack.
            Application.Current.MainPage = new MainPage();
        }
    }
}
