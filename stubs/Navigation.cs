// Stands in for the Windows Phone 7 platform: Silverlight's page navigation.
using Microsoft.Phone.Controls;

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        /// <summary>
        /// Navigates at once and returns void. Silverlight navigates asynchronously and returns
        /// bool.
        /// </summary>
        public void Navigate(Uri source)
        {
            frame.Navigate(source);
        }
    }

    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }
}
