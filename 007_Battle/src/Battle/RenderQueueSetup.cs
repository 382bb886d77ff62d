/*
 * On Start, sets the configured render queue on the material of every Renderer under this object,
 * inactive ones included.
 */
using UnityEngine;

namespace Battle
{
    public class RenderQueueSetup : MonoBehaviour
    {
        public int renderQueue;

        void Start()
        {
            Renderer[] rendererArray = GetComponentsInChildren<Renderer>(true);
            for (int i = 0; i < rendererArray.Length; ++i)
            {
                rendererArray[i].material.renderQueue = renderQueue;
            }
        }
    }    
}
