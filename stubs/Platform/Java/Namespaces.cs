// Stands in for Java binding namespaces that the game's files import but whose types none of them
// call (java.net, imported by 001's Reachability): declaring it keeps that `using` line valid.
namespace Java.Net { internal static class NamespaceMarker { } }
