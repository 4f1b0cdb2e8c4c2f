// Stands in for Android's framework resource ids (Android.Resource): only the id of an activity's
// root content view, which the game looks up with FindViewById.
namespace Android
{
    public sealed partial class Resource
    {
        public sealed partial class Id
        {
            // The framework id of android.R.id.content.
            public const int Content = 16908290;
        }
    }
}
