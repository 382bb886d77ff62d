/*
 * Lets the player choose one of four grain car types and start a transport. Init shows each type's
 * price from CampGrain rows 1 to 4 and marks the given car as chosen. The Click_c handlers change
 * the choice. ClickStartTrans hands the choice to the window, hides the panel, and records a
 * diamond spend for types 2 to 4.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Patterns;

public class CampGrainTrans : MonoBehaviour
{
    public UISprite[] m_masks;
    public UILabel m_needMoney_1;
    public UILabel m_needMoney_2;
    public UILabel m_needMoney_3;
    public UILabel m_needMoney_4;
    public string m_selectName;
    public string m_comonName;
    private CampGrainWndComponent m_campGrainWndComponent;
    /// <summary>
    /// Currently chosen car type, 1 to 4, matching the CampGrain row ids and the mask order.
    /// </summary>
    private ushort m_carId;
    public void Init(CampGrainWndComponent camp, ushort carId)
    {
        PlayerProxy playerProxy = new PlayerProxy();
        PlayerBaseInfo playerInfo = new PlayerBaseInfo();
        playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        playerInfo = playerProxy.playerBaseInfo;
        m_campGrainWndComponent = camp;
        CampGrain campGrain = DBStore.instance.getCampGrain(2);
        m_needMoney_2.text = string.Format("[b]{0}", campGrain.PayNum);
        campGrain = DBStore.instance.getCampGrain(3);
        m_needMoney_3.text = string.Format("[b]{0}", campGrain.PayNum);
        campGrain = DBStore.instance.getCampGrain(4);
        m_needMoney_4.text = string.Format("[b]{0}", campGrain.PayNum);
        campGrain = DBStore.instance.getCampGrain(1);
        // Only type 1's price is coloured by affordability: dark when the player's silver covers
        // it, red when it does not.
        if (playerInfo.silver >= campGrain.PayNum)
        {
            m_needMoney_1.text = string.Format("[b][4E3922]{0}", campGrain.PayNum);
        }
        else
        {
            m_needMoney_1.text = string.Format("[b][C00000]{0}", campGrain.PayNum);
        }

        selectMask(carId);
    }

    private void selectMask(ushort carId)
    {
        m_carId = carId;
        for (int i = 0; i < m_masks.Length; i++)
        {
            // Mask i belongs to car type i+1. The chosen mask gets m_comonName and the rest get
            // m_selectName.
            m_masks[i].spriteName = carId == i+1 ? m_comonName : m_selectName;
        }
    }

    public void Click_c1()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        selectMask(1);
    }

    public void Click_c2()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        selectMask(2);
    }

    public void Click_c3()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        selectMask(3);
    }

    public void Click_c4()
    {
        Game.GetAudioManager().PlayUIAudio(1001);
        selectMask(4);
    }

	public void ClickClose()
    {
        Game.GetAudioManager().PlayUIAudio(700007);
        this.gameObject.SetActive(false);
    }

    public void ClickStartTrans()
    {
        if (m_campGrainWndComponent != null)
        {
            CampGrain campGrain = DBStore.instance.getCampGrain(1);
            // For type 1, PlayerInfoCheck decides whether to continue. When it returns false,
            // nothing is sent and the panel stays open.
            if (m_carId == 1 && !ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, campGrain.PayNum))
            {
                return;
            }
            Game.GetAudioManager().PlayUIAudio(1001);
            // Sends the start request, hides this panel, then calls the window's
            // OnClickUpdateGrainCar1.
            m_campGrainWndComponent.ClickStartTrans(m_carId);
            int cost = 0;
            this.gameObject.SetActive(false);
            m_campGrainWndComponent.OnClickUpdateGrainCar1();
            // Type 1 records no diamond use. Types 2, 3 and 4 record 50, 60 and 100, and any other
            // id records 0.
            if (m_carId == 1)
            {
                return;
            }
            else if (m_carId == 2)
            {
                cost = 50;
            }
            else if (m_carId == 3)
            {
                cost = 60;
            }
            else if (m_carId == 4)
            {
                cost = 100;
            }
            PlayerProxy playerProxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
            playerProxy.SetDiamondUse(PlayerProxy.DiamondUse.CAMP_TRANSPORT_FOOD, 1, cost);
        }
        else
        {
            Debug.LogWarning("m_campGrainWndComponent == null");
        }
    }
}
