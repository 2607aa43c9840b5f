/*
 * Holds default skin asset names. The tests expect background, fill, handle and cache on image
 * suites, and the handle pressed and disabled names on the slider's selectable suite.
 */
namespace PlayProgressControl
{
    /// <summary>
    /// 播放条控件皮肤配置，各项为皮肤资源名
    /// </summary>
    public class PlayProgressSkinDefine
    {
        public string BackgroundNormal { get; set; } = "PlayProgressBackground";

        public string FillNormal { get; set; } = "PlayProgressFill";

        public string HandleNormal { get; set; } = "PlayProgressHandle";

        public string CacheNormal { get; set; } = "PlayProgressCache";

        public string HandlePressed { get; set; } = "PlayProgressHandlePressed";

        public string HandleDisabled { get; set; } = "PlayProgressHandleDisabled";
    }
}
