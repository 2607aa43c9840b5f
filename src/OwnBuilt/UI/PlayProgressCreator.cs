/*
 * Builds the bare play progress template: a root carrying the PlayProgress component, with
 * Background, Fill Area (holding Fill and CacheFill) and Handle Slide Area (holding Handle)
 * beneath it. Lookups such as "Fill Area/CacheFill" depend on these exact names.
 */
using UnityEngine;

namespace OwnBuilt.UI
{
    /// <summary>
    /// 宿主提供的资源
    /// </summary>
    public interface IResources
    {
    }

    /// <summary>
    /// 播放条模板创建器
    /// </summary>
    public class PlayProgressCreator
    {
        public GameObject Create()
        {
            var root = new GameObject("PlayProgress");
            root.AddComponent<PlayProgress>();
            AddChild(root, "Background");
            var fillArea = AddChild(root, "Fill Area");
            AddChild(fillArea, "Fill");
            AddChild(fillArea, "CacheFill");
            AddChild(AddChild(root, "Handle Slide Area"), "Handle");
            return root;
        }

        /// <summary>
        /// Returns the child so that calls can nest, as the handle line does.
        /// </summary>
        private static GameObject AddChild(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }
    }
}
