/*
 * Declares two empty types: a plain class and a MonoBehaviour component.
 */
using UnityEngine;

namespace Battle
{
    public class SceneFixedPosDesc
    {
    }

    public class ShieldByTerrain : MonoBehaviour
    {
    }
}
