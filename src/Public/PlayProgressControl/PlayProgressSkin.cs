/*
 * Applies a skin to a playback bar. OnApply looks up the background, fill and handle children by
 * fixed paths and registers an image skin suite for each, plus one for the cache image held by the
 * control. It then registers a selectable skin suite on the slider for its highlight, pressed and
 * disabled states. Every suite receives this skin's DefaultIdentifier, and each asset name comes
 * from PlayProgressSkinDefine. The skin depends on the factory's Mount having already set
 * CacheControl and UnitySlider on the target.
 */
using System;

using UnityEngine;

using UICommon;
using UICommon._3dpControl;
using UnityImage;

using Common;
using UICommon._3dpControl.ControlTransition;
using Autofac;
using OwnBuilt.UI;

namespace PlayProgressControl
{
    /// <summary>
    /// 播放条控件皮肤处理器
    /// </summary>
    [RegisterAttribute(typeof(SkinSuiteBase), typeof(PlayProgressControl))]
    public class PlayProgressSkin:SkinSuiteBase
    {
        /// <summary>
        /// 默认该控件的皮肤标识符
        /// </summary>
        public override string DefaultIdentifier { get; set; } = "f76f6fe2-c8e2-4c23-822b-891d8f94073f";

        /// <summary>
        /// 为播放条控件指定的皮肤配置,请见<see cref="PlayProgressSkinDefine"/>
        /// </summary>
        public PlayProgressSkinDefine PlayProgressSkinDefine { get; set; }= new PlayProgressSkinDefine();

        /// <summary>
        /// Runs once per target object; it registers five child suites rather than changing any
        /// image directly.
        /// </summary>
        protected override void OnApply(GameObject target)
        {
            if (target == null)
            {
                throw new ArgumentException("target");
            }
           
            // Yields null if the target was not built by the factory's Mount, and the cache and
            // slider registrations below would then throw.
            var playProgressControl = target.GetComponent<PlayProgressControl>();
            var backgroundTransform = target.transform.Find("Background");
            var fillTransform = target.transform.Find("Fill Area/Fill");
            // These paths follow the same template layout as the factory's "Fill Area/CacheFill"
            // lookup, so renaming a child in the template breaks both places.
            var handleTransform = target.transform.Find("Handle Slide Area/Handle");
            
            RegisterAsSkin(backgroundTransform.gameObject, new UnityImageSkinSuite()
            {
                DefaultIdentifier = this.DefaultIdentifier,
                AssetName = PlayProgressSkinDefine.BackgroundNormal,
            });
            RegisterAsSkin(fillTransform.gameObject, new UnityImageSkinSuite()
            {
                DefaultIdentifier = this.DefaultIdentifier,
                AssetName = PlayProgressSkinDefine.FillNormal,
            });
            RegisterAsSkin(handleTransform.gameObject, new UnityImageSkinSuite()
            {
                DefaultIdentifier = this.DefaultIdentifier,
                AssetName = PlayProgressSkinDefine.HandleNormal,
            });
            RegisterAsSkin(playProgressControl.CacheControl.gameObject, new UnityImageSkinSuite()
            {
                DefaultIdentifier = this.DefaultIdentifier,
                AssetName = PlayProgressSkinDefine.CacheNormal,
            });
            // Highlight reuses the HandlePressed asset, so hovering and pressing show the same
            // image, and Disable uses HandleDisabled.
            RegisterAsSkin(playProgressControl.UnitySlider.gameObject, new SelectableSkinSuite(playProgressControl.UnitySlider.ControlSelectable)
            {
                DefaultIdentifier =this.DefaultIdentifier,
                Highlight = PlayProgressSkinDefine.HandlePressed,
                Pressed = PlayProgressSkinDefine.HandlePressed,
                Disable = PlayProgressSkinDefine.HandleDisabled,
            });
        }
    }
}
