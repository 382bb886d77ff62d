// Stand-in for the Unity engine: the sub-namespaces the scripts import (UnityEngine.Events, UnityEngine.UI).
// The scripts import them but call nothing in them; each holds one internal marker so the namespace exists.
namespace UnityEngine.Events { internal static class NamespaceMarker { } }
namespace UnityEngine.UI { internal static class NamespaceMarker { } }
