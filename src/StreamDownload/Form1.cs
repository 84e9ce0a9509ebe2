/*
 * Queues playlist download jobs from the form and processes them one at a time on background
 * threads, fetching files through aria2c.exe and merging with ffmpeg.exe. btn_Add_Click puts a
 * Task into taskMq and taskList, and btn_Start_Click starts DownLoad unless isRunning is already
 * set. DownLoad takes one task, reads its playlist, picks the highest-bandwidth variant, rewrites
 * segment names to local ones and starts up to downCount DownLoadSingle workers on downLoadMq. The
 * last worker to finish merges the segments when all succeeded, then starts DownLoad again for the
 * next task. All of this is coordinated through static fields, and tempPath must be set before any
 * download call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace M3U8
{
    public partial class Form1 : Form
    {
        #region 初始化

        /// <summary>
        /// Upper limit on concurrent segment workers per task; btn_SaveSetUp_Click can replace it,
        /// and the new value applies when the next task sizes its worker array.
        /// </summary>
        private static int downCount = 50; //同时下载
        private static string tempPath;//临时目录
        private static int totalCount = 0;//总个数
        private static string outputPath = Path.Combine(Application.StartupPath, "output") + Path.DirectorySeparatorChar; //输出文件地址
        /// <summary>
        /// Segments still waiting to be fetched; the workers share it and each exits once it is
        /// empty.
        /// </summary>
        private static ConcurrentQueue<Data> downLoadMq = new ConcurrentQueue<Data>(); //消息队列  
        private static ConcurrentQueue<Task> taskMq = new ConcurrentQueue<Task>(); //消息队列  
        /// <summary>
        /// Used as a counter: it holds one item per live worker, and the worker that leaves it
        /// empty does the final merge.
        /// </summary>
        private static ConcurrentQueue<int> runThreadCount = new ConcurrentQueue<int>();//正在运行的线程个数
        /// <summary>
        /// Used as a counter: it holds one item per segment fetched successfully, and the count
        /// drives both the progress bar and the all-succeeded check.
        /// </summary>
        private static ConcurrentQueue<int> downThreadCount = new ConcurrentQueue<int>();//已经完成的个数
        private static List<Data> downLoadList = new List<Data>();//队列对应list
        private static List<Task> taskList = new List<Task>();//队列对应list
        private static bool isRunning = false;//是否有任务在执行
        /// <summary>
        /// Guards dequeuing a task together with setting isRunning, so two Start clicks cannot both
        /// launch a runner.
        /// </summary>
        private static object runLock = new object();//取任务和改isRunning时加锁

        private delegate void InvokeHandler();


        public Form1()
        {
            InitializeComponent();
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            //目前没设置任务名称这里临时加个时间戳
            var ts = GetTimeStamp().ToString();
            //检查队列内是否已经有此任务ID
            if (taskList.Where(w => w.TaskID == ts).Count() > 0)
                ts = ts + "_" + new Random().Next(1, 10000);
            //检查非法字符
            var reg = new Regex("[^\u4e00-\u9fa5A-Za-z0-9]", RegexOptions.IgnoreCase);

            var url = txt_M3U8_Url.Text.Trim();
            // An empty name falls back to the ID; otherwise everything but CJK ideographs and
            // ASCII letters and digits is removed, so "my video!" becomes "myvideo".
            var name = txt_FileName.Text.Trim() == "" ? ts : reg.Replace(txt_FileName.Text.Trim(), "");

            if (string.IsNullOrWhiteSpace(url))
                return;

            var task = new Task() { M3U8Url = url, TaskName = name, TaskID = ts, Status = "等待中..." };

            taskMq.Enqueue(task);
            taskList.Add(task);
            // Clearing DataSource first forces the grid to rebind to the same list object and show
            // the new row.
            dg_Task.DataSource = null;
            dg_Task.DataSource = taskList;
            dg_Task.Refresh();
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            //已有任务在执行时,队列中的任务会在它之后依次执行
            lock (runLock)
            {
                // A runner is already working through taskMq and will reach this task, so no
                // second thread is started.
                if (isRunning)
                    return;
                isRunning = true;
            }
            Control.CheckForIllegalCrossThreadCalls = false;
            var t = new System.Threading.Thread(DownLoad);
            t.IsBackground = true;
            t.Start();
        }

        #endregion

        #region 下载M3U8
        public void GetFullUrl(string url, string relativeUrl, out string newUrl)
        {
            newUrl = new Uri(new Uri(url), relativeUrl).AbsoluteUri;
        }

        //下载M3U8 多个切片
        public void DownLoad()
        {
            Task task;
            lock (runLock)
            {
                // Dequeuing and updating isRunning happen together, so an empty queue clears the
                // flag and this runner ends.
                taskMq.TryDequeue(out task);
                isRunning = task != null;
            }
            if (task != null)
            {
                try
                {
                    this.Log("任务ID：" + task.TaskID);
                    // Log ignores empty text, so the name line is written only when it differs
                    // from the ID.
                    this.Log(task.TaskID == task.TaskName ? "" : "任务名称：" + task.TaskName);
                    // Counters are reset per task, since the progress bar and the merge check
                    // compare them with this task's totalCount.
                    downThreadCount = new ConcurrentQueue<int>();
                    totalCount = 0;

                    this.Invoke((InvokeHandler)(() =>
                    {
                        pb_downLoad.Value = 0;
                        lab_pb.Text = 0 + "%";
                        task.Status = "执行中...";
                        dg_Task.DataSource = null;
                        dg_Task.DataSource = taskList;
                    }));
                    //临时目录
                    tempPath = outputPath.Replace("output", "tempPath") + task.TaskID + Path.DirectorySeparatorChar;
                    Directory.CreateDirectory(tempPath);
                    Directory.CreateDirectory(outputPath);

                    // The first fetch, saved as "x.xy", is only inspected for variant streams.
                    DownLoadAria2c("x.xy", task.M3U8Url);
                    string filePath = Path.Combine(tempPath, "x.xy");
                    var lines = File.ReadAllLines(filePath);
                    bool flag = true;

                    var VList = new List<Video>();

                    for (int i = 0; i < lines.Length; i++)
                    {
                        //如果第一行不是#EXTM3U则说明不是M3U格式文件
                        if (!lines[0].Equals("#EXTM3U"))
                        {
                            // The first line is checked on the first pass, so a non-M3U8 file
                            // stops the loop immediately and no segments are queued.
                            flag = false;
                            isRunning = false;
                            Log("此链接不是M3U8文件");
                            break;
                        }

                        //看看是否为子级M3U8

                        if (lines[i].StartsWith("#EXT-X-STREAM-INF:"))
                        {
                            var attr = lines[i].Replace("#EXT-X-STREAM-INF:", "").Split(',');
                            var V = new Video();

                            foreach (var item in attr)
                            {
                                var n = item.Split('=');
                                if (n[0].Equals("PROGRAM-ID"))
                                {
                                    int.TryParse(n[1], out int tempValue);
                                    V.PROGRAM_ID = tempValue;
                                }
                                if (n[0].Equals("BANDWIDTH"))
                                {
                                    int.TryParse(n[1], out int tempValue);
                                    V.BANDWIDTH = tempValue;
                                }
                                if (n[0].Equals("RESOLUTION"))
                                {
                                    V.RESOLUTION = n[1];
                                }
                            }
                            // The line following a STREAM-INF tag holds that variant's URI;
                            // pre-incrementing i consumes it so it is not examined as a tag.
                            GetFullUrl(task.M3U8Url, lines[++i], out string newUrl);
                            V.M3U8Url = newUrl;
                            VList.Add(V);
                        }
                    }
                    if (flag)
                    {
                        string dowloadUrl = "";

                        // With variants at BANDWIDTH 800000 and 2000000, the 2000000 one is
                        // fetched; without variants the original URL is already the media
                        // playlist.
                        if (VList.Count() > 0)
                        {
                            //有分支选清晰度最大的
                            dowloadUrl = VList.OrderByDescending(o => o.BANDWIDTH).First().M3U8Url;
                        }
                        else
                        {
                            dowloadUrl = task.M3U8Url;
                        }


                        // The media playlist is saved as "xy.xy"; it is later rewritten in place
                        // and handed to ffmpeg as input.
                        DownLoadAria2c("xy.xy", dowloadUrl);

                        //文件读取
                        this.Log("读取M3U8文件");
                        var FilePath = Path.Combine(tempPath, "xy.xy");
                        var fileStrs = File.ReadAllLines(FilePath);
                        var fileStr = File.ReadAllText(FilePath);

                        //取出key--有过期时间的用此方法，无过期时间的固定的key，可以直接下载
                        GetM3U8SingleAttr(fileStrs, "#EXT-X-KEY:", "URI", out string keyUri);
                        if (!string.IsNullOrWhiteSpace(keyUri))
                        {
                            this.Log("开始下载key文件");
                            GetFullUrl(dowloadUrl, keyUri, out string keyUrl);
                            // The key is saved under the text of its URI, so the unchanged URI in
                            // the playlist resolves to the local copy; names that would land
                            // outside tempPath are refused.
                            if (IsInTempPath(keyUri))
                                DownLoadAria2c(keyUri, keyUrl);
                            else
                                this.Log("key文件路径无效：" + keyUri);
                        }

                        //去拿到ts的URL
                        var tsUrls = fileStrs.Where(w => !w.StartsWith("#") && w.Trim() != "").ToArray();
                        // Every non-tag, non-blank line counts as a segment; this total feeds the
                        // percentage and decides whether merging happens.
                        totalCount = tsUrls.Length;
                        this.Log(string.Format("读取完成,共{0}个分片", tsUrls.Length));

                        // Segments become 0.xy, 1.xy and so on, and each remote reference in the
                        // playlist text is replaced by its local name, so ffmpeg reads only local
                        // files.
                        int number = 0;
                        foreach (var tsUrl in tsUrls)
                        {
                            //构建URl
                            GetFullUrl(dowloadUrl, tsUrl, out string nextUrl);
                            //重新构建文件名
                            var showName = number + ".xy";
                            //构建Data
                            var data = new Data { TsShowName = showName, TsName = tsUrl, Status = "未开始", TsDownLoadUrl = nextUrl, FilePath = tempPath + showName };
                            //替换
                            fileStr = fileStr.Replace(tsUrl, showName);
                            downLoadList.Add(data);
                            downLoadMq.Enqueue(data);
                            number++;
                        }
                        // Overwrites "xy.xy" with the rewritten text so ffmpeg later reads local
                        // names.
                        File.WriteAllText(FilePath, fileStr);

                        this.Invoke((InvokeHandler)(() =>
                        {
                            dg_DownLoad.DataSource = downLoadList;
                            dg_DownLoad.Refresh();
                        }));
                        this.Log("启动下载,左侧查看状态");
                        // Worker count is the smaller of downCount and the segment count: with
                        // downCount 50, 12 segments start 12 threads and 300 segments start 50.
                        var Threads = new System.Threading.Thread[downLoadList.Count >= downCount ? downCount : downLoadList.Count()];
                        isRunning = Threads.Length > 0;

                        for (int i = 0; i < Threads.Length; i++)
                        {
                            // Each worker's token is added before that worker starts, so the
                            // counter already includes it when the worker later removes it on
                            // exit.
                            runThreadCount.Enqueue(i);
                            Control.CheckForIllegalCrossThreadCalls = false;
                            Threads[i] = new System.Threading.Thread(DownLoadSingle) { IsBackground = true };
                            Threads[i].Start(task);
                        }
                    }
                }
                catch (Exception ex)
                {
                    isRunning = false;
                    this.Log(ex.Message);
                }
            }
        }

        //下载
        public void DownLoadSingle(object taskObj)
        {
            Task task = (Task)taskObj;
            //队列没有数据了 退出 
            while (!downLoadMq.IsEmpty)
            {
                Data data;
                // Another worker can take the last item between IsEmpty and TryDequeue; looping
                // re-checks IsEmpty instead of processing nothing.
                if (!downLoadMq.TryDequeue(out data))
                    continue;

                this.Invoke((InvokeHandler)(() =>
                {

                    // TsShowName is unique within a task because it comes from a running number,
                    // so Find locates this segment's row.
                    var datum = downLoadList.Find(r => r.TsShowName == data.TsShowName);
                    datum.Status = "下载中";
                    this.dataBindingSource.DataSource = downLoadList;
                    this.dg_DownLoad.Refresh();
                }));
                var ok = DownLoadAria2c(data.TsShowName, data.TsDownLoadUrl);
                if (!ok)
                    this.Log("分片下载失败：" + data.TsName);
                this.Invoke((InvokeHandler)(() =>
                {
                    // A finished segment leaves the grid whether or not it succeeded; only
                    // successes count toward progress.
                    downLoadList.RemoveAll(r => r.TsShowName == data.TsShowName);
                    if (ok)
                        downThreadCount.Enqueue(1);
                    // Percentage of successful segments, truncated: 37 of 200 gives 18.5, shown as
                    // 18.
                    this.pb_downLoad.Value = (int)(downThreadCount.Count() * 1.0000 / (totalCount * 1.000) * 100);
                    lab_pb.Text = this.pb_downLoad.Value + "%";
                    this.dataBindingSource.DataSource = downLoadList;
                    this.dg_DownLoad.Refresh();
                }));
            }
            //退出线程去掉一个线程记录
            runThreadCount.TryDequeue(out _);

            //当队列为空 并且 已执行线程数==0 
            if (downLoadMq.IsEmpty && runThreadCount.Count() == 0)
            {
                // Only the worker that sees the queue empty and the counter at zero reaches this
                // block and closes out the task.
                this.Invoke((InvokeHandler)(() =>
                {
                    taskList.RemoveAll(r => r.TaskID == task.TaskID);
                    this.taskBindingSource.DataSource = taskList;
                    this.dg_Task.Refresh();
                }));

                // Merging needs every segment: 199 of 200 logs a failure and leaves the temporary
                // files in place.
                if (downThreadCount.Count() == totalCount)
                {
                    this.Log("下载结束,开始合并");
                    ToMergeVideo(task.TaskName + ".mp4");
                }
                else
                    this.Log("有分片下载失败,不合并");
                this.Log("执行结束 \r\n ");

                Control.CheckForIllegalCrossThreadCalls = false;
                // Running DownLoad again picks up the next queued task, or clears isRunning when
                // none is left.
                var t = new System.Threading.Thread(DownLoad) { IsBackground = true };
                t.Start();
            }
        }


        //合并视频
        public bool ToMergeVideo(string fileName)
        {
            // The merged file is written to the output directory under the task name with an .mp4
            // extension.
            var t = MergeVideo(Path.Combine(outputPath, fileName));

            //合并完成删除临时文件
            if (t)
            {
                this.Log("合并成功，清除临时文件");
                // The temporary directory is removed only after a successful merge, so failed runs
                // keep their pieces.
                System.IO.Directory.Delete(tempPath, true);
            }
            else
            {
                this.Log("合并失败");
            }
            return t;
        }

        #region 外部调用

        //合并视频
        public bool MergeVideo(string filePath)
        {
            //调用的exe文件路径
            Process p = new Process();

            //exe的绝对路径
            p.StartInfo.FileName = Path.Combine(Application.StartupPath, "ffmpeg.exe");
            //cmd命令
            var cmd = " -allowed_extensions ALL -extension_picky 0 -i " + QuoteArg(tempPath + "xy.xy") + " -c copy " + QuoteArg(filePath) + " -y";
            // Uses the rewritten local playlist as input, copies streams without re-encoding and
            // overwrites an existing target (-y); the extension options let the .xy files be
            // accepted.
            p.StartInfo.Arguments = cmd;

            //上 面几行是写CMD命令
            p.StartInfo.WorkingDirectory = tempPath;//上 面那个不太起作用
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.ErrorDataReceived += Output;

            // Standard error is redirected and read asynchronously into Output, which keeps the
            // pipe drained while WaitForExit blocks this worker.
            p.Start(); //启动进程
            p.BeginErrorReadLine();
            p.WaitForExit();//等待CMD执行结束 如果程序不停止就死了
            p.Close();
            p.Dispose();

            //判断文件是否存在
            if (System.IO.File.Exists(filePath))
                return true;
            else
                return false;
        }

        //下载文件
        public bool DownLoadAria2c(string fileName, string url)
        {
            //调用的exe文件路径
            Process p = new Process();

            //exe的绝对路径
            p.StartInfo.FileName = Path.Combine(Application.StartupPath, "aria2c.exe");
            //cmd命令
            var cmd = " -c -o " + QuoteArg(fileName) + " " + QuoteArg(url);
            // -c resumes a partial file and -o sets the name; because the working directory is
            // tempPath, the file lands inside the current task's directory.
            p.StartInfo.Arguments = cmd;

            //上 面几行是写CMD命令
            p.StartInfo.WorkingDirectory = tempPath;//上 面那个不太起作用
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.ErrorDataReceived += Output;

            p.Start(); //启动进程
            p.BeginErrorReadLine();
            p.WaitForExit();//等待CMD执行结束 如果程序不停止就死了
            // The exit code is read before Close, which releases the process information.
            var exitCode = p.ExitCode;
            p.Close();
            p.Dispose();

            //判断是否下载完整且文件存在
            if (exitCode == 0 && File.Exists(tempPath + fileName))
                return true;
            else
                return false;
        }

        //检查文件名是否位于临时目录内
        private static bool IsInTempPath(string fileName)
        {
            try
            {
                var basePath = Path.GetFullPath(tempPath);
                // A trailing separator is added so a sibling such as "...\12345x\k" does not count
                // as inside "...\12345".
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    basePath += Path.DirectorySeparatorChar;
                var fullPath = Path.GetFullPath(Path.Combine(tempPath, fileName));
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any error while resolving the paths is treated as outside the directory.
                return false;
            }
        }

        //命令行参数加引号
        private static string QuoteArg(string value)
        {
            // Escapes for the Windows command-line parser: backslashes before a quote are doubled
            // and the quote escaped, so a\"b becomes "a\\\"b"; trailing backslashes are doubled
            // before the closing quote, so C:\dir\ becomes "C:\dir\\"; null becomes "".
            if (value == null)
                value = "";
            var escaped = Regex.Replace(value, "(\\\\*)\"", "$1$1\\\"");
            escaped = Regex.Replace(escaped, "(\\\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        //接收返回的数据
        private void Output(object sendProcess, DataReceivedEventArgs output)
        {
            // Both helper processes send their stderr here, where it is dropped.
            if (!string.IsNullOrEmpty(output.Data))
            {
                //返回数据--暂时忽略不展示
            }
        }


        #endregion

        private void btn_Stop_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region 公共方法方法

        //时间戳
        public long GetTimeStamp()
        {
            var t = DateTime.Now;
            t = t.ToUniversalTime();
            // Whole seconds since 1970-01-01 UTC, used as the default task ID and name.
            return (t.Ticks - new DateTime(1970, 1, 1, 0, 0, 0, 0).Ticks) / TimeSpan.TicksPerSecond;
        }

        /// <summary>
        /// 显示日志
        /// </summary>
        /// <param name="msg"></param>
        public void Log(string msg)
        {
            // Blank messages are skipped; others go through Invoke onto the UI thread with an
            // HH:mm prefix.
            if (!string.IsNullOrWhiteSpace(msg))
                this.Invoke((InvokeHandler)(() => this.txt_Msg.AppendText($"[{DateTime.Now.ToString("HH:mm")}]{msg}\r\n")));
        }

        private void btn_Clean_Click(object sender, EventArgs e)
        {
            if (taskList.Count() == 0)
                return;

            var flag = MessageBox.Show("确定要清空队列吗？\r\n当前正在执行的任务不会被清除！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (flag == DialogResult.OK)
            {
                // Only tasks still marked waiting are removed; the running task has status
                // "执行中..." and stays, and a fresh empty queue replaces the old one.
                taskList.RemoveAll(r => r.Status == "等待中...");
                this.taskBindingSource.DataSource = taskList;
                this.dg_Task.Refresh();
                taskMq = new ConcurrentQueue<Task>();
            }
        }

        private void txt_downLoadCount_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Space is suppressed, a minus is allowed only as the first character, and other
            // printable keys are kept only if the resulting text parses as a number; control keys
            // such as backspace (below 32) pass untouched.
            if (e.KeyChar == 32) e.KeyChar = '\0';
            if (e.KeyChar == 45 && ((TextBox)sender).Text.Length == 0) return;
            if (e.KeyChar > 31)
            {
                try
                {
                    double.Parse(((TextBox)sender).Text + e.KeyChar.ToString());
                }
                catch
                {
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Reads attributes from the first line starting with prefixKey: each comma-separated item
        /// is split at its first '=', quotes are removed and the first occurrence of a name wins,
        /// so METHOD=AES-128,URI="k.key" yields "k.key" for URI; keyValue stays "" when the line or
        /// attribute is missing.
        /// </summary>
        public void GetM3U8SingleAttr(string[] fileStrs, string prefixKey, string keyName, out string keyValue)
        {
            keyValue = "";
            var keyValues = new Dictionary<string, string>();
            var keyFileStr = fileStrs.Where(w => w.StartsWith(prefixKey)).FirstOrDefault();
            if (!string.IsNullOrWhiteSpace(keyFileStr))
            {
                var attr = keyFileStr.Replace(prefixKey, "").Split(',');
                foreach (var item in attr)
                {
                    // Limiting the split to two parts keeps any '=' inside a value, such as in a
                    // query string.
                    var n = item.Split(new[] { '=' }, 2);
                    if (!keyValues.ContainsKey(n[0]))
                    {
                        keyValues.Add(n[0], n[1].Replace("\"", ""));
                    }
                }
                if (keyValues.ContainsKey(keyName))
                {
                    keyValue = keyValues[keyName];
                }
            }
        }

        private void btn_SaveSetUp_Click(object sender, EventArgs e)
        {
            // Only a positive integer changes downCount; other input leaves it unchanged, though
            // the confirmation still appears.
            if (int.TryParse(txt_downLoadCount.Text.Trim(), out int count) && count > 0)
                downCount = count;
            MessageBox.Show("设置成功");
        }

        #endregion

        #region 数据错误销毁界面问题

        /// <summary>
        /// Handling DataError with an empty body suppresses the grid's default error dialog when
        /// bound data changes under it.
        /// </summary>
        private void dg_DownLoad_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void dg_Task_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        #endregion
    }
}
