/*
 * Places NGUI markers over 3D objects in the main city. Each position comes from projecting a
 * world transform through m_cam with Util.CaculateNguiPos, and is written to a UI transform's
 * localPosition with z set to 0. ShowDoorplateUpdate handles a whole set of doorplates by index,
 * and the two speaking methods place a single bubble with fixed offsets. All of them share the
 * lazily cached UI root height.
 */
using UnityEngine;

public class MajorDoorplate : MonoBehaviour {
    public Camera m_cam;
    public GameObject[] m_arenaMans;
    public Transform[] m_armTs;
    public Transform m_eatBunT;

    public Vector2[] majorDoorplateOffsets;
    public Transform[] m_modelTransforms;

    private int uiRootSizeY;

    Vector2 tmpV2 = Vector2.zero;

    Vector3 tmpV3 = Vector3.zero;

    /// <summary>
    /// Works by index over parallel arrays: UI i uses m_modelTransforms[i] and
    /// majorDoorplateOffsets[i], so both arrays must be at least as long as doorplateUIs.
    /// </summary>
    public void ShowDoorplateUpdate(Transform[] doorplateUIs)
    {
        for (int i = 0; i < doorplateUIs.Length;i++ )
        {
            tmpV2 = Util.CaculateNguiPos(m_cam, m_modelTransforms[i], majorDoorplateOffsets[i], PropUiRootSizeY);

            tmpV3.x = tmpV2.x;
            tmpV3.y = tmpV2.y;
            tmpV3.z = 0;

            doorplateUIs[i].localPosition = tmpV3;
        }
    }

    /// <summary>
    /// Reads the UI root height once and caches it. A cached 0 means it has not been read yet, so a
    /// real height of 0 is queried again on every access.
    /// </summary>
    int PropUiRootSizeY
    {
        get
        {
            if (uiRootSizeY == 0)
            {
                uiRootSizeY = (int)Game.GetUIRootSize().y;
            }

            return uiRootSizeY;
        }
    }

    public void OpenArenaNPCMen()
    {
        for(int i = 0; i < m_arenaMans.Length; i++)
        {
            m_arenaMans[i].SetActive(true);
        }
    }

    /// <summary>
    /// index selects the arms NPC in m_armTs; the bubble is offset by (240, -120).
    /// </summary>
    public void ShowArmsNPCSpeaking(Transform t,int index)
    {
        tmpV2 = Util.CaculateNguiPos(m_cam, m_armTs[index], new Vector2(240f, -120f), PropUiRootSizeY);

        tmpV3.x = tmpV2.x;
        tmpV3.y = tmpV2.y;
        tmpV3.z = 0;

        t.localPosition = tmpV3;
    }

    /// <summary>
    /// Places the bubble over m_eatBunT, offset by (0, 100).
    /// </summary>
    public void ShowEatBunSpeaking(Transform t)
    {
        tmpV2 = Util.CaculateNguiPos(m_cam, m_eatBunT, new Vector2(0, 100), PropUiRootSizeY);

        tmpV3.x = tmpV2.x;
        tmpV3.y = tmpV2.y;
        tmpV3.z = 0;

        t.localPosition = tmpV3;
    }
}
