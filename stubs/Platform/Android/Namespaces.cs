// Stands in for Android binding namespaces that the game's files import but whose types none of
// them call (Android.Net.Wifi, .Locations, .Preferences, .Database(.Sqlite), .Provider,
// .Text.Method, .Graphics.Drawables(.Shapes)): one internal marker type in each keeps those `using`
// lines valid.

namespace Android.Net.Wifi { internal static class NamespaceMarker { } }
namespace Android.Locations { internal static class NamespaceMarker { } }
namespace Android.Preferences { internal static class NamespaceMarker { } }
namespace Android.Database { internal static class NamespaceMarker { } }
namespace Android.Database.Sqlite { internal static class NamespaceMarker { } }
namespace Android.Provider { internal static class NamespaceMarker { } }
namespace Android.Text.Method { internal static class NamespaceMarker { } }
namespace Android.Graphics.Drawables { internal static class NamespaceMarker { } }
namespace Android.Graphics.Drawables.Shapes { internal static class NamespaceMarker { } }
