using UnityEngine;

/// <summary>PublicFunction's path look-up written on the object itself (go.GetComponentByLocalPath&lt;T&gt;(path)).</summary>
public static class GameObjectExtensions
{
    public static T GetComponentByLocalPath<T>(this GameObject go, string localPath) where T : Component
    {
        return PublicFunction.GetComponentByLocalPath<T>(go, localPath);
    }
}
