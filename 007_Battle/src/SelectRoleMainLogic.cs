/*
 * Runs the 3D role-selection scene. Two character models are tweened between three preset slots
 * read from the role-name table. A mouse release that is not over UI swaps which model is in
 * front. InitSelectRole enables the scene camera, loads the slots, moves model 0 to the front,
 * opens SelectRoleWnd and links that window back here. ChangeRole clears isOpen, so further clicks
 * are ignored until the tween completes; completion sets isOpen again and plays the front model's
 * idle animations. ChooseRoleFinished stops tweens, reports the chosen id through the callback,
 * and destroys the camera and this host object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;

public class SelectRoleMainLogic : MonoBehaviour
{
    /// <summary>
    /// Receives the id of the front role and the userData given to InitSelectRole.
    /// </summary>
    public delegate void ChooseFinishedCallback(int id, object userData);

    private ChooseFinishedCallback m_callBack;
    private object m_userData;

    private bool isOpen = false;
    private bool isMouseDown = false;
    private bool isHaveUI = false;

    /// <summary>
    /// Slot layouts: index 2 is the front position; 1 and 0 are the back positions used for model 1
    /// and model 0.
    /// </summary>
    private MyTransform[] m_transes = new MyTransform[3];
    private Vector3 m_downV3 = Vector3.zero;
    private Vector3 m_upV3 = Vector3.zero;
    private float m_axisX = 0;
    private MainRoleInfoItem m_lastSelectItem;
    private List<MainRoleInfoItem> m_mainRoleInfoList = new List<MainRoleInfoItem>();
    private Dictionary<string, GameObject> m_effectDic = new Dictionary<string, GameObject>();

    private GameObject m_camObj;
    private Camera m_cam;
    /// <summary>
    /// Index of the model currently in front, toggled between 0 and 1. It starts at 0 to match the
    /// initial front model.
    /// </summary>
    private int m_lastIndex;

    /// <summary>
    /// Creates a new GameObject named "SelectRoleMainLogic". SelectRoleWndComponent later finds
    /// this logic by that name.
    /// </summary>
    public static SelectRoleMainLogic CreateSelectRole()
    {
        SelectRoleMainLogic sm = (new GameObject() { name = "SelectRoleMainLogic" }).AddComponent<SelectRoleMainLogic>();
        return sm;
    }

    public void InitSelectRole(List<MainRoleInfoItem> mainRoleInfoList, Dictionary<string, GameObject> effectDic, ChooseFinishedCallback callBack, object userData)
    {
        // The camera is located by its scene object name. An AudioListener is added if the camera
        // lacks one.
        m_camObj = GameObject.Find("SelectRoleCamera");
        if (m_camObj != null)
        {
            if (m_camObj.GetComponent<AudioListener>() == null)
            {
                m_camObj.AddComponent<AudioListener>();
            }
            m_cam = m_camObj.GetComponent<Camera>();
            if (m_cam != null)
            {
                m_cam.enabled = true;
            }
        }
        initSome();
        m_mainRoleInfoList = mainRoleInfoList;
        adjustPositionToFront(0);
        m_effectDic = effectDic;
        m_callBack = callBack;
        m_userData = userData;

        Game.GetUIManager().OpenWnd(SelectRoleWnd.NAME, false, false, null, EUILayer.MaxLayer);
        SelectRoleWnd wnd = Game.GetUIManager().GetWnd(SelectRoleWnd.NAME) as SelectRoleWnd;
        wnd.PropSelectRoleMainLogic = this;
    }

    private void initSome()
    {
        // Loads slots 0, 1 and 2 from role-name rows 3, 4 and 5.
        fillByIndex(0, 3);
        fillByIndex(1, 4);
        fillByIndex(2, 5);
    }

    private void fillByIndex(int index, int id)
    {
        RoleNameBase roleNameBase = DBStore.instance.getRoleNameBase(id);
        if (roleNameBase != null)
        {
            // The row value needs at least nine comma-separated numbers: position xyz, Euler
            // angles xyz, then scale xyz. For example, "0,1,2,0,180,0,1,1,1" gives pos (0,1,2),
            // angle (0,180,0) and scale (1,1,1). A field that fails to parse becomes 0.
            string[] springArray = roleNameBase.Value.Split(',');
            m_transes[index] = new MyTransform();
            Vector3 v3 = new Vector3();
            float.TryParse(springArray[0], out v3.x);
            float.TryParse(springArray[1], out v3.y);
            float.TryParse(springArray[2], out v3.z);
            // Vector3 is a struct, so each assignment stores a copy and v3 can be reused for the
            // next triple.
            m_transes[index].pos = v3;
            float.TryParse(springArray[3], out v3.x); ;
            float.TryParse(springArray[4], out v3.y); ;
            float.TryParse(springArray[5], out v3.z);
            m_transes[index].angle = v3;
            float.TryParse(springArray[6], out v3.x); ;
            float.TryParse(springArray[7], out v3.y); ;
            float.TryParse(springArray[8], out v3.z);
            m_transes[index].scale = v3;
        }
    }

    /// <summary>
    /// Re-entry overload: it reloads slots, relinks the window and enables clicks at once, without
    /// touching the camera, models or callback.
    /// </summary>
    public void InitSelectRole()
    {
        initSome();
        Game.GetUIManager().OpenWnd(SelectRoleWnd.NAME, false, false, null, EUILayer.MaxLayer);
        SelectRoleWnd wnd = Game.GetUIManager().GetWnd(SelectRoleWnd.NAME) as SelectRoleWnd;
        wnd.PropSelectRoleMainLogic = this;

        isOpen = true;
    }

    private void adjustPositionToFront(int index)
    {
        // Acts only when exactly two roles are supplied. Index 0 puts model 0 in the front slot
        // and model 1 in slot 1, then selects male in the window. Index 1 puts model 1 in front
        // and model 0 in slot 0, then selects female.
        if (m_mainRoleInfoList != null && m_mainRoleInfoList.Count == 2)
        {
            m_lastSelectItem = m_mainRoleInfoList[index];
            adjust(index, 2, 1);
            if (index == 0)
            {
                adjust(1, 1, 0.5f);
                SelectRoleWnd wnd = Game.GetUIManager().GetWnd(SelectRoleWnd.NAME) as SelectRoleWnd;
                wnd.ClickMale();
            }
            else if (index == 1)
            {
                adjust(0, 0, 0.5f);
                SelectRoleWnd wnd = Game.GetUIManager().GetWnd(SelectRoleWnd.NAME) as SelectRoleWnd;
                wnd.ClickFemale();
            }
        }
    }

    /// <summary>
    /// Rotation snaps immediately, while position and scale tween linearly over 0.2 s. The move
    /// tween's oncomplete calls adjustComplete by name on this object, once per moved model, so
    /// twice per switch.
    /// </summary>
    private void adjust(int m_mainRoleInfoListIndex, int m_transesIndex, float material_Transparent_value)
    {
        Transform t = m_mainRoleInfoList[m_mainRoleInfoListIndex].modelObj.transform;
        t.localEulerAngles = m_transes[m_transesIndex].angle;
        Hashtable hTable = new Hashtable();
        hTable.Add("position", m_transes[m_transesIndex].pos);
        hTable.Add("time", 0.2f);
        hTable.Add("oncomplete", "adjustComplete");
        hTable.Add("oncompletetarget", gameObject);
        hTable.Add("easetype", iTween.EaseType.linear);
        iTween.MoveTo(m_mainRoleInfoList[m_mainRoleInfoListIndex].modelObj, hTable);
        hTable.Clear();
        hTable.Add("scale", m_transes[m_transesIndex].scale);
        hTable.Add("time", 0.2f);
        hTable.Add("easetype", iTween.EaseType.linear);
        iTween.ScaleTo(m_mainRoleInfoList[m_mainRoleInfoListIndex].modelObj, hTable);
    }

    /// <summary>
    /// Re-enables click handling only after a move tween has finished, then starts the front
    /// model's idle sequence.
    /// </summary>
    private void adjustComplete()
    {
        isOpen = true;
        StartCoroutine(playIdle());
    }

    private IEnumerator playIdle()
    {
        // Plays on the model at m_lastIndex. The rider needs "SpeIdle" and "Idle" clips, and the
        // mount needs "Choose" and "Idle" clips.
        Animation actorAnim = m_mainRoleInfoList[m_lastIndex].actorAnim;
        Animation mountAnim = m_mainRoleInfoList[m_lastIndex].mountAnim;
        actorAnim.CrossFade("SpeIdle");
        mountAnim.CrossFade("Choose");
        // Waits the length of the rider's SpeIdle clip before both models crossfade back to Idle.
        yield return new WaitForSeconds(actorAnim.GetClip("SpeIdle").length);
        actorAnim.CrossFade("Idle");
        mountAnim.CrossFade("Idle");
        yield break;
    }

    private void Update()
    {
        if (isOpen)
        {
            if (Input.GetMouseButtonUp(0))
            {
                // A release over UI is left to the UI, so tapping buttons does not also swap
                // models.
                isHaveUI = UI3DButton.isHandClickUI();
                if (!isHaveUI)
                {
                    ChangeRole();
                }
            }
        }
    }

    /// <summary>
    /// Also called by the window's sex buttons. The resulting tween calls back into
    /// SelectRoleWnd.ClickMale or ClickFemale, which updates the button highlight.
    /// </summary>
    public void ChangeRole()
    {
        m_lastIndex = m_lastIndex == 0 ? 1 : 0;
        isOpen = false;
        adjustPositionToFront(m_lastIndex);
    }

    public void ChooseRoleFinished()
    {
        // Removes any running iTween components first, so no pending tween keeps moving the models
        // or calls adjustComplete on this object after it is destroyed.
        foreach (MainRoleInfoItem info in m_mainRoleInfoList)
        {
            iTween[] itweens = info.modelObj.GetComponents<iTween>();
            if (itweens != null)
            {
                for (int i = 0; i < itweens.Length; i++)
                {
                    GameObject.Destroy(itweens[i]);
                }
            }
        }

        // Reports the front role recorded by the last adjustPositionToFront call. Nothing is
        // reported if no role was ever placed in front.
        if (m_callBack != null && m_lastSelectItem != null)
        {
            m_callBack(m_lastSelectItem.id, m_userData);
        }

        if (m_cam != null)
        {
            m_cam.enabled = false;
        }
        GameObject.Destroy(m_camObj);
        isOpen = false;
        GameObject.Destroy(this.gameObject);
    }

    /// <summary>
    /// Per-role data: id goes to the callback, modelObj is tweened, and the two Animation
    /// components drive playIdle.
    /// </summary>
    public class MainRoleInfoItem
    {
        public int id;
        public GameObject modelObj;
        public Animation actorAnim;
        public Animation mountAnim;
        public List<Renderer> rendererList;
    }

    /// <summary>
    /// One slot layout; the values are applied to a model as position, Euler angles and scale.
    /// </summary>
    public class MyTransform
    {
        public Vector3 pos;
        public Vector3 angle;
        public Vector3 scale;
    }
}
