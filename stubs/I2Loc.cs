// Stand-in for I2 Localization (namespace I2.Loc): the game only imports the namespace.
// A namespace with no type is not emitted, so it holds a marker.
namespace I2.Loc { internal static class NamespaceMarker { } }
