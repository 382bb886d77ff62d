/*
 * Moves a camera transform along its own forward axis in 0.5 unit steps while keeping a tracked
 * distance between a minimum and a maximum. It does nothing until Open is called, and it acts only
 * when the owner calls DoCameraUpdate, once per frame in CameraZoomTest. On the Windows editor and
 * player the mouse scroll wheel drives it; on every other platform a two-finger pinch does,
 * compared against the finger spacing from the previous frame with movement. Stop pauses it again.
 */
using UnityEngine;

namespace Battle
{
    public class CameraZoom : MonoBehaviour
    {
        /// <summary>
        /// True between Open and Stop.
        /// </summary>
        public bool isActive { get { return isRun; } }

        private Transform m_camT;
        private float m_stdDist;
        private float m_maxDist;
        private float m_minDist;
        /// <summary>
        /// Distance the camera is assumed to be at; it starts at stdDist and changes only through
        /// setCamPos, never by measuring the transform.
        /// </summary>
        private float m_currDist;
        private bool isRun;

        /// <summary>
        /// Touch positions from the last frame in which either of the first two touches moved; they
        /// are the baseline for deciding the pinch direction.
        /// </summary>
        private Vector2 oldPosition1 = Vector2.zero;
        private Vector2 oldPosition2 = Vector2.zero;

        /// <summary>
        /// Creates a child GameObject under parent that carries the component; camT is stored
        /// separately and is the transform that gets moved. The tracked distance starts at stdDist,
        /// so the camera is expected to stand at that distance already.
        /// </summary>
        public static CameraZoom CreateGameObj(Transform parent, Transform camT, float stdDist, float minDist, float maxDist)
        {
            GameObject obj = new GameObject();
            obj.name = "CameraZoom";
            obj.transform.parent = parent;
        
            CameraZoom onDrag = obj.AddComponent<CameraZoom>();

            onDrag.m_camT = camT;
            onDrag.m_stdDist = stdDist;
            onDrag.m_currDist = stdDist;
            onDrag.m_maxDist = maxDist;
            onDrag.m_minDist = minDist;

            return onDrag;
        }
        public void Open()
        {
            isRun = true;
        }
        public void DoCameraUpdate()
        {
            if (isRun && m_camT != null)
            {
                // A frame with scroll input moves one fixed step, however far the wheel turned.
                if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    //dozoom windows
                    if(Input.GetAxis("Mouse ScrollWheel") > 0f)//zoom in
                    {                   
                        if(m_currDist > m_minDist)
                        {
                            setCamPos(true);
                        }
                    }
                    else if (Input.GetAxis("Mouse ScrollWheel") < 0f)  //zoom out
                    {
                        if (m_currDist < m_maxDist)
                        {
                            setCamPos(false);
                        }
                    }
                }
                else
                {
                    //dozoom mobile
                    if (Input.touchCount > 1)
                    {
                        // Only touches 0 and 1 are read, so extra fingers are ignored.
                        if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
                        {
                            var tempPosition1 = Input.GetTouch(0).position;
                            var tempPosition2 = Input.GetTouch(1).position;
                            // Fingers spreading apart moves the camera forward; fingers closing
                            // together moves it back.
                            if (isEnlarge(oldPosition1, oldPosition2, tempPosition1, tempPosition2))
                            {
                                if (m_currDist > m_minDist )
                                {
                                    setCamPos(true);
                                }                           
                            }
                            else
                            {
                                if (m_currDist < m_maxDist)
                                {
                                    setCamPos(false);
                                }                           
                            }
                            // The baseline is updated only on frames where one of the two touches
                            // moved.
                            oldPosition1 = tempPosition1;
                            oldPosition2 = tempPosition2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves one 0.5 step, down in distance when isEnl is true and up when false. Example: at 6
        /// with min 1, zooming in gives newDist 5.5 and moveDist -0.5, moving the camera 0.5
        /// forward. Near a limit the clamp shortens the step: at 11.8 with max 12, zooming out
        /// gives moveDist 0.2.
        /// </summary>
        private void setCamPos(bool isEnl)
        {
            int deltaFOV = isEnl ? -1 : 1;
            float speed = deltaFOV * 0.5f;
            float newDist = Mathf.Clamp(m_currDist + speed, m_minDist, m_maxDist);
            float moveDist = newDist - m_currDist;
            // Rotating (0,0,-moveDist) into world space makes a negative moveDist push the camera
            // along its forward direction and a positive one pull it back.
            m_camT.position = m_camT.rotation * new Vector3(0f, 0f, -moveDist) + m_camT.position;
            m_currDist = newDist;
        }
        public void Stop()
        {
            isRun = false;
        }
        /// <summary>
        /// True only when the new finger spacing is strictly greater than the old one; equal
        /// spacing counts as pinching together.
        /// </summary>
        private bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
        {
            //function check is Enlarge
            float leng1 = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
            float leng2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
            if (leng1 < leng2)
            {
                //Enlarge
                return true;
            }
            else {
                return false;
            }
        }
    }

}
