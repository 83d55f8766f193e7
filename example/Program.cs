// The phone's part: starts MainActivity, shows the page as text, passes on taps and typing.
using System;
using System.Linq;
using CamisaArgentina.Droid;
using Xamarin.Forms;

new MainActivity().PerformCreate(null);
// The loop starts with an empty line, so the first screen prints before any input. It ends when
// input closes and ReadLine returns null.
for (var line = ""; line != null; line = Console.ReadLine())
{
    // A line is a view name or name=text, as in Entry_name=MESSI; only the first '=' splits it.
    var input = line.Split('=', 2);
    var target = Application.Current.MainPage.FindByName<object>(input[0]);
    if (target is IButtonController button)
        button.SendClicked();
    else if (target is Entry entry && input.Length == 2)
        entry.Text = input[1];
    var page = (ContentPage)Application.Current.MainPage;
    Console.WriteLine("== " + page.GetType().Name);
    foreach (var view in ((StackLayout)page.Content).Children.Where(view => view.IsVisible))
        Console.WriteLine($"{view.StyleId} {view.GetType().GetProperty("Text")?.GetValue(view)}");
}
