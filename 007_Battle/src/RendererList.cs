/*
 * Component that stores every Renderer under its object, together with that renderer's GameObject,
 * in a serializable array.
 */
using UnityEngine;

public class RendererList : MonoBehaviour 
{
    [System.Serializable]
    public class RendererEnt
    {
        public Renderer renderer;
        public GameObject gameobject;
    }
    public RendererEnt[] rendererEntArr;

    /// <summary>
    /// Rebuilds the array from scratch each time; inactive children are skipped because
    /// GetComponentsInChildren is called without includeInactive.
    /// </summary>
    public void Collect()
    {
        Renderer[] rendererArr = gameObject.GetComponentsInChildren<Renderer>();
        int count = rendererArr.Length;
        rendererEntArr = new RendererEnt[count];
        for (int i = 0; i < count; ++i)
        {
            rendererEntArr[i] = new RendererEnt();
            rendererEntArr[i].renderer = rendererArr[i];
            rendererEntArr[i].gameobject = rendererArr[i].gameObject;
        }
    }
}
