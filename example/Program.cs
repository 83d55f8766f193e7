// The phone's part: starts MainActivity, shows the page as text and passes on taps and typing.
using System;
using System.Linq;
using CamisaArgentina.Droid;
using Xamarin.Forms;

new MainActivity().PerformCreate(null);
for (var line = ""; line != null; line = Console.ReadLine())
{
    var input = line.Split('=', 2);
    switch (Application.Current.MainPage.FindByName<object>(input[0]))
    {
        case IButtonController button:
            button.SendClicked();
            break;
        case Entry entry when input.Length == 2:
            entry.Text = input[1];
            break;
    }
    var page = (ContentPage)Application.Current.MainPage;
    Console.WriteLine("== " + page.GetType().Name);
    foreach (var view in ((StackLayout)page.Content).Children.Where(view => view.IsVisible))
        Console.WriteLine($"{view.StyleId} {(view as Button)?.Text ?? (view as Label)?.Text ?? (view as Entry)?.Text}");
}
