/*
 * Holds one segment's display name, file name, status text, download URL and local file path.
 */
namespace M3U8
{
    /// <summary>
    /// 切片下载数据
    /// </summary>
    public class Data
    {
        public string TsShowName { get; set; }
        public string TsName { get; set; }
        public string Status { get; set; }
        public string TsDownLoadUrl { get; set; }
        public string FilePath { get; set; }
    }
}
