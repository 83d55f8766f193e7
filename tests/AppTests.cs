using CamisaArgentina;
using CamisaArgentina.Droid;
using Xamarin.Forms;
using Xunit;

public class AppTests
{
    static Page Page => Application.Current.MainPage;

    static void Tap(string name) => ((IButtonController)Page.FindByName<Button>(name)).SendClicked();

    [Fact]
    public void PicksEachShirtAndGoesBack()
    {
        new MainActivity().PerformCreate(null);
        Assert.IsType<MainPage>(Page);

        Tap("Btn_Titular");
        Assert.Equal("arg", ((FileImageSource)Assert.IsType<Playera>(Page).BackgroundImageSource).File);
        Assert.Equal(Color.FromHex("#2d2e33"), Page.FindByName<Label>("Label_name").TextColor);
        Assert.Equal("sans-serif-condensed", Page.FindByName<Entry>("Entry_name").FontFamily);
        Tap("Btn_Voltar");
        Assert.IsType<MainPage>(Page);

        Tap("Btn_Suplente");
        Assert.Equal(Color.FromHex("#2e385b"), Assert.IsType<Playera>(Page).BackgroundColor);
        Assert.Equal(Color.White, Page.FindByName<Entry>("Entry_nro").TextColor);
        Tap("Btn_Voltar");
        Assert.IsType<MainPage>(Page);
    }
}
