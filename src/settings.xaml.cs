/*
 * Lets the user fill the main page's three link slots by tapping site buttons. Each tap stores the
 * button's caption and its mapped address under the next numbered title and address keys, starting
 * at 1, and saves them. The tapped button is then disabled so it cannot be picked twice. After the
 * third pick, button1 is enabled. Save_Click navigates to the main page, whose Loaded handler
 * reads the stored keys again.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.Windows.Navigation;


namespace MorningWeb
{
    public partial class Page1 : PhoneApplicationPage
    {
        /// <summary>
        /// Holds the next slot number, from 1 to 3, and a value of 4 means all three slots are
        /// filled, so further taps write nothing.
        /// </summary>
        private int count = 1;
        public Page1()
        {
            InitializeComponent();
            count = 1;
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void Content_Click(object sender, RoutedEventArgs e)
        {
            // For example, the third tap writes title3 and address3 and raises count to 4, and the
            // check below then enables button1 in the same call.
            if (count <= 3)
            {
                Button button = (Button)sender;
                IsolatedStorageSettings.ApplicationSettings["title" + count] = button.Content;
                IsolatedStorageSettings.ApplicationSettings["address" + count] = getaddress(button);
                IsolatedStorageSettings.ApplicationSettings.Save();
                count++;
                button.IsEnabled = false;
            }
            if (count == 4)
            {
                button1.IsEnabled = true;
            }
        }

        private string getaddress(Button button)
        {
            string site = string.Empty;
            // The cast assumes the caption is a string, and a caption that matches no case leaves
            // site as string.Empty.
            string name = (string)button.Content;
            switch (name)
            {
                case "开心":
                    site = "http://m.kaixin001.com";
                    break;
                case "人人":
                    site = "http://m.renren.com" ;
                    break;
                case "搜狐":
                    site = "http://t.sohu.com" ;
                    break;
                case "腾讯":
                    site = "http://t.3g.qq.com" ;
                    break;
                case "新浪W":
                    site = "http://weibo.cn" ;
                    break;
                case "网易":
                    site = "http://3g.163.com" ;
                    break;
                case "新浪":
                    site = "http://sina.cn" ;
                    break;
                case "Cnbeta":
                    site = "http://www.google.com.hk/gwt/x?gl=CN&q=cnbeta&hl=zh_CN&ei=xZB6TrCTHomOiAevdA&ved=0CAoQFjAB&source=m&rd=1&u=http://www.cnbeta.com/";
                    break;
                case "糗百":
                    site = "http://qiushibaike.com" ;
                    break;
                case "天涯":
                    site = "http://wap.tianya.com";
                    break;
            }
            return site;
        }

    }
}
