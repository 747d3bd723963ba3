// Plays the phone's part: launches the app, opens its main page, shows the screen as text
// and takes each line of standard input as a tap on the button or menu item of that text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using MorningWeb;

// Hosts the app on the console. Run wraps each step so that an exception reaches the app's
// UnhandledException handler before it can end the process. Show prints the current page, and
// Elements flattens that page's panel tree. Control runs from the Launching event and the
// navigation to MainPage, through one tap per input line with a fresh Show after each, to Closing
// once input ends. All three local functions share app, which is set only inside the first Run.
App app = null;
Run(() =>
{
    app = new App();
    PhoneApplicationService.Current.Launching?.Invoke(app, new LaunchingEventArgs());
    app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
});
Show();
for (string line; (line = Console.ReadLine()) != null;)
{
    // The page is read again on each tap, since the previous tap may have moved the frame to
    // another page.
    var page = app.RootFrame.Content;
    var button = Elements(page.Content).OfType<Button>().FirstOrDefault(b => (string)b.Content == line);
    var item = page.ApplicationBar?.MenuItems.Cast<ApplicationBarMenuItem>().FirstOrDefault(i => i.Text == line);
    if (button == null && item == null)
    {
        Console.WriteLine($"nothing on the screen is called {line}");
        continue;
    }
    Run(() =>
    {
        // A disabled button is never clicked, and the tap falls to a menu item of the same text if
        // there is one. Otherwise nothing changes, though the screen is still printed again.
        if (button?.IsEnabled == true)
            button.Click?.Invoke(button, new RoutedEventArgs());
        else
            item?.Click?.Invoke(item, EventArgs.Empty);
    });
    Show();
}
Run(() => PhoneApplicationService.Current.Closing?.Invoke(app, new ClosingEventArgs()));

void Run(Action action)
{
    try
    {
        action();
    }
    catch (Exception exception)
    {
        var args = new ApplicationUnhandledExceptionEventArgs(exception, false);
        Application.Current?.UnhandledException?.Invoke(Application.Current, args);
        // If a handler sets Handled, the host carries on with its next step. Otherwise the message
        // goes to standard error and the process exits with code 1.
        if (!args.Handled)
        {
            Console.Error.WriteLine(exception.Message);
            Environment.Exit(1);
        }
    }
}

void Show()
{
    var page = app.RootFrame.Content;
    var elements = Elements(page.Content).ToList();
    Console.WriteLine($"== {app.RootFrame.Source.OriginalString.TrimStart('/')} ==");
    foreach (var button in elements.OfType<Button>())
        Console.WriteLine($"button {button.Content}{(button.IsEnabled ? "" : " (disabled)")}");
    foreach (var item in page.ApplicationBar?.MenuItems.Cast<ApplicationBarMenuItem>() ?? [])
        Console.WriteLine($"menu {item.Text}");
    foreach (var browser in elements.OfType<WebBrowser>())
        Console.WriteLine($"browser {browser.Source?.OriginalString} opacity {browser.Opacity}");
    foreach (var bar in elements.OfType<ProgressBar>())
        Console.WriteLine($"progress bar {bar.Visibility}");
}

IEnumerable<UIElement> Elements(UIElement element)
{
    // Walks the tree in pre-order: the element first, then each child's subtree. Only Panels are
    // descended into.
    return new[] { element }.Concat((element as Panel)?.Children.SelectMany(Elements) ?? []);
}
