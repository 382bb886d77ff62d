/*
 * Test harness that creates a CameraZoom on a child object, opens it and drives it from Update
 * every frame.
 */
using UnityEngine;

namespace Battle
{
    public class CameraZoomTest : MonoBehaviour
    {
        private CameraZoom cz;

        void Start()
        {
            // This object's transform is both parent and camera, so this object moves, starting at
            // distance 6 within 1 to 12.
            cz = CameraZoom.CreateGameObj(this.transform, this.transform, 6f, 1f, 12f);
            cz.Open();


        }

        void Update()
        {
            cz.DoCameraUpdate();
        }
    }
}
