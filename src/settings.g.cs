using System;
using System.Windows;
using System.Windows.Controls;

namespace MorningWeb
{
    public partial class Page1
    {
        internal Button button1;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/MorningWeb;component/settings.xaml", UriKind.Relative));
            button1 = (Button)FindName("button1");
        }
    }
}
