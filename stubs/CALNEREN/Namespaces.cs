// Stand-in for the CALNEREN notification framework: the further namespaces that the client's using lines name.
// The client uses no type from them; each holds only an internal marker so that the namespace exists.
namespace CALNEREN.Common.Interface { internal static class NamespaceMarker { } }
namespace CALNEREN.Common.Patterns.Command { internal static class NamespaceMarker { } }
namespace CALNEREN.Common.Patterns.Mediator { internal static class NamespaceMarker { } }
namespace CALNEREN.Common.View.Events { internal static class NamespaceMarker { } }
namespace CALNEREN.CommonNetImpl.Patterns { internal static class NamespaceMarker { } }
namespace CALNEREN.CommonView { internal static class NamespaceMarker { } }
namespace CALNEREN.Context.Interfaces { internal static class NamespaceMarker { } }
namespace CALNEREN.Controller.Commands { internal static class NamespaceMarker { } }
namespace CALNEREN.Controller.SimpleCommand { internal static class NamespaceMarker { } }
namespace CALNEREN.Controls { internal static class NamespaceMarker { } }
namespace CALNEREN.Event { internal static class NamespaceMarker { } }
namespace CALNEREN.Events { internal static class NamespaceMarker { } }
namespace CALNEREN.Implementations { internal static class NamespaceMarker { } }
namespace CALNEREN.MVC { internal static class NamespaceMarker { } }
namespace CALNEREN.Manager { internal static class NamespaceMarker { } }
namespace CALNEREN.Mediator { internal static class NamespaceMarker { } }
namespace CALNEREN.Misc { internal static class NamespaceMarker { } }
namespace CALNEREN.Model { internal static class NamespaceMarker { } }
namespace CALNEREN.Net { internal static class NamespaceMarker { } }
namespace CALNEREN.Observer { internal static class NamespaceMarker { } }
namespace CALNEREN.Protocol.Managers { internal static class NamespaceMarker { } }
namespace CALNEREN.Utilities { internal static class NamespaceMarker { } }
namespace CALNEREN.Views.Interfaces { internal static class NamespaceMarker { } }
namespace CALNEREN.patterns.facade { internal static class NamespaceMarker { } }
namespace CALNEREN.patterns.proxy { internal static class NamespaceMarker { } }
