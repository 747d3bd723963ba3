using System;
using System.Windows;

namespace MorningWeb
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/MorningWeb;component/App.xaml", UriKind.Relative));
        }
    }
}
