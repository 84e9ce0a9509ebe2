/*
 * Checks the task queue through the UI: adding trims the link, reduces the name '我的 video-1!' to
 * '我的video1' and shows the waiting status, a blank link adds no row, and Clean removes waiting
 * tasks.
 */
using System.Linq;
using Xunit;

namespace M3U8.Tests
{
    public class QueueTests
    {
        [Fact]
        public void AddPutsTaskWithCleanNameInGrid_AndIgnoresEmptyLink()
        {
            using (var ui = new FormDriver())
            {
                ui.AddTask(" http://127.0.0.1/a/index.m3u8 ", "我的 video-1!");
                var rows = ui.TaskRows;
                Assert.Equal(new[] { "http://127.0.0.1/a/index.m3u8", "我的video1", "等待中..." }, rows.Last());

                ui.AddTask("  ", "无链接");
                Assert.Equal(rows.Length, ui.TaskRows.Length);

                // Emptied at the end so this task does not leak into later tests sharing the
                // queue.
                ui.ClickAndAnswerOk("btn_Clean");
            }
        }

        [Fact]
        public void CleanRemovesWaitingTasks()
        {
            using (var ui = new FormDriver())
            {
                ui.AddTask("http://127.0.0.1/a/index.m3u8", "a");
                ui.AddTask("http://127.0.0.1/b/index.m3u8", "b");

                ui.ClickAndAnswerOk("btn_Clean");

                Assert.DoesNotContain(ui.TaskRows, r => r[2] == "等待中...");
            }
        }
    }
}
