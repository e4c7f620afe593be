/*
 * Namespaces that are imported but give no type. One in a compiled library exists for its
 * importers only through a type, so the ones rentaDor imports hold an empty internal marker.
 */
namespace rentaDor.Data.Operations { internal static class NamespaceMarker { } }
namespace rentaDor.Data.Catalog { internal static class NamespaceMarker { } }
namespace rentaDor.Data.EntityFramework { internal static class NamespaceMarker { } }
namespace rentaDor.Extensions { }
namespace rentaDor.Helpers { }
