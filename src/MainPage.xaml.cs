/*
 * Shows three quick links above an embedded browser, and each link opens a stored address. On the
 * first load, runonce writes three title/address pairs plus a runonce marker to isolated storage
 * and offers to open the settings page. After that, loadLink puts the titles on the link buttons
 * and the addresses into fields, and the browser opens the first address. While a page loads, the
 * browser's navigation events dim it and show a progress bar, and both are restored when loading
 * finishes or fails. The settings page writes the same title and address keys, so loadLink picks
 * up its choices.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace MorningWeb
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// loadLink fills these fields, and the link handlers and the initial load navigate to
        /// them, so they stay null until loadLink has run.
        /// </summary>
        private string address1;
        private string address2;
        private string address3;

        // 构造函数
        public MainPage()
        {
            InitializeComponent();
        }
        public void runonce()
        {
            IsolatedStorageSettings.ApplicationSettings["title1"] = "人人";
            IsolatedStorageSettings.ApplicationSettings["address1"] = "http://m.renren.com";
            IsolatedStorageSettings.ApplicationSettings["title2"] = "微博";
            IsolatedStorageSettings.ApplicationSettings["address2"] = "http://weibo.cn" ;
            IsolatedStorageSettings.ApplicationSettings["title3"] = "Cnbeta";
            IsolatedStorageSettings.ApplicationSettings["address3"] = "http://m.cnbeta.com";
            // Any value under this key marks setup as done, because on load only the key's
            // presence is checked.
            IsolatedStorageSettings.ApplicationSettings["runonce"] = 1;
            // Saving writes the defaults to isolated storage now instead of waiting for a later
            // save.
            IsolatedStorageSettings.ApplicationSettings.Save();
        }

        public void loadLink()
        {
            link1.Content = IsolatedStorageSettings.ApplicationSettings["title1"];
            // The cast assumes each stored address is a string, while titles go straight into
            // Content, which accepts any object.
            address1 = (string)IsolatedStorageSettings.ApplicationSettings["address1"];
            link2.Content = IsolatedStorageSettings.ApplicationSettings["title2"];
            address2 = (string)IsolatedStorageSettings.ApplicationSettings["address2"];
            link3.Content = IsolatedStorageSettings.ApplicationSettings["title3"];
            address3 = (string)IsolatedStorageSettings.ApplicationSettings["address3"];
        }

        private void webBrowser1_Navigated(object sender, NavigationEventArgs e)
        {
            webBrowser1.Opacity = 1;
            progressBar1.Visibility = Visibility.Collapsed;
        }

        private void webBrowser1_Navigating(object sender, NavigatingEventArgs e)
        {
            // Opacity 0.8 dims the current page while the next one loads, and Navigated and
            // NavigationFailed both set it back to 1.
            webBrowser1.Opacity = 0.8;
            progressBar1.Visibility = Visibility.Visible;
        }

        private void webBrowser1_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            webBrowser1.Opacity = 1;
            progressBar1.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void ApplicationBarMenuItem_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/settings.xaml", UriKind.Relative));
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            // A missing marker means this is the first run, so the defaults are written before
            // loadLink reads them.
            if (!IsolatedStorageSettings.ApplicationSettings.Contains("runonce"))
            {
                runonce();
                if (MessageBox.Show("初次运行,是否进入自定义设置", "第一次运行", MessageBoxButton.OKCancel) ==
                    MessageBoxResult.OK)
                {
                    NavigationService.Navigate(new Uri("/settings.xaml", UriKind.Relative));
                }
            }
            // This runs on every load, including the first, so the browser always starts on the
            // first stored address.
            loadLink();
            webBrowser1.Navigate(new Uri(address1));
        }

        private void link1_click(object sender, RoutedEventArgs e)
        {
            webBrowser1.Navigate(new Uri(address1));
        }

        private void link2_click(object sender, RoutedEventArgs e)
        {
            webBrowser1.Navigate(new Uri(address2));
        }

        private void link3_click(object sender, RoutedEventArgs e)
        {
            webBrowser1.Navigate(new Uri(address3));
        }
    }
}
