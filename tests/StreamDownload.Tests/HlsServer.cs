/*
 * Serves an encrypted HLS stream from a fresh temp folder for the download tests. The constructor
 * writes a key and key-info file and runs ffmpeg to cut a 3-second test pattern into about
 * one-second segments under vid. It then binds the listener to a free loopback port and serves on
 * a background thread. Serve maps each request path onto Root and answers 404 for missing files;
 * tests call Write to add or change playlists while it runs, and Dispose stops the listener and
 * deletes the folder.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace M3U8.Tests
{
    /// <summary>
    /// 测试用 HLS 源: 用 ffmpeg 现场生成加密切片,HttpListener 在 127.0.0.1 上提供目录内文件,并记下请求过的路径和查询;
    /// 文件名含 cut 的只发一半就断开
    /// </summary>
    public sealed class HlsServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "hls_" + Guid.NewGuid().ToString("N"));
        public string Url { get; }
        public ConcurrentBag<string> Requests { get; } = new ConcurrentBag<string>();

        public HlsServer()
        {
            var vid = Directory.CreateDirectory(Path.Combine(Root, "vid")).FullName;
            File.WriteAllBytes(Path.Combine(vid, "key.key"), new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 });
            // Key-info format: the first line is the key URI ffmpeg writes into the playlist, the
            // second the key file it reads; tests later rewrite that key.key URI.
            File.WriteAllText(Path.Combine(Root, "keyinfo"), "key.key\n" + Path.Combine(vid, "key.key") + "\n");
            // Runs inside vid so outputs land there, with keyinfo one level up; -hls_list_size 0
            // keeps every segment listed in index.m3u8.
            var ffmpeg = Process.Start(new ProcessStartInfo(Path.Combine(Application.StartupPath, "ffmpeg.exe"),
                "-v error -f lavfi -i testsrc=duration=3:size=64x48:rate=10 -c:v mpeg2video -f hls -hls_time 1 -hls_list_size 0 " +
                "-hls_key_info_file ../keyinfo -hls_segment_filename seg%03d.ts index.m3u8")
            { WorkingDirectory = vid, UseShellExecute = false });
            ffmpeg.WaitForExit();

            // Port 0 lets the OS choose a free port, which is read back and released for
            // HttpListener.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Write(string path, string text)
        {
            File.WriteAllText(Path.Combine(Root, path), text);
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose closes the listener, which ends this thread.
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                var path = ctx.Request.Url.AbsolutePath;
                Requests.Add(ctx.Request.Url.PathAndQuery);
                // AbsolutePath drops the query, so key.key?token=abc= serves key.key while
                // Requests keeps the query.
                var file = Path.Combine(Root, path.TrimStart('/'));
                if (File.Exists(file))
                {
                    var bytes = File.ReadAllBytes(file);
                    // The full length is declared even for cut files, so the client gets a body
                    // shorter than promised.
                    ctx.Response.ContentLength64 = bytes.Length;
                    var cut = path.Contains("cut");
                    ctx.Response.OutputStream.Write(bytes, 0, cut ? bytes.Length / 2 : bytes.Length);
                    if (cut)
                    {
                        // Abort drops the connection instead of finishing the response, so Close
                        // is skipped.
                        ctx.Response.Abort();
                        continue;
                    }
                }
                else
                {
                    // Missing files such as low/index.m3u8 still show up in Requests.
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
            Directory.Delete(Root, true);
        }
    }
}
