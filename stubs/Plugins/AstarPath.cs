// Stand-in for the A* Pathfinding plug-in as the client calls it: the AstarPath component of the camp
// battle map (Scan, DoMoveNext, GetObjlist) and Pathfinding.NodeLink.DestroySign.
// A plain stand-in: the map's graph comes with the scene's art, which is not here, so no graph is
// scanned and no path is ever found (GetObjlist stays empty, which the client treats as "no path").
using System.Collections.Generic;
using UnityEngine;

public class AstarPath : MonoBehaviour
{
    readonly List<GameObject> objlist = new List<GameObject>();

    /// <summary>Rebuilds the graph; with no graph data the found path is cleared.</summary>
    public void Scan()
    {
        objlist.Clear();
    }

    /// <summary>Advances the running search one step; there is no graph to search.</summary>
    public void DoMoveNext() { }

    /// <summary>The node objects of the path found last.</summary>
    public List<GameObject> GetObjlist()
    {
        return objlist;
    }
}

namespace Pathfinding
{
    /// <summary>A link between two graph nodes of the map.</summary>
    public class NodeLink : MonoBehaviour
    {
        /// <summary>Blocks the link where a seal sign stands; with no graph there is nothing to block.</summary>
        public void DestroySign(Dictionary<uint, GameObject> signs, Dictionary<int, GameObject> ownPoints) { }
    }
}
