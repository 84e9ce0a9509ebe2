/*
 * Checks the settings tab: keys typed into the download-count box pass through its KeyPress
 * handling, saving sets Form1's private static downCount, and saving an empty box leaves that
 * value unchanged.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace M3U8.Tests
{
    public class SetUpTests
    {
        //DownLoad 用来决定线程数的值
        private static int DownCount => (int)typeof(Form1).GetField("downCount", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        //像键盘一样逐个送 WM_CHAR 给文本框,经过它的 KeyPress 处理
        private static string Type(FormDriver ui, string keys)
        {
            return ui.OnUi(() =>
            {
                var box = ui.Get<TextBox>("txt_downLoadCount");
                // Calling the protected WndProc directly sends each character through the box's
                // own handling, as a keystroke would.
                var wndProc = typeof(TextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (var key in keys)
                    wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
                return box.Text;
            });
        }

        [Fact]
        public void SaveSetsDownloadCountFromTypedDigits_EmptyFieldKeepsIt()
        {
            using (var ui = new FormDriver())
            {
                ui.OnUi(() => ui.Get<TabControl>("tabControl1").SelectedIndex = 1);
                // Only digits are expected to stay: 'a3x' becomes '3'.
                Assert.Equal("3", Type(ui, "a3x"));

                ui.ClickAndAnswerOk("btn_SaveSetUp");
                Assert.Equal(3, DownCount);

                ui.OnUi(() => ui.Get<TextBox>("txt_downLoadCount").Text = "");
                ui.ClickAndAnswerOk("btn_SaveSetUp");
                Assert.Equal(3, DownCount);
            }
        }
    }
}
