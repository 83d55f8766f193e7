/*
 * xUnit tests that drive the app the way a user would. Each test's constructor points HOME at a
 * fresh temp folder, clears the permission variable, starts MainActivity and records alert titles.
 * The tests then tap buttons by name and check the current page, its views, and the files in the
 * Pictures folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CamisaArgentina;
using CamisaArgentina.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

public class AppTests
{
    readonly List<string> alerts = new();
    /// <summary>
    /// xUnit builds one instance per test, so each test gets its own temp folder. Pictures is not
    /// created here, so tests can see whether saving created it.
    /// </summary>
    readonly string gallery = Path.Combine(Directory.CreateTempSubdirectory().FullName, "Pictures");

    public AppTests()
    {
        // The Pictures path used for saving is built from the user profile folder, which .NET
        // takes from HOME on Unix, so saves land in gallery.
        Environment.SetEnvironmentVariable("HOME", Path.GetDirectoryName(gallery));
        Environment.SetEnvironmentVariable("STORAGE_PERMISSION", null);
        new MainActivity().PerformCreate(null);
        // Titles are recorded in order, while the Forms.Init subscriber still answers each alert.
        MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Add(alert.Title));
    }

    static Page Page => Application.Current.MainPage;

    static T View<T>(string name) => Page.FindByName<T>(name);

    /// <summary>
    /// Casting to IButtonController raises Clicked as a tap would.
    /// </summary>
    static void Tap(string name) => ((IButtonController)View<Button>(name)).SendClicked();

    [Fact]
    public void PicksEachShirtAndGoesBack()
    {
        Assert.IsType<MainPage>(Page);
        Tap("Btn_Titular");
        Assert.Equal("arg", ((FileImageSource)Assert.IsType<Playera>(Page).BackgroundImageSource).File);
        Assert.Equal(Color.FromHex("#2d2e33"), View<Label>("Label_name").TextColor);
        Tap("Btn_Voltar");
        Tap("Btn_Suplente");
        Assert.Equal(Color.FromHex("#2e385b"), Page.BackgroundColor);
        Assert.Equal(Color.White, View<Entry>("Entry_nro").TextColor);
        Tap("Btn_Voltar");
        Assert.IsType<MainPage>(Page);
    }

    void SaveShirt()
    {
        Tap("Btn_Titular");
        View<Entry>("Entry_name").Text = "MESSI";
        Tap("Btn_Save");
    }

    [Theory]
    [InlineData("9.0", "albiceleste_wpp{0:yyyy-MM-dd}.jpg")]
    [InlineData("13.0", "*.jpg")]
    public void SavesTheShirtToTheGallery(string version, string file)
    {
        Environment.SetEnvironmentVariable("ANDROID_VERSION", version);
        SaveShirt();
        // The 9.0 name gets today's UTC date as yyyy-MM-dd; *.jpg has no placeholder and stays as
        // is. Single requires exactly one match.
        Assert.Single(Directory.GetFiles(gallery, string.Format(file, DateTime.UtcNow)));
        Assert.Equal(new[] { "Playera Albiceleste" }, alerts);
        Assert.Equal("MESSI", View<Label>("Label_name").Text);
        Assert.False(View<Entry>("Entry_name").IsVisible);
        Assert.True(View<Button>("Btn_Share").IsVisible && View<Button>("Btn_Voltar").IsVisible);
    }

    [Fact]
    public void SharesTheSavedShirt()
    {
        SaveShirt();
        Tap("Btn_Share");
        // PerformCreate creates this folder, and sharing must leave it empty.
        Assert.Empty(Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)));
        Assert.Equal(new[] { "Playera Albiceleste" }, alerts);
        Assert.Equal("MESSI", View<Label>("Label_name").Text);
        Assert.True(View<Button>("Btn_Save").IsVisible && View<Button>("Btn_Voltar").IsVisible);
        Assert.False(View<Button>("Btn_Share").IsVisible);
    }

    [Fact]
    public void RefusedPermissionLeavesTheShirtEditable()
    {
        Environment.SetEnvironmentVariable("STORAGE_PERMISSION", "denied");
        SaveShirt();
        // Refusal must stop before any write, since saving would create the Pictures folder.
        Assert.False(Directory.Exists(gallery));
        Assert.Empty(alerts);
        Assert.True(View<Entry>("Entry_name").IsVisible && View<Button>("Btn_Save").IsVisible);
    }

    [Fact]
    public void FailedSaveShowsErrorAndGoesBack()
    {
        // A file where the Pictures folder should be makes creating that folder throw. The page
        // then shows an "Erro" alert and goes back to MainPage.
        File.WriteAllText(gallery, "");
        SaveShirt();
        Assert.Equal(new[] { "Erro" }, alerts);
        Assert.IsType<MainPage>(Page);
    }
}
