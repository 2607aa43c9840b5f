/*
 * Keeps a play position and a cached position, each clamped into MinValue..MaxValue, and raises
 * the cache-request event with the new position whenever a set value lands past the cache.
 */
using System;
using UnityEngine.Events;
using UnityEngine.UI;

namespace OwnBuilt.UI
{
    /// <summary>
    /// 缓存请求事件，参数为请求缓存的位置
    /// </summary>
    public class CacheEvent : UnityEvent<float>
    {
    }

    /// <summary>
    /// 带缓存显示的播放进度条
    /// </summary>
    public class PlayProgress : Selectable
    {
        private float _value;

        private float _cacheValue;

        private CacheEvent _onRapidCacheRequired = new CacheEvent();

        public float MinValue { get; set; } = 0f;

        public float MaxValue { get; set; } = 1f;

        public float Value
        {
            set
            {
                // The clamp uses the range in force at the moment of the set, and later range
                // changes leave stored values as they are. Math.Clamp throws if MinValue exceeds
                // MaxValue.
                _value = Math.Clamp(value, MinValue, MaxValue);
                // The test is strictly greater, so a value equal to the cache requests nothing.
                // With cache 40 and max 100, setting 150 stores 100 and requests at 100.
                if (_value > _cacheValue)
                {
                    _onRapidCacheRequired.Invoke(_value);
                }
            }
            get { return _value; }
        }

        public float CacheValue
        {
            set { _cacheValue = Math.Clamp(value, MinValue, MaxValue); }
            get { return _cacheValue; }
        }

        public CacheEvent OnRapidCacheRequired
        {
            get { return _onRapidCacheRequired; }
            // A null is replaced with a fresh event so Invoke never meets null, but listeners on
            // the old event no longer hear requests.
            set { _onRapidCacheRequired = value ?? new CacheEvent(); }
        }
    }
}
