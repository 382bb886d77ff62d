using UnityEngine;

/// <summary>
/// Holder object for the game's cameras, created by Game.CreateManagers under the persistent
/// "Game" object. The scenes bring their own cameras; nothing else is kept here.
/// </summary>
public class CameraManager : MonoBehaviour
{
}
