/*
 * Holds one grain car on the map: the point and route it uses, its server data, and the window
 * that shows its details when clicked.
 */
using UnityEngine;
using SanGuo.DB;

public class CampGrainSingleCar : MonoBehaviour
{
    public UILabel m_roleName;
    [HideInInspector]
    public int PosId; //出现在哪点
    [HideInInspector]
    public int LineIndex; //线路
    [HideInInspector]
    public SanGuo.Protocol.NGTCampGrainCar m_carInfo;
    private CampGrainWndComponent m_campGrainWndComponent;

    public void Init(SanGuo.Protocol.NGTCampGrainCar carInfo, CampGrainWndComponent camp, bool isSelf)
    {
        m_carInfo = carInfo;
        m_campGrainWndComponent = camp;
        // The player's own car name shows in green; every other car name shows in a beige tone.
        m_roleName.text = string.Format("[b]{0}{1}[-]", isSelf ? "[00ff00]" : "[e9dfb8]", m_carInfo.roleName);
    }

    /// <summary>
    /// Matches this car by its owner's role id. Returns false while no car data is set.
    /// </summary>
    public bool CheckTimeOut(uint roleId)
    {
        if (m_carInfo != null && roleId == m_carInfo.roleId)
        {
            return true;
        }
        return false;
    }

    public void ClickSeeMore()
    {
        if (m_campGrainWndComponent != null && m_carInfo != null)
        {
            Game.GetAudioManager().PlayUIAudio(1001);
            m_campGrainWndComponent.SeeCarInfo(m_carInfo);
        }
    }
}
