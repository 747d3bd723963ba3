// Stands in for the Windows Phone 7 platform: the phone's frame, pages and browser.
using System;
using System.Windows;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : UIElement
    {
        public Uri Source { get; private set; }
        public PhoneApplicationPage Content { get; private set; }
        public EventHandler<NavigationEventArgs> Navigated;
        public EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// Runs at once and fires Navigated before the page's Loaded. The phone's frame navigates
        /// asynchronously and returns bool.
        /// </summary>
        public void Navigate(Uri source)
        {
            var assembly = Application.Current.GetType().Assembly;
            string page;
            using (var stream = assembly.GetManifestResourceStream(source.OriginalString.TrimStart('/')))
            {
                if (stream == null)
                {
                    NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                    return;
                }
                page = (string)XElement.Load(stream).Attribute(Application.Xaml + "Class");
            }
            Content = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType(page));
            Content.NavigationService = new NavigationService(this);
            Source = source;
            Navigated?.Invoke(this, new NavigationEventArgs());
            Content.Loaded?.Invoke(Content, new RoutedEventArgs());
        }
    }

    public class PhoneApplicationPage : FrameworkElement
    {
        public UIElement Content { get; set; }
        public ApplicationBar ApplicationBar { get; set; }
        public NavigationService NavigationService { get; internal set; }
    }

    public class WebBrowser : FrameworkElement
    {
        public Uri Source { get; private set; }
        public EventHandler<NavigatingEventArgs> Navigating;
        public EventHandler<NavigationEventArgs> Navigated;
        public EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public void Navigate(Uri uri)
        {
            // Nothing is fetched and no handler can cancel, unlike the phone's browser, whose
            // Navigating arguments offer Cancel.
            Navigating?.Invoke(this, new NavigatingEventArgs(uri));
            Source = uri;
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }

    public class NavigatingEventArgs : EventArgs
    {
        public NavigatingEventArgs(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }
    }
}
