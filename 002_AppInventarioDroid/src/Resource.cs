/*
 * Silences missing-documentation warnings while declaring the partial Resource class, whose static
 * constructor updates resource ID values.
 */
#pragma warning disable 1591

namespace AppInventario.Droid {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource {

        static Resource() {
            // Runs once, before Resource is first used.
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

    }

}
#pragma warning restore 1591
