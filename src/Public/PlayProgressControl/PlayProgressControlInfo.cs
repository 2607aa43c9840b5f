/*
 * Catalog metadata for the playback bar, registered as an application client control. Type returns
 * the same "PlayProgressControl" key under which the control and its factory are registered, and
 * the catalog uses it as the unique identifier.
 */
using UnityEngine;
using Common;
using Common._3dpControl;
using Tomato;

using System;
using Autofac;


namespace PlayProgressControl
{
    [ControlCatalogAttribute(Type = ControlCatalogAttribute.CatalogType.Application, controlType = ControlCatalogAttribute.ControlType.ClientControl)]
    [RegisterAttribute(typeof(IControlInfo), "PlayProgressControlInfo")]
    public class PlayProgressControlInfo:IControlInfo
    {
        /// <summary>
        /// Must stay equal to the registration keys of PlayProgressControl and its factory, or the
        /// catalog entry no longer matches them.
        /// </summary>
        public const string ControlType = "PlayProgressControl";
        /// <summary>
        /// 控件的匹配类型，相当于控件的唯一标识符
        /// </summary>
        public string Type
        {
            get { return ControlType; }
        }

        /// <summary>
        /// 控件图标
        /// </summary>
        public string Thumbnail
        {
            get { return "PlayProgress"; }
        }

        /// <summary>
        /// 控件图标纹理
        /// </summary>
        public Texture2D ThumbnailTexture
        {
            // Calls ResourceLoader.GetThumbnail on every read, keyed by Type rather than by the
            // Thumbnail string.
            get { return ResourceLoader.GetThumbnail(Type); }
        }


        /// <summary>
        /// 控件的提示
        /// </summary>
        public string Tooltip
        {
            get { return "播放条"; }
        }
    

        /// <summary>
        /// 控件名字
        /// </summary>
        public string ControlName
        {
            get { return "播放条"; }
        }
    }
}
