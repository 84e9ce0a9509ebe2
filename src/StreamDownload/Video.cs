/*
 * One stream choice of a master playlist: program ID, bandwidth, resolution and its playlist URL.
 */
namespace M3U8
{
    /// <summary>
    /// 子级M3U8(清晰度分支)
    /// </summary>
    public class Video
    {
        public int PROGRAM_ID { get; set; }
        public int BANDWIDTH { get; set; }
        public string RESOLUTION { get; set; }
        public string M3U8Url { get; set; }
    }
}
