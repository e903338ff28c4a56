/*
 * Loader that selects the "CanvasFacebook" class by name through its base loader.
 */
namespace Facebook {
    public class CanvasFacebookLoader : global::FB.RemoteFacebookLoader {
        protected override string className { get { return "CanvasFacebook"; } }
    }
}
