/*
 * Fills one card describing another player's grain car: level, power, name, times robbed, the car
 * type's title and reward count from the CampGrain table, the owner's avatar, and one icon per
 * hero up to the number of slots. Init can run again on the same card because it first destroys
 * the hero icons and avatar left from the previous call. If the proxy has no entry for the car's
 * role, the card hides itself. ClickRob hands the car to the owning window component, and OnClose
 * removes the icons and hides the card.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;
using CALNEREN.Patterns;


public class CampGrainOtherCar : MonoBehaviour
{
    // 称号
    public UILabel m_title;

    // 等级
    public UILabel m_lv;

    // 战力
    public UILabel m_fightValue;

    // 被抢次数
    public UILabel m_robbedCount;

    //剩余次数
    public UILabel m_remainCount;

    // 名字
    public UILabel m_name;

    // 自身头像父节点
    public UISprite m_iconParent;

    // 头像父节点
    public UISprite[] m_heroIconParents;

    // 父类
    private CampGrainWndComponent m_campGrainWndComponent;

    // 类型数据
    private NGTCampGrainCar m_car;

    // 自身头像
    GameObject m_icon;

    // 武将头像
    List<GameObject> m_heroIcons = new List<GameObject>();



    //      总函数总入口 
    public void Init(NGTCampGrainCar car, CampGrainWndComponent camp)
    {
        // The car and parent are stored first; ClickRob forwards only once both are set.
        m_car = car;
        m_campGrainWndComponent = camp;
        destroyHeroIcons();

        m_lv.text = string.Format("[b]{0}", m_car.level);
        m_fightValue.text = string.Format("[b]{0}", m_car.battlePower);
        m_name.text = string.Format("[b]{0}", m_car.roleName);
        m_robbedCount.text = string.Format("[b]{0}", m_car.robbedCount);
        CampGrain mCampGrainData;
        mCampGrainData = DBStore.instance.getCampGrain(car.carId);
        m_title.text = string.Format("[b]{0}", Game.GetLanguageByKey(mCampGrainData.GrainName));
        // The remaining count comes from the table row for the car type, not from the car itself.
        m_remainCount.text = string.Format("[b]{0}", mCampGrainData.RobRewardNum);
        
        DestroyImmediate(m_icon);
        CampGrainProxy mCampGrainProxy = Facade.Instance.RetrieveProxy(CampGrainProxy.NAME) as CampGrainProxy;

        m_icon = null;
        if (m_icon == null)
        {
            // For a role missing from campGrainDic, the hero icons are removed and the card is
            // hidden; the labels set above are left as they are.
            if (!mCampGrainProxy.campGrainDic.ContainsKey(m_car.roleId))
            {
                destroyHeroIcons();
                gameObject.SetActive(false);
                return;
            }
            m_icon = Game.GetResourceManager().GetIconByKey(null, (int)mCampGrainProxy.campGrainDic[m_car.roleId].avatarId, IconType.HeroIcon, 10, IconSize.Fine);
            if (m_icon != null)
            {
                // The slot's placeholder sprite is disabled, and the icon is parented with a
                // zeroed local transform so it sits exactly in the slot.
                m_iconParent.enabled = false;
                m_icon.GetComponent<UIIconManager>().SetPlayerIcon((int)mCampGrainProxy.campGrainDic[m_car.roleId].avatarId, 
                                                                   mCampGrainProxy.campGrainDic[m_car.roleId].campTitle);   

                Transform tf = m_icon.transform;
                tf.parent = m_iconParent.gameObject.transform;                
                tf.localPosition = Vector3.zero;
                tf.localRotation = Quaternion.identity;
                tf.localScale = Vector3.one;
            }
        }

        for (int i = 0; i < m_heroIconParents.Length; i++)
        {
            // Every slot's placeholder is disabled, including slots that get no hero.
            m_heroIconParents[i].enabled = false;
        }
        for (int i = 0; i < m_car.heros.Count; i++)
        {
            // Heroes beyond the slot count are skipped. An icon is added for each remaining hero
            // even when it is null, so m_heroIcons[i] always lines up with slot i.
            if (i < m_heroIconParents.Length)
            {
                m_heroIcons.Add(Game.GetResourceManager().GetIconByKey(null, (int)m_car.heros[i].dwFashionId, IconType.HeroIcon, 10, IconSize.Thick));
                if (m_heroIcons[i] != null)
                {
                    m_heroIcons[i].GetComponent<UIIconManager>().SetNewHeroLv(m_car.heros[i].level);
                    m_heroIcons[i].GetComponent<UIIconManager>().SetStar(m_car.heros[i].star);
                    m_heroIcons[i].GetComponent<UIIconManager>().SetNewHeroQuantity(m_car.heros[i].grade);
                    Transform tf = m_heroIcons[i].transform;
                    tf.parent = m_heroIconParents[i].gameObject.transform;
                    tf.localPosition = Vector3.zero;
                    tf.localRotation = Quaternion.identity;
                    tf.localScale = Vector3.one;
                }
            }
        } 
    }

    public void OnClose()
    {
        Game.GetAudioManager().PlayUIAudio(1001, 0);        // 播放按钮音效

        destroyHeroIcons();
        this.gameObject.SetActive(false);
    }

    private void destroyHeroIcons()
    {
        // Destroys each icon in reverse order before clearing the list, so a following Init starts
        // from empty.
        for (int i = m_heroIcons.Count - 1; i >= 0; i--)
        {
            DestroyImmediate(m_heroIcons[i]);
            m_heroIcons[i] = null;
        }
        m_heroIcons.Clear();
    }

    public void ClickRob()
    {
        if (m_campGrainWndComponent != null && null != m_car)
        {
            Game.GetAudioManager().PlayUIAudio(1001, 0);        // 播放按钮音效

            m_campGrainWndComponent.ClickRob(m_car);
        }
    }
}
