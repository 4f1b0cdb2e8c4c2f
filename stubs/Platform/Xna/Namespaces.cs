// Stands in for the XNA namespaces that MonoGame does not ship and that the game's files import
// without calling anything in them: Microsoft.Xna.Framework.GamerServices, .Storage and .Net.
namespace Microsoft.Xna.Framework.GamerServices { internal static class NamespaceMarker { } }
namespace Microsoft.Xna.Framework.Storage { internal static class NamespaceMarker { } }
namespace Microsoft.Xna.Framework.Net { internal static class NamespaceMarker { } }
