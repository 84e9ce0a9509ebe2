/*
 * Test helper that runs Form1 on its own STA thread. Every control access is marshalled to that
 * thread through OnUi, which fails after 30 seconds instead of hanging, and Get, Click, AddTask,
 * Log and TaskRows all build on it. ClickAndAnswerOk keeps posting OK clicks until the button's
 * click returns, and WaitForLog polls the log text. The constructor blocks until Shown fires, so
 * form is set before any other member uses it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

//窗体把队列放在静态字段里,测试之间共享,不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace M3U8.Tests
{
    /// <summary>
    /// 像用户一样操作 Form1: 窗体在自己的界面线程上由 Application.Run 运行,
    /// 测试按名称找控件、点按钮、回答提示框、等待日志
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        private Form1 form;

        public FormDriver()
        {
            // Set from Shown so the constructor returns only once the window and its handle exist,
            // which BeginInvoke needs.
            var shown = new ManualResetEventSlim();
            var ui = new Thread(() =>
            {
                form = new Form1();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            // Windows Forms needs an STA thread.
            ui.SetApartmentState(ApartmentState.STA);
            // Background, so a form left open does not keep the test process alive.
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.Wait(TimeSpan.FromSeconds(30)), "窗体未打开");
        }

        //在界面线程上读写控件;界面卡住时失败而不是一直等
        public T OnUi<T>(Func<T> read)
        {
            // Already on the UI thread, BeginInvoke and waiting would deadlock, so read runs
            // directly; Get called inside OnUi relies on this.
            if (!form.InvokeRequired)
                return read();
            var result = form.BeginInvoke(read);
            Assert.True(result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30)), "界面无响应");
            return (T)form.EndInvoke(result);
        }

        public T Get<T>(string name) where T : Control
        {
            // Single throws if no control, or more than one, has that name.
            return OnUi(() => (T)form.Controls.Find(name, true).Single());
        }

        public string Log => OnUi(() => Get<TextBox>("txt_Msg").Text);

        //任务列表每行显示的文字: 任务链接、任务名称、状态
        public string[][] TaskRows => OnUi(() => Get<DataGridView>("dg_Task").Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.FormattedValue).ToArray()).ToArray());

        public void Click(string button)
        {
            OnUi(() => { Get<Button>(button).PerformClick(); return 0; });
        }

        //点按钮,并在弹出的提示框上点 OK
        public void ClickAndAnswerOk(string button)
        {
            // BeginInvoke, not Invoke: the click blocks inside the prompt's modal loop, so this
            // thread must stay free to answer it.
            var result = form.BeginInvoke((Action)(() => Get<Button>(button).PerformClick()));
            var sw = Stopwatch.StartNew();
            while (!result.IsCompleted)
            {
                Assert.True(sw.Elapsed.TotalSeconds < 30, "提示框未关闭");
                // Each pass posts a search of every other open form for a button labeled OK and
                // clicks the first one found.
                form.BeginInvoke((Action)(() => Application.OpenForms.Cast<Form>().Where(f => f != form)
                    .SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "OK")?.PerformClick()));
                Thread.Sleep(100);
            }
            form.EndInvoke(result);
        }

        public void AddTask(string url, string name)
        {
            OnUi(() =>
            {
                Get<TextBox>("txt_M3U8_Url").Text = url;
                Get<TextBox>("txt_FileName").Text = name;
                return 0;
            });
            Click("btn_Add");
        }

        //等待日志出现 times 次 text
        public void WaitForLog(string text, int times = 1)
        {
            var sw = Stopwatch.StartNew();
            // Splitting yields one piece more than there are matches, so the loop ends once text
            // appears at least times times; two matches give three pieces, and 3 <= 2 is false.
            while (Log.Split(new[] { text }, StringSplitOptions.None).Length <= times)
            {
                Assert.True(sw.Elapsed.TotalSeconds < 60, "等待日志超时: " + text + "\n" + Log);
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            // Posted rather than invoked so disposal never waits on a busy UI thread; closing the
            // main form ends Application.Run and the thread.
            form.BeginInvoke((Action)form.Close);
        }
    }
}
