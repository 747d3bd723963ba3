using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace MorningWeb
{
    public partial class MainPage
    {
        internal WebBrowser webBrowser1;
        internal ProgressBar progressBar1;
        internal Button link1;
        internal Button link2;
        internal Button link3;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/MorningWeb;component/MainPage.xaml", UriKind.Relative));
            webBrowser1 = (WebBrowser)FindName("webBrowser1");
            progressBar1 = (ProgressBar)FindName("progressBar1");
            link1 = (Button)FindName("link1");
            link2 = (Button)FindName("link2");
            link3 = (Button)FindName("link3");
        }
    }
}
