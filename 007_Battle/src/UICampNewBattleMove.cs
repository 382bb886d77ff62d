/*
 * Drives a map view: it pans and zooms a camera with the mouse or touch, treats short taps as
 * clicks on map objects, refreshes the marks on map points and sends the character along a path.
 * Each frame Update reads input while dragging is allowed, turns drags into a target position
 * inside the map bounds, and moves the camera toward that target with SmoothDamp. The bounds are
 * the Up, Down, Left and Right fields, widened by SetAddRoApp once the orthographic size reaches
 * 10. Releasing adds a short fling and, if the camera barely moved, casts a ray and passes the hit
 * object to the window component.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICampNewBattleMove : MonoBehaviour
{
    private HRSceneCampNewBattleWndComponent mHRSceneCampNewBattleWndComponent;
    public MajorNPCDrawPath paths;
    public Transform character;
    private Animation mAnimation;

    /// <summary>
    /// Passed to the character's DoFind as the move time.
    /// </summary>
    public float m_speed;
    /// <summary>
    /// Setting this to true starts one move along the path on the next Update, after which it
    /// resets to false.
    /// </summary>
    public bool mov;




    /// <summary>
    /// Bounds for the camera's local position: Up and Down limit y, Left and Right limit x.
    /// </summary>
    [SerializeField]
    public float Up;    //地图上限
    [SerializeField]
    public float Down;  //地图下限
    [SerializeField]
    public float Left;   //地图左限
    [SerializeField]
    public float Right; //地图右限

    /// <summary>
    /// rot sets these from how far the target overshoots a bound, and release sets them to 0.3; a
    /// value of 0 makes SmoothDamp reach its target almost at once.
    /// </summary>
    public float smoothTimex;
    public float smoothTimey;
    public float MoveSpeed;

    /// <summary>
    /// Position the camera is smoothed toward each frame; only rot, setCamPos and release change
    /// it.
    /// </summary>
    public Vector3 targetVector3;
    public GameObject MainCamera;
    /// <summary>
    /// 是否可以拖拽视角
    /// </summary>
    private bool isCanDrag;

    private float xVelocity;
    private float yVelocity;
    //---------------------------------
    #region
    private bool isOperateMain;   // 触屏操作
    private float main_axisX;   // 当前鼠标X轴位置
    private float main_axisY;   // 当前鼠标Y轴位置
    /// <summary>
    /// Stays true after a press until the camera has moved more than 1.05 on either axis, and only
    /// then is the release handled as a click.
    /// </summary>
    private bool Draydetber; //判断拖拽与点击的标识
    #endregion
    //---------------------------------

    private float m_axisX;
    private float m_axisY;

    private bool isHaveUI;
    private GameObject m_tempClick;
    
    /// <summary>
    /// Limits for the orthographic size; m_currDist starts at 10 and only follows the camera's real
    /// size after the first zoom step.
    /// </summary>
    public float m_maxDist = 10;
    public float m_minDist = 6;
    /// <summary>
    /// The last finger positions seen while pinching, kept for comparison with the next frame.
    /// </summary>
    private Vector2 oldPosition1 = Vector2.zero;
    private Vector2 oldPosition2 = Vector2.zero;
    private float m_currDist = 10;
 
    /// <summary>
    /// Tuning values for the bound widening in SetAddRoApp.
    /// </summary>
    public float sflo = 1;
    public float sfloX = 10;
    public float sfloY = 10;
    private float MainfieldOfViewLess = 50;
    // Use this for initialization
    void Start()
    {
        isCanDrag = true;
        MainCamera = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "GameObject/MainCamera").gameObject;
        mAnimation = PublicFunction.GetComponentByLocalPath<Animation>(character.gameObject, "Mesh");
        mHRSceneCampNewBattleWndComponent = transform.parent.parent.GetComponent<HRSceneCampNewBattleWndComponent>();

        // Starting the target at the camera's own position keeps it from jumping on the first
        // frame.
        targetVector3 = MainCamera.gameObject.transform.localPosition;
    }
    // Update is called once per frame
    void Update()
    {

        if (mov)
        {
            moveToNext1(m_speed);
            mov = false;
        }

      
        if (isCanDrag)
        {

            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.OSXPlayer)
            {

                // Scrolling up zooms in (smaller orthographic size) while above the minimum;
                // scrolling down zooms out while below the maximum.
                if (Input.GetAxis("Mouse ScrollWheel") > 0)
                {
                    if (m_currDist > m_minDist)
                    {
                        setCamPos(true);
                    }
                }
                else if (Input.GetAxis("Mouse ScrollWheel") < 0)
                {
                    if (m_currDist < m_maxDist)
                    {
                        setCamPos(false);
                    }
                }


                //点击屏幕
                if (Input.GetMouseButtonDown(0))
                {
                    myOnMouseDown();
                }
                //屏幕拖动
                if (isOperateMain)
                {
                    myOnMouseDrag();
                }
            }
            else
            {
                if (Input.touchCount > 1)
                {
                    // With two or more touches only the first two are used; a pinch counts as
                    // zoom-in when they are now farther apart than last frame.
                    if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
                    {
                        var tempPosition1 = Input.GetTouch(0).position;
                        var tempPosition2 = Input.GetTouch(1).position;
                        if (isEnlarge(oldPosition1, oldPosition2, tempPosition1, tempPosition2))
                        {
                            if (m_currDist > m_minDist)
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
                        // These are only updated during a pinch, so the first frame of a new pinch
                        // compares against the end of the previous one, or against two zero
                        // points, which counts as spreading.
                        oldPosition1 = tempPosition1;
                        oldPosition2 = tempPosition2;
                    }
                }
                else if ((Input.touchCount) > 0 && (Input.touchCount == 1))
                {

                    
                    if ((Input.GetTouch(0).phase == TouchPhase.Began))
                    {
                        myOnMouseDown();
                    }

                    if (isOperateMain)
                    {
                        if (Input.GetTouch(0).phase == TouchPhase.Moved)
                        {

                            myOnMouseDrag();
                        }
                    }

                }

            }
            // This release check sits outside the platform branch, so it runs on every platform.
            if (Input.GetMouseButtonUp(0))
            {
                myOnMouseUp();
            }
            // Each axis uses its own velocity and smooth time; z is always forced to 0.
            MainCamera.transform.localPosition = new Vector3(Mathf.SmoothDamp(MainCamera.transform.localPosition.x, targetVector3.x, ref xVelocity, smoothTimex),
                               Mathf.SmoothDamp(MainCamera.transform.localPosition.y, targetVector3.y, ref yVelocity, smoothTimey), 0);
        }
        else
        {
        }
    }

    /// <summary>
    /// 改变主角身上的模型
    /// </summary>
    /// <param name="tran"></param>
    public void Changecharacter(Transform tran)
    {
        character = tran;
        mAnimation = PublicFunction.GetComponentByLocalPath<Animation>(character.gameObject, "Mesh");
    }

    
    /// <summary>
    /// 控制视角范围
    /// </summary>
    /// <param name="speed"></param>
    private void rot(float speed)
    {
        // The target moves against the pointer delta: with m_axisX 2, speed 0.5 and x at 3,
        // EndValue is 2.
        float EndValue = 0;
        EndValue = -m_axisX * speed;
        EndValue += MainCamera.transform.localPosition.x;
        if (EndValue > Right + SetAddRoApp(true, false))
        {
            // Overshoot sets how slowly the camera eases toward the clamped target: with Right 10,
            // no widening and EndValue 12, smoothTimex becomes 0.2 and the target is clamped to
            // 10.
            smoothTimex = (Math.Abs(Math.Abs(EndValue) - Math.Abs(Right + SetAddRoApp(true, false)))) / 10;
        }
        else if (EndValue < Left + SetAddRoApp(false, false))
        {
            smoothTimex = (Math.Abs(Math.Abs(Left + SetAddRoApp(false, false)) - Math.Abs(EndValue))) / 10;
        }
        else
        {
            smoothTimex = 0;
        }

        float EndValue1 = 0;
        EndValue1 = -m_axisY * speed;
        EndValue1 += MainCamera.transform.localPosition.y;
        if (EndValue1 > Up + SetAddRoApp(true, true))
        {
            smoothTimey = (Math.Abs(Math.Abs(EndValue1) - Math.Abs(Up + SetAddRoApp(true, true)))) / 10;
        }
        else if (EndValue1 < Down + SetAddRoApp(false, true))
        {
            smoothTimey = (Math.Abs(Math.Abs(Down + SetAddRoApp(false, true)) - Math.Abs(EndValue1))) / 10;
        }
        else
        {
            smoothTimey = 0;
        }

        // Clamping comes after the smooth times are worked out, since they need the unclamped
        // overshoot.
        if (EndValue > Right + SetAddRoApp(true, false))
        {
            EndValue = Right + SetAddRoApp(true, false);
        }
        if (EndValue < Left + SetAddRoApp(false, false))
        {
            EndValue = Left + SetAddRoApp(false, false);
        }
        if (EndValue1 > Up + SetAddRoApp(true, true))
        {
            EndValue1 = Up + SetAddRoApp(true, true);
        }
        if (EndValue1 < Down + SetAddRoApp(false, true))
        {
            EndValue1 = Down + SetAddRoApp(false,true);
        }
        targetVector3 = new Vector3(EndValue, EndValue1, 0);
    }

    /// <summary>
    /// 调整地图范围
    /// </summary>
    /// <param name="bol"></param>
    /// <param name="up"></param>
    /// <returns></returns>
    private float SetAddRoApp(bool bol,bool up)
    {
        //将相机视野大小调大电图来适配手机
        if (MainCamera.GetComponent<Camera>().orthographicSize < 10)
        {
            return 0;
        }
        else
        {
            float planeX = 0;

            if (up)
            {
                planeX = Up - Down;
            }
            else
            {
                // The horizontal span also includes sfloY before scaling.
                planeX = Right - Left + sfloY;
            }
            planeX *= sfloX;

            if (bol)
            {
                return (planeX * (1 - (10 + sflo) / (sflo + MainCamera.GetComponent<Camera>().orthographicSize)));
            }
            else
            {
                return -(planeX * (1 - (10 + sflo) / (sflo + MainCamera.GetComponent<Camera>().orthographicSize)));
            }
        }
    }

    /// <summary>
    /// Changes the orthographic size by one step (−1 to zoom in, +1 to zoom out), records the new
    /// size as m_currDist, then re-clamps the target with the last drag delta and moves the camera
    /// there at once so it stays inside the new bounds.
    /// </summary>
    private void setCamPos(bool isEnl)
    {
        float dir = isEnl ? -1.0f : 1.0f;
        float dist = dir * 1f;
        float realDist = Mathf.Clamp(m_currDist + dist, m_minDist, m_maxDist);
        float detla = realDist - m_currDist;
        Camera tempcamera = MainCamera.GetComponent<Camera>();
        tempcamera.orthographicSize = tempcamera.orthographicSize + dist;
        m_currDist = tempcamera.orthographicSize;

        rot(0.05f);
        smoothTimey = 0.05f;
        MainCamera.transform.localPosition = targetVector3;
    }

    private bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
    {
        // Squared lengths are enough for comparing which is larger and avoid a square root.
        float length1 = (oP1 - oP2).sqrMagnitude;
        float length2 = (nP1 - nP2).sqrMagnitude;
        if (length1 < length2)
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    private void myOnMouseDown()
    {
        // A press over UI does not start a drag, but the press position below is still recorded.
        isHaveUI = UI3DButton.isHandClickUI();
        if (!isHaveUI)
        {
            if (gameObject.GetComponent<iTween>() != null)
            {
                // Removing any iTween on this object stops a running tween from fighting the drag.
                Destroy(gameObject.GetComponent<iTween>());
            }


            isOperateMain = true;
            Draydetber = true;
            m_axisX = 0;
            m_axisY = 0;
        }


        main_axisX = MainCamera.transform.localPosition.x;
        main_axisY = MainCamera.transform.localPosition.y;
    }
    /// <summary>
    /// Reads this frame's pointer delta, drops the click flag once the camera has moved more than
    /// 1.05 from the press position on either axis, then retargets the camera.
    /// </summary>
    private void myOnMouseDrag()
    {
        m_axisX = Input.GetAxis(string.Format("Mouse X"));
        m_axisY = Input.GetAxis(string.Format("Mouse Y"));

        if (MainCamera.transform.localPosition.x < main_axisX)
        {
            if (main_axisX - MainCamera.transform.localPosition.x > 1.05)
            {
                Draydetber = false;
            }
        }
        if (MainCamera.transform.localPosition.x > main_axisX)
        {
            if (MainCamera.transform.localPosition.x - main_axisX > 1.05)
            {
                Draydetber = false;
            }
        }

        if (MainCamera.transform.localPosition.y < main_axisY)
        {
            if (main_axisY - MainCamera.transform.localPosition.y > 1.05)
            {
                Draydetber = false;
            }
        }
        if (MainCamera.transform.localPosition.y > main_axisY)
        {
            if (MainCamera.transform.localPosition.y - main_axisY > 1.05)
            {
                Draydetber = false;
            }
        }
        rot(MoveSpeed);
    }

    /// <summary>
    /// Does nothing unless a drag was started by a press outside UI.
    /// </summary>
    private void myOnMouseUp()
    {
        if(isOperateMain)
        {
        isOperateMain = false;

        float vvv = MainCamera.gameObject.transform.localPosition.x;
        if (MainCamera.gameObject.transform.localPosition.x > Right + SetAddRoApp(true, false))
        {
            vvv = Right + SetAddRoApp(true, false);
        }
        else if (MainCamera.gameObject.transform.localPosition.x < Left + SetAddRoApp(false, false))
        {
            vvv = Left + SetAddRoApp(false,false);
        }
        else
        {
            // Inside the bounds the release flings on by five times the last frame's movement;
            // outside, the target snaps back to the nearest bound.
            vvv -= m_axisX * MoveSpeed * 5;
        }


        float vvv1 = MainCamera.gameObject.transform.localPosition.y;
        if (MainCamera.gameObject.transform.localPosition.y > Up + SetAddRoApp(true, true))
        {
            vvv1 = Up + SetAddRoApp(true, true);
        }
        else if (MainCamera.gameObject.transform.localPosition.y < Down + SetAddRoApp(false, true))
        {
            vvv1 = Down + SetAddRoApp(false,true);
        }
        else
        {
            vvv1 -= m_axisY * MoveSpeed * 5;
        }

        // The fling itself may pass a bound, so both axes are clamped again.
        if (vvv > Right + SetAddRoApp(true, false))
        {
            vvv = Right + SetAddRoApp(true, false);
        }
        if (vvv < Left + SetAddRoApp(false, false))
        {
            vvv = Left + SetAddRoApp(false, false);
        }
        if (vvv1 > Up + SetAddRoApp(true, true))
        {
            vvv1 = Up + SetAddRoApp(true, true);
        }
        if (vvv1 < Down + SetAddRoApp(false, true))
        {
            vvv1 = Down + SetAddRoApp(false, true);
        }

        targetVector3 = new Vector3(vvv, vvv1, 0);

        smoothTimex = 0.3f;
        smoothTimey = 0.3f;
        if (Draydetber)
        {

            Ray ray = MainCamera.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Only the first collider hit is passed to the window component as a click.
            if (Physics.Raycast(ray, out hit))     //投射射线
            {
                OnClickModelByName(hit.collider.gameObject);
            }


        }
        }
    }
    private void OnClickModelByName(GameObject obj)
    {
        mHRSceneCampNewBattleWndComponent.DealClickUIButton(obj);
    }
    /// <summary>
    /// Resets every map point under paths: each child's name is parsed as a uint key, so
    /// non-numeric names throw. Points found in the proxy get their camp sprite, show the shield
    /// when their camp matches the player's, show the battle mark when status is 2, and switch to
    /// the "Can" mark instead of the shield when a list object has the same name.
    /// </summary>
    public void DestroySign(List<GameObject> list)
    {
        Transform transformData = paths.transform;
        for (int i = 0; i < transformData.childCount; i++)
        {
            Transform child = transformData.GetChild(i);
            Transform tree = PublicFunction.GetComponentByLocalPath<Transform>(child.gameObject, "Shield");
            Transform battle = PublicFunction.GetComponentByLocalPath<Transform>(child.gameObject, "Battle");
            Transform can = PublicFunction.GetComponentByLocalPath<Transform>(child.gameObject, "Can");
            UISprite campkuang = PublicFunction.GetComponentByLocalPath<UISprite>(child.gameObject, "Camp/Camp");
            // "Can" is hidden first for every child, so only points named in the list show it
            // afterwards.
            can.gameObject.SetActive(false);

            if (mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mMapPoinDic.ContainsKey(uint.Parse(child.name)))
            {
                mHRSceneCampNewBattleWndComponent.SetCampSignMap(mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mMapPoinDic[uint.Parse(child.name)].camp, campkuang);
                tree.gameObject.SetActive(mHRSceneCampNewBattleWndComponent.mPlayerProxy.playerBaseInfo.campID == mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mMapPoinDic[uint.Parse(child.name)].camp);

                for (int j = 0; j < list.Count; j++)
                {
                    if (child.name == list[j].transform.name)
                    {
                        can.gameObject.SetActive(true);
                        tree.gameObject.SetActive(false);
                    }
                }



                battle.gameObject.SetActive(mHRSceneCampNewBattleWndComponent.mPlayerCampNewBattleProxy.mMapPoinDic[uint.Parse(child.name)].status == 2);
            }

        }
    }


    public double GetDistance(Vector3 p1, Vector3 p2)
    {
        // Distance in the XZ plane only, so height is ignored; Max − Min is just the absolute
        // difference on each axis.
        return Math.Sqrt(Math.Pow(Math.Max(p1.x, p2.x) - Math.Min(p1.x, p2.x), 2) + Math.Pow(Math.Max(p1.z, p2.z) - Math.Min(p1.z, p2.z), 2));
    }

    /// <summary>
    /// 主角移动
    /// </summary>
    /// <param name="time"></param>
    public void moveToNext1(float time)
    {
        int num;
        // If the character is within 1 of the first control point the path starts there; otherwise
        // its current position is put in front. With 3 control points and a distant character that
        // gives 4 points.
        if (GetDistance(paths.controlPath[0].localPosition, character.transform.localPosition) < 1)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        Vector3[] point = new Vector3[paths.controlPath.Length + num];
        // With a single control point and the Mesh's parent already within 1 of it, there is
        // nowhere to go and no move starts.
        if (paths.controlPath.Length == 1 && GetDistance(paths.controlPath[0].localPosition, mAnimation.transform.parent.localPosition) < 1)
        {
            Debug.Log("到达原点");
            return;
        }
        else if (point.Length > 0)
        {
            if (num == 1)
            {
                point[0] = character.transform.localPosition;
            }
            for (int i = num; i < paths.controlPath.Length + num; i++)
            {

                point[i] = paths.controlPath[i - num].localPosition;
            }
            for (int j = 0; j < point.Length; j++)
            {
                Debug.Log("执行 = " + point[j]);
            }

            character.GetComponent<UICharacter>().DoFind(point, time);
            
        }
    }
}
