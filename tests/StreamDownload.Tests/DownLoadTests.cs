/*
 * End-to-end download tests that drive Form1 through FormDriver against a local HlsServer. The
 * first queues a master playlist and a variant playlist whose key URI carries a query, starts all,
 * and checks that both MP4s appear, that the chosen variant's key and segments were fetched and
 * the other variant was not, and that temp folders were removed. The second checks refusals: a
 * page that is not a playlist, a key URI that climbs out of its folder, and a segment the server
 * cuts off midway, none of which may produce output.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace M3U8.Tests
{
    public class DownLoadTests
    {
        /// <summary>
        /// The tests expect finished MP4s here and per-task temp folders under TempRoot, both
        /// beside the test binary.
        /// </summary>
        private static readonly string OutputDir = Path.Combine(Application.StartupPath, "output");
        private static readonly string TempRoot = Path.Combine(Application.StartupPath, "tempPath");

        [Fact]
        public void StartAllDownloadsEachQueuedTaskAndMerges()
        {
            using (var hls = new HlsServer())
            using (var ui = new FormDriver())
            {
                // One variant is relative, one absolute; the test expects the 800000-bandwidth one
                // to be picked, so low/index.m3u8, never written, must not be requested.
                hls.Write("master.m3u8", "#EXTM3U\n" +
                    "#EXT-X-STREAM-INF:PROGRAM-ID=1,BANDWIDTH=150000,RESOLUTION=32x24\nlow/index.m3u8\n" +
                    "#EXT-X-STREAM-INF:PROGRAM-ID=1,BANDWIDTH=800000,RESOLUTION=64x48\n" + hls.Url + "vid/index.m3u8\n");
                var playlist = File.ReadAllText(Path.Combine(hls.Root, "vid", "index.m3u8"));
                // The asserts below expect the key to be requested with its whole query, trailing
                // '=' included.
                hls.Write("vid/play.m3u8", playlist.Replace("URI=\"key.key\"", "URI=\"key.key?token=abc=\""));
                var mp4 = Path.Combine(OutputDir, "合并视频.mp4");
                var second = Path.Combine(OutputDir, "second.mp4");
                File.Delete(mp4);
                File.Delete(second);
                // Counted first so the final assert shows each finished task removed its own temp
                // folder.
                var tempsBefore = Directory.Exists(TempRoot) ? Directory.GetDirectories(TempRoot).Length : 0;
                // Empties tasks left by earlier tests, since the queue is shared.
                ui.ClickAndAnswerOk("btn_Clean");

                ui.AddTask(hls.Url + "master.m3u8", "合并视频");
                ui.AddTask(hls.Url + "vid/play.m3u8", "second");
                ui.Click("btn_Start");
                ui.Click("btn_Start");
                ui.WaitForLog("执行结束", 2);

                Assert.True(new FileInfo(mp4).Length > 0);
                Assert.True(new FileInfo(second).Length > 0);
                Assert.Equal(tempsBefore, Directory.GetDirectories(TempRoot).Length);
                Assert.Contains("/vid/key.key", hls.Requests);
                Assert.Contains("/vid/key.key?token=abc=", hls.Requests);
                Assert.Contains("/vid/seg002.ts", hls.Requests);
                Assert.DoesNotContain("/low/index.m3u8", hls.Requests);
                // The progress label must read 100% once both tasks end.
                Assert.Equal("100%", ui.OnUi(() => ui.Get<Label>("lab_pb").Text));
            }
        }

        [Fact]
        public void StartAllRefusesNonM3U8KeyOutsideTempFolderAndBrokenSegment()
        {
            using (var hls = new HlsServer())
            using (var ui = new FormDriver())
            {
                ui.ClickAndAnswerOk("btn_Clean");
                // Counted so the refused task can be shown to add no output file.
                var outputsBefore = Directory.Exists(OutputDir) ? Directory.GetFiles(OutputDir).Length : 0;
                hls.Write("page.m3u8", "<html>not a playlist</html>\n");
                ui.AddTask(hls.Url + "page.m3u8", "notm3u8");
                ui.Click("btn_Start");
                ui.WaitForLog("此链接不是M3U8文件");
                Assert.Equal(outputsBefore, Directory.Exists(OutputDir) ? Directory.GetFiles(OutputDir).Length : 0);
                Assert.DoesNotContain(hls.Requests, r => r.EndsWith(".ts"));

                var playlist = File.ReadAllText(Path.Combine(hls.Root, "vid", "index.m3u8"));
                // Points the key URI at the parent folder; the task must log the path as invalid
                // and never request it.
                File.WriteAllText(Path.Combine(hls.Root, "vid", "index.m3u8"), playlist.Replace("URI=\"key.key\"", "URI=\"../evil.key\""));
                ui.AddTask(hls.Url + "vid/index.m3u8", "evilkey");
                ui.Click("btn_Start");
                ui.WaitForLog("执行结束");
                Assert.Contains("key文件路径无效：../evil.key", ui.Log);
                Assert.DoesNotContain(hls.Requests, r => r.Contains("evil"));

                // The copy's name contains 'cut', so HlsServer sends half of it and aborts; the
                // broken playlist swaps it in for seg001.ts.
                File.Copy(Path.Combine(hls.Root, "vid", "seg001.ts"), Path.Combine(hls.Root, "vid", "cut001.ts"));
                hls.Write("vid/broken.m3u8", playlist.Replace("seg001.ts", "cut001.ts"));
                File.Delete(Path.Combine(OutputDir, "cut.mp4"));
                //失败的任务留下临时目录,任务ID是秒级时间戳:等过这一秒,新任务不会用到同一个目录
                Thread.Sleep(1000);
                ui.AddTask(hls.Url + "vid/broken.m3u8", "cut");
                ui.Click("btn_Start");
                ui.WaitForLog("执行结束", 2);
                Assert.Contains("分片下载失败：cut001.ts", ui.Log);
                Assert.False(File.Exists(Path.Combine(OutputDir, "cut.mp4")));
                // Same one-second wait, so whatever runs next does not get this failed task's ID
                // and folder.
                Thread.Sleep(1000);
            }
        }
    }
}
