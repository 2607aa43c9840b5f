/*
 * Runs the control as a host would: it registers its own IResources, builds the container from the
 * control assembly, and creates the control through the factory keyed by the info's Type. It then
 * feeds the control a range, a cache and a value from three command-line numbers and prints the
 * asset that each registered skin part carries.
 */
#:project ../src/PlayProgressControl.csproj
using System;
using Autofac;
using Common._3dpControl;
using OwnBuilt.UI;
using UICommon._3dpControl;
using UICommon._3dpControl.ControlTransition;
using UnityImage;

var builder = new ContainerBuilder();
builder.RegisterType<HostResources>().As<IResources>();
DependencyInjection.Build(builder, typeof(PlayProgressControl.PlayProgressControl).Assembly);

var info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("PlayProgressControlInfo");
Console.WriteLine($"{info.ControlName} ({info.Type}), thumbnail {info.ThumbnailTexture.name}");
var control = (PlayProgressControl.PlayProgressControl)DependencyInjection.Container.ResolveKeyed<IControlFactory>(info.Type).Create();
control.OnRapidCacheRequired.AddListener(position => Console.WriteLine($"cache required at {position}"));
// MaxValue is set before the cache and the value so both clamp against it. With "100 40 60", the
// cache is stored as 40, then the value 60 lies past it and prints a cache request at 60.
control.MaxValue = float.Parse(args[0]);
control.CacheValue = float.Parse(args[1]);
control.Value = float.Parse(args[2]);
Console.WriteLine($"Value {control.Value}, MinValue {control.MinValue}, MaxValue {control.MaxValue}, CacheValue {control.CacheValue}");

var skin = DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(typeof(PlayProgressControl.PlayProgressControl));
skin.Apply(control.gameObject);
foreach (var (target, registered) in skin.Registered)
{
    // Any registered suite that is not an image suite is cast to SelectableSkinSuite, so a suite
    // of any third kind would throw InvalidCastException.
    var asset = registered is UnityImageSkinSuite image ? image.AssetName : ((SelectableSkinSuite)registered).Pressed;
    Console.WriteLine($"skin {target.name}: {asset}");
}

class HostResources : IResources
{
}
