/*
 * Supplies an EditorFacebook component as the Facebook implementation, adding one through
 * FBComponentFactory when none exists yet.
 */
using UnityEngine;

namespace Facebook {
    public class EditorFacebookLoader : global::FB.CompiledFacebookLoader {
        protected override IFacebook fb {
            get {
                return FBComponentFactory.GetComponent<EditorFacebook>(
                    IfNotExist.AddNew);
            }
        }
    }
}
