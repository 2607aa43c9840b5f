// Stand-in for the control framework that hosts the controls: registration, control and skin bases, UnitySlider and UnityImage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common._3dpControl;
using UICommon._3dpControl;
using UnityEngine;
using UnityEngine.UI;

namespace Autofac
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(Type serviceType, object key)
        {
            ServiceType = serviceType;
            Key = key;
        }

        public Type ServiceType { get; }

        public object Key { get; }
    }

    public static class DependencyInjection
    {
        public static IContainer Container { get; private set; }

        public static void Build(ContainerBuilder builder, params Assembly[] assemblies)
        {
            foreach (var type in assemblies.Append(typeof(DependencyInjection).Assembly).SelectMany(assembly => assembly.GetTypes()))
            {
                foreach (var register in type.GetCustomAttributes<RegisterAttribute>())
                {
                    builder.RegisterType(type).Keyed(register.Key, register.ServiceType);
                }
            }
            Container = builder.Build();
        }
    }
}

namespace Common
{
    public static class ResourceLoader
    {
        public static Texture2D GetThumbnail(string name)
        {
            return new Texture2D { name = name };
        }
    }
}

namespace Common._3dpControl
{
    public interface IControl
    {
    }

    public interface IControlFactory
    {
        IControl Create();

        IControl Mount(GameObject controlTemplate);
    }

    public interface IControlInfo
    {
        string Type { get; }

        string Thumbnail { get; }

        Texture2D ThumbnailTexture { get; }

        string Tooltip { get; }

        string ControlName { get; }
    }

    public class ControlCatalogAttribute : Attribute
    {
        public enum CatalogType { Application }

        public enum ControlType { ClientControl }

        public CatalogType Type;

        public ControlType controlType;
    }
}

namespace Tomato.Exceptions
{
    public class NotFoundComponentException : Exception
    {
        public NotFoundComponentException(string message) : base(message)
        {
        }
    }
}

namespace UICommon.Serialize
{
    public class DefaultValueClassAttribute : Attribute
    {
    }
}

namespace UICommon._3dpControl
{
    public abstract class Control : MonoBehaviour, IControl
    {
        protected virtual void OnAwake()
        {
        }

        internal void Awake()
        {
            OnAwake();
        }
    }

    public static class GameObjectExtensions
    {
        public static T AddComponentAndInitialize<T>(this GameObject gameObject) where T : Control, new()
        {
            var control = gameObject.AddComponent<T>();
            // Awake is called by hand because the UnityEngine stub's AddComponent never runs it,
            // whereas Unity's AddComponent already calls Awake on an active object.
            control.Awake();
            return control;
        }
    }

    public abstract class ControlFactory<T> : IControlFactory where T : Control, new()
    {
        public IControl Create()
        {
            return Mount(new GameObject(typeof(T).Name));
        }

        public IControl Mount(GameObject controlTemplate)
        {
            return controlTemplate.AddComponentAndInitialize<T>();
        }
    }

    public abstract class SkinSuiteBase
    {
        public readonly Dictionary<GameObject, SkinSuiteBase> Registered = new Dictionary<GameObject, SkinSuiteBase>();

        public abstract string DefaultIdentifier { get; set; }

        public void Apply(GameObject target)
        {
            OnApply(target);
        }

        protected abstract void OnApply(GameObject target);

        protected void RegisterAsSkin(GameObject target, SkinSuiteBase skin)
        {
            Registered[target] = skin;
            skin.Apply(target);
        }
    }
}

namespace UICommon._3dpControl.ControlTransition
{
    public class SelectableSkinSuite : SkinSuiteBase
    {
        public SelectableSkinSuite(Selectable selectable)
        {
            Selectable = selectable;
        }

        public Selectable Selectable { get; }

        public override string DefaultIdentifier { get; set; }

        public string Highlight { get; set; }

        public string Pressed { get; set; }

        public string Disable { get; set; }

        protected override void OnApply(GameObject target)
        {
        }
    }
}

namespace UnityImage
{
    public class UnityImage : Control
    {
    }

    public class UnityImageSkinSuite : SkinSuiteBase
    {
        public override string DefaultIdentifier { get; set; }

        public string AssetName { get; set; }

        protected override void OnApply(GameObject target)
        {
        }
    }

    [Autofac.Register(typeof(IControlFactory), "UnityImage")]
    public class UnityImageFactory : ControlFactory<UnityImage>
    {
    }
}

namespace UnitySlider
{
    public class UnitySlider : Control
    {
        public Selectable ControlSelectable;

        protected override void OnAwake()
        {
            ControlSelectable = GetComponent<Selectable>();
        }
    }

    [Autofac.Register(typeof(IControlFactory), "UnitySlider")]
    public class UnitySliderFactory : ControlFactory<UnitySlider>
    {
    }
}
