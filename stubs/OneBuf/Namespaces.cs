// Stand-in for the serializer runtime the protocol code (003/004) was built on, written from its callers:
// namespaces that `using` lines in the project name but from which nothing is called.
namespace OneBuf.Serializers { internal static class NamespaceMarker { } }
namespace OneBuf.Collections { internal static class NamespaceMarker { } }
namespace OneBuf.Reflection { internal static class NamespaceMarker { } }
namespace OneBuf.Net { internal static class NamespaceMarker { } }
namespace OneBuf.Common { internal static class NamespaceMarker { } }
namespace OneBufApi { internal static class NamespaceMarker { } }
