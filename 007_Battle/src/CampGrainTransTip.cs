/*
 * Shows a reward tip for one of four car types, each opened by its own button.
 */
using UnityEngine;
using SanGuo.DB;

public class CampGrainTransTip : MonoBehaviour
{
    public CampResTip m_tip;
    public Vector3[] m_pos;
    public void Click_c1()
    {
        SeeMore(1);
    }

    public void Click_c2()
    {
        SeeMore(2);
    }

    public void Click_c3()
    {
        SeeMore(3);
    }

    public void Click_c4()
    {
        SeeMore(4);
    }

    private void SeeMore(int id)
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        m_tip.gameObject.SetActive(true);
        // The id picks the text key: id 1 gives CampGrainUI00000033 and id 4 gives
        // CampGrainUI00000036. The text is filled with that row's RewardNum and placed at
        // m_pos[id-1].
        string msg_key = string.Format("CampGrainUI000000{0}", 32 + id);
        string msg = Game.GetLanguageByKey(msg_key);
        CampGrain data = (CampGrain)DBStore.instance.getCampGrain(id);
        m_tip.ShowMsg(string.Format(msg, data.RewardNum));
        m_tip.SetPosition(m_pos[id - 1]);
    }
}
