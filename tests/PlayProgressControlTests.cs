/*
 * Tests the control assembly through the shared container that the static constructor builds once.
 * They check that the control, factory, info and skin resolve under their keys, and that creating
 * a control mounts its parts on the template hierarchy. They also check that values and the cache
 * event set on the control reach PlayProgress, that the info and skin carry the expected names,
 * and that PlayProgress clamps and raises cache requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Common._3dpControl;
using OwnBuilt.UI;
using PlayProgressControl;
using UICommon._3dpControl;
using UICommon._3dpControl.ControlTransition;
using UnityEngine;
using UnityImage;
using Xunit;

public class PlayProgressControlTests
{
    private class Resources : IResources
    {
    }

    /// <summary>
    /// Runs once before the first test in this class and replaces the static
    /// DependencyInjection.Container that every test here reads.
    /// </summary>
    static PlayProgressControlTests()
    {
        var builder = new ContainerBuilder();
        builder.RegisterType<Resources>().As<IResources>();
        DependencyInjection.Build(builder, typeof(PlayProgressControl.PlayProgressControl).Assembly);
    }

    private static PlayProgressControl.PlayProgressControl Create()
    {
        return (PlayProgressControl.PlayProgressControl)DependencyInjection.Container.ResolveKeyed<IControlFactory>("PlayProgressControl").Create();
    }

    [Fact]
    public void HostFindsControlFactoryInfoAndSkinByTheirKeys()
    {
        var container = DependencyInjection.Container;
        Assert.IsType<PlayProgressControl.PlayProgressControl>(container.ResolveKeyed<IControl>("PlayProgressControl"));
        Assert.IsType<PlayProgressControlFactory>(container.ResolveKeyed<IControlFactory>("PlayProgressControl"));
        Assert.IsType<PlayProgressControlInfo>(container.ResolveKeyed<IControlInfo>("PlayProgressControlInfo"));
        // The skin is keyed by the control's Type object, not by a string.
        Assert.IsType<PlayProgressSkin>(container.ResolveKeyed<SkinSuiteBase>(typeof(PlayProgressControl.PlayProgressControl)));
    }

    [Fact]
    public void CreateMountsSliderCacheImageAndControlOnTheTemplate()
    {
        var control = Create();
        Assert.Same(control.gameObject, control.UnitySlider.gameObject);
        // The cache image sits on the CacheFill child, found by the path that PlayProgressCreator
        // lays out.
        Assert.Same(control.transform.Find("Fill Area/CacheFill").gameObject, control.CacheControl.gameObject);
        // The slider's selectable is the PlayProgress component, which UnitySlider picks up with
        // GetComponent<Selectable> when it is awakened.
        Assert.Same(control.GetComponent<PlayProgress>(), control.UnitySlider.ControlSelectable);
        // Mount must reject null itself with ArgumentNullException rather than fail later on the
        // null template.
        Assert.Throws<ArgumentNullException>(() => new PlayProgressControlFactory(new Resources()).Mount(null));
    }

    [Fact]
    public void ValuesAndCacheEventSetOnTheControlReachPlayProgress()
    {
        var control = Create();
        var progress = control.GetComponent<PlayProgress>();
        var cacheEvent = new CacheEvent();
        control.OnRapidCacheRequired = cacheEvent;
        control.MinValue = 10;
        control.MaxValue = 100;
        control.CacheValue = 40;
        // 25 stays below cache 40, so no request is raised.
        control.Value = 25;
        Assert.Equal((10f, 100f, 40f, 25f), (progress.MinValue, progress.MaxValue, progress.CacheValue, progress.Value));
        Assert.Equal(progress.Value, control.Value);
        // The test requires the very same event instance to reach PlayProgress.
        Assert.Same(cacheEvent, progress.OnRapidCacheRequired);
    }

    [Fact]
    public void InfoNamesTheControlAndItsFactoryKey()
    {
        var info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("PlayProgressControlInfo");
        Assert.Equal(("PlayProgress", "PlayProgressControl", "播放条", "播放条"), (info.Thumbnail, info.ThumbnailTexture.name, info.Tooltip, info.ControlName));
        // info.Type doubles as the key of the control factory.
        Assert.IsType<PlayProgressControlFactory>(DependencyInjection.Container.ResolveKeyed<IControlFactory>(info.Type));
    }

    [Fact]
    public void SkinRegistersImageSkinsAndSliderSelectableSkin()
    {
        var control = Create();
        var skin = DependencyInjection.Container.ResolveKeyed<SkinSuiteBase>(typeof(PlayProgressControl.PlayProgressControl));
        skin.Apply(control.gameObject);
        var assets = skin.Registered.Values.OfType<UnityImageSkinSuite>().Select(image => image.AssetName);
        Assert.Equal(new[] { "PlayProgressBackground", "PlayProgressFill", "PlayProgressHandle", "PlayProgressCache" }, assets);
        // The root GameObject, as a key in Registered, holds the selectable suite.
        var selectable = (SelectableSkinSuite)skin.Registered[control.gameObject];
        Assert.Equal(("PlayProgressHandlePressed", "PlayProgressHandleDisabled"), (selectable.Pressed, selectable.Disable));
        Assert.Same(control.UnitySlider.ControlSelectable, selectable.Selectable);
    }

    [Fact]
    public void PlayProgressHoldsValuesInRangeAndAsksForCacheOnlyPastIt()
    {
        var progress = new GameObject("PlayProgress").AddComponent<PlayProgress>();
        var requests = new List<float>();
        progress.OnRapidCacheRequired.AddListener(requests.Add);
        progress.MaxValue = 100;
        progress.CacheValue = 150;
        // Cache 150 was clamped to 100, and -5 becomes 0, which is not past the cache, so nothing
        // is requested.
        progress.Value = -5;
        Assert.Equal((100f, 0f), (progress.CacheValue, progress.Value));
        progress.CacheValue = 40;
        progress.Value = 30;
        // 30 is below cache 40, while 150 clamps to 100, which is past 40, so the single request
        // carries 100.
        progress.Value = 150;
        Assert.Equal(new[] { 100f }, requests);
    }
}
