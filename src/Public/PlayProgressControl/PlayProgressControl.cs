/*
 * Exposes a playback progress bar's values (current, minimum, maximum and cached position) as
 * control properties by forwarding every read and write to a PlayProgress component on the same
 * GameObject. That component is looked up once in OnAwake and held in _playProgress, so no
 * property may be touched before OnAwake has run. CacheControl and UnitySlider are plain public
 * fields that the control factory fills in after adding this component. The numeric properties
 * carry DefaultValue attributes, while the cache-request event is marked JsonIgnore and so stays
 * out of JSON serialization.
 */
using UnitySlider;
using UnityEngine;
using OwnBuilt.UI;
using Autofac;
using System.ComponentModel;
using UICommon.Serialize;
using UICommon._3dpControl;
using Newtonsoft.Json;
using UnityImage;
using Common;
using Common._3dpControl;

namespace PlayProgressControl
{
    /// <summary>
    /// 播放条控件
    /// </summary>
    [RegisterAttribute(typeof(IControl), "PlayProgressControl")]
    [DefaultValueClass]
    public class PlayProgressControl:Control
    {
        /// <summary>
        /// 缓存控件
        /// </summary>
        public UnityImage.UnityImage CacheControl;

        /// <summary>
        /// 滑块控件
        /// </summary>
        public UnitySlider.UnitySlider UnitySlider;

        /// <summary>
        /// Sole backing store for every property below; it is null until OnAwake assigns it, and
        /// any accessor used earlier would dereference null.
        /// </summary>
        private PlayProgress _playProgress;

        /// <summary>
        /// 实际缓存值
        /// </summary>
        [DefaultValue(0f)]
        public float CacheValue
        {
            set { _playProgress.CacheValue = value; }
            get { return _playProgress.CacheValue; }
        }

        /// <summary>
        /// 滑块最大值
        /// </summary>
        [DefaultValue(1f)]
        public float MaxValue
        {
            set { _playProgress.MaxValue = value; }
            get { return _playProgress.MaxValue; }
        }

        /// <summary>
        /// 滑块最小值
        /// </summary>
        [DefaultValue(0f)]
        public float MinValue
        {
            set { _playProgress.MinValue = value; }
            get { return _playProgress.MinValue; }
        }

        /// <summary>
        /// 当前实际值
        /// </summary>
        [DefaultValue(0f)]
        public float Value
        {
            set { _playProgress.Value = value; }
            get { return _playProgress.Value; }
        }

        /// <summary>
        /// 请求获取缓存消息，当你需要获得缓存消息时，请订阅这个事件
        /// </summary>
        [JsonIgnore]
        public CacheEvent OnRapidCacheRequired
        {
            // Hands the delegate straight through, so subscribers are held by PlayProgress, not by
            // this control.
            get { return _playProgress.OnRapidCacheRequired; }
            set { _playProgress.OnRapidCacheRequired = value; }
        }

        protected override void OnAwake()
        {
            base.OnAwake();
            // GetComponent searches only this GameObject; if no PlayProgress is attached it yields
            // null and every property then fails.
            _playProgress = GetComponent<PlayProgress>();
        }
    }
}
