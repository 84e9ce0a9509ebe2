/*
 * Plain record of one queued download: its ID, name, playlist URL and status text.
 */
namespace M3U8
{
    /// <summary>
    /// 下载任务
    /// </summary>
    public class Task
    {
        public string TaskID { get; set; }
        public string TaskName { get; set; }
        public string M3U8Url { get; set; }
        public string Status { get; set; }
    }
}
