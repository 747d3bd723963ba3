/*
 * Each Start runs the console host Phone.dll as a child process, feeds it taps and splits what it
 * prints at "== ". Index 0 then holds any text printed before the first screen, such as the
 * first-run question, and each later index holds one screen. Two Starts in one test share the same
 * store, which lets the tests check what the app keeps between runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace MorningWeb.Tests
{
    // Each test starts the phone's stand-in with its taps on standard input and a store of its own.
    public class StartTests
    {
        readonly string store = Directory.CreateTempSubdirectory().FullName;

        string[] Start(string taps)
        {
            var info = new ProcessStartInfo("dotnet", "Phone.dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            // On Unix the isolated user store lies under the local application data folder, which
            // follows XDG_DATA_HOME. Setting it here puts the settings file into this test's own
            // directory.
            info.Environment["XDG_DATA_HOME"] = store;
            using (var phone = Process.Start(info))
            {
                phone.StandardInput.Write(taps);
                // Closing input makes every later ReadLine return null. That ends the host's tap
                // loop and answers any pending message box with Cancel.
                phone.StandardInput.Close();
                string output = phone.StandardOutput.ReadToEnd();
                phone.WaitForExit();
                // A nonzero code means an exception went unhandled in the host.
                Assert.Equal(0, phone.ExitCode);
                return output.Split("== ");
            }
        }

        [Fact]
        public void FirstRunAsksOnceAndShowsTheDefaultSites()
        {
            string[] first = Start("Cancel\n");
            Assert.Equal("第一次运行\n初次运行,是否进入自定义设置\n", first[0]);
            Assert.Equal("MainPage.xaml ==\nbutton 人人\nbutton 微博\nbutton Cnbeta\nmenu 设置\n" +
                "browser http://m.renren.com opacity 1\nprogress bar Collapsed\n", first[1]);
            // Empty input against the same store: the test expects no question this time and the
            // same main page.
            string[] second = Start("");
            Assert.Equal("", second[0]);
            Assert.Equal(first[1], second[1]);
        }

        [Fact]
        public void LinkButtonsMoveTheBrowserAndEndTheLoad()
        {
            string[] screens = Start("Cancel\n微博\nCnbeta\n");
            Assert.Contains("browser http://weibo.cn opacity 1\nprogress bar Collapsed\n", screens[2]);
            Assert.Contains("browser http://m.cnbeta.com opacity 1\nprogress bar Collapsed\n", screens[3]);
        }

        [Fact]
        public void SettingsMenuOpensTheSettingsPage()
        {
            Assert.Equal("settings.xaml ==\nbutton 开心\nbutton 人人\nbutton 搜狐\nbutton 腾讯\nbutton 新浪W\n" +
                "button 网易\nbutton 新浪\nbutton Cnbeta\nbutton 糗百\nbutton 天涯\nbutton 保存 (disabled)\n",
                Start("Cancel\n设置\n")[2]);
        }

        [Fact]
        public void FirstRunAnsweredOkOpensTheSettingsPage()
        {
            string[] screens = Start("OK\n");
            Assert.Equal(2, screens.Length);
            Assert.StartsWith("settings.xaml ==\n", screens[1]);
        }

        [Fact]
        public void ThreePicksEnableSaveAndBecomeTheLinks()
        {
            // Tapping Save while it is disabled, and tapping 开心 again after it was picked, change
            // nothing, so screens 2 and 5 repeat the screen before them. The third pick enables
            // Save, and Save returns to the main page with the picks as its link buttons.
            string[] screens = Start("OK\n保存\n开心\n腾讯\n开心\n网易\n保存\n网易\n");
            Assert.Equal(screens[1], screens[2]);
            Assert.Contains("button 开心 (disabled)\n", screens[3]);
            Assert.Contains("button 腾讯 (disabled)\n", screens[4]);
            Assert.Contains("button 保存 (disabled)\n", screens[4]);
            Assert.Equal(screens[4], screens[5]);
            Assert.Contains("button 网易 (disabled)\n", screens[6]);
            Assert.EndsWith("button 保存\n", screens[6]);
            Assert.StartsWith("MainPage.xaml ==\nbutton 开心\nbutton 腾讯\nbutton 网易\n", screens[7]);
            Assert.Contains("browser http://m.kaixin001.com opacity 1\n", screens[7]);
            Assert.Contains("browser http://3g.163.com opacity 1\n", screens[8]);
        }

        [Fact]
        public void PicksLastToTheNextStart()
        {
            // Saves three picks in one start. The next start is expected to show them without
            // asking anything.
            Start("OK\n开心\n腾讯\n天涯\n保存\n");
            string[] next = Start("天涯\n");
            Assert.Equal("", next[0]);
            Assert.StartsWith("MainPage.xaml ==\nbutton 开心\nbutton 腾讯\nbutton 天涯\n", next[1]);
            Assert.Contains("browser http://m.kaixin001.com opacity 1\n", next[1]);
            Assert.Contains("browser http://wap.tianya.com opacity 1\n", next[2]);
        }
    }
}
