// Stand-in for the Facebook SDK's loader types (namespace FB), a sign-in and social service that is
// not rebuilt: the loader hands on the platform component, which does nothing.
using UnityEngine;

namespace FB
{
    public interface IFacebook { }

    public class IOSFacebook : MonoBehaviour, IFacebook { }

    public enum IfNotExist { AddNew }

    public static class FBComponentFactory
    {
        /// <summary>The component on the SDK's own object, added where there is none.</summary>
        public static T GetComponent<T>(IfNotExist ifNotExist) where T : MonoBehaviour, new()
        {
            var holder = GameObject.Find("FacebookSDK") ?? new GameObject("FacebookSDK");
            return holder.GetComponent<T>() ?? holder.AddComponent<T>();
        }
    }

    public abstract class CompiledFacebookLoader : MonoBehaviour
    {
        /// <summary>The platform component that the last loader handed on.</summary>
        public static IFacebook Loaded { get; private set; }

        protected abstract IFacebook fb { get; }

        void Start() => Loaded = fb;
    }
}
