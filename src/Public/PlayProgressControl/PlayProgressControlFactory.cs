/*
 * Builds a playback bar control from a template GameObject. Create obtains a template from
 * PlayProgressCreator and passes it to Mount. Mount resolves the factory keyed "UnitySlider" from
 * the dependency container and mounts the slider on the root object. It then mounts an image on
 * the child "Fill Area/CacheFill" through the factory keyed "UnityImage". Only then does it add
 * PlayProgressControl and wire both results into it, so the slider and the image already exist
 * when the control is linked to them.
 */
using System;
using UnityEngine;
using Tomato.Exceptions;
using Common._3dpControl;
using OwnBuilt.UI;
using UICommon._3dpControl;

using Autofac;
using System.ComponentModel;

namespace PlayProgressControl
{
    [RegisterAttribute(typeof(IControlFactory), "PlayProgressControl")]
    public class PlayProgressControlFactory:IControlFactory
    {
        private readonly IResources _resources;

        public PlayProgressControlFactory(IResources resources)
        {
            // A null resources argument is rejected at construction.
            if (resources == null)
            {
                throw new ArgumentException("resources");
            }
            _resources = resources;
        }


        public IControl Create()
        {
            PlayProgressCreator creator = new PlayProgressCreator();
            var controlTemplate = creator.Create();
            return Mount(controlTemplate);
        }

        /// <summary>
        /// 挂载一个播放条控件模板 返回播放条控件,该游戏对象上会先挂载滑块控件，再挂载缓存图像控件和播放条控件
        /// </summary>
        /// <param name="controlTemplate">保存控件信息的游戏对象</param>
        /// <returns>播放条控件</returns>
        public IControl Mount(GameObject controlTemplate)
        {
            if (controlTemplate == null)
            {
                throw new ArgumentNullException("controlTemplate");
            }
            // The slider factory is resolved by key on each Mount call rather than injected
            // through the constructor.
            var factory = DependencyInjection.Container.ResolveKeyed<IControlFactory>("UnitySlider");
            if (factory == null)
            {
                throw new NotFoundComponentException("controlFactory");
            }
            var sliderControl = factory.Mount(controlTemplate);
            // Transform.Find takes a slash-separated child path; if the template lacks "Fill
            // Area/CacheFill" it returns null, and the next line then throws.
            Transform transform = controlTemplate.transform.Find("Fill Area/CacheFill");
            var cacheControl = MountImage(transform.gameObject);
            var playProgressControl = controlTemplate.AddComponentAndInitialize<PlayProgressControl>();
            // The "as" casts give null when a mounted control is not of that concrete type, and
            // the skin's OnApply later dereferences both fields.
            playProgressControl.CacheControl = cacheControl as UnityImage.UnityImage;
            playProgressControl.UnitySlider = sliderControl as UnitySlider.UnitySlider;
            return playProgressControl;
        }

        /// <summary>
        /// 挂载一个Image控件
        /// 作用一：挂载Image控件
        /// 作用二：返回指向Image控件的指针
        /// </summary>
        /// <param name="controlTemplate">保存控件信息的游戏对象</param>
        /// <returns>Image控件接口</returns>
        private IControl MountImage(GameObject controlTemplate)
        {
            var controlFactory = DependencyInjection.Container.ResolveKeyed<IControlFactory>("UnityImage");
            if (controlFactory == null)
            {
                throw new NotFoundComponentException("controlFactory");
            }
            return controlFactory.Mount(controlTemplate);
        }
    }
}
