/*
 * Panel for artifact conversion. Init wires the two select slots, the switch button and the
 * diamond cost. Clicking a slot opens the artifact selector with the other side's id and records
 * the side on the owning window, which later calls ShowInfo with both picks. The switch button is
 * enabled only when both sides are set; after a diamond check and a confirmation it sends an
 * inherit request from the source to the target.
 */
using UnityEngine;
using SanGuo.DB;
using CALNEREN.Interfaces;
using SanGuo.Protocol;

/// <summary>
/// 神器转换界面
/// </summary>
public class ArtifactSwitchWndComponent : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject switchBtn;

    public GameObject fromSelectItem;
    public GameObject toSelectItem;

    public GameObject fromInfoItem;
    public GameObject toInfoItem;

    private ArtifactProxy.EquipBase mFromEquip;
    private ArtifactProxy.EquipBase mToEquip;

    /// <summary>
    /// Default diamond cost, replaced by role base 166 in Init when the label and row exist.
    /// </summary>
    private int switchCost = 200;

    public UILabel costLabel;

    private ArtifactSwitchWnd mArtifactSwitchWnd;

    void Start()
    {
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn).onClick = delegate
            {
                Game.GetUIManager().CloseWnd(ArtifactSwitchWnd.NAME);
            };
        }
    }


    /// <summary>
    /// Assigning onClick replaces any earlier handler, so calling Init again does not stack
    /// listeners.
    /// </summary>
    public void Init(ArtifactSwitchWnd artifactSwitchWnd)
    {
        mArtifactSwitchWnd = artifactSwitchWnd;
        UIEventListener.Get(fromSelectItem).onClick = delegate
        {
            if (mToEquip != null)
            {
                // The selector argument is "0,0,2,id", where id is the other side's equipment id,
                // or 0 when that side is empty.
                Game.GetUIManager().OpenWnd(SelectArtifactWnd.NAME, true, true, string.Format("0,0,{0},{1}", 2, mToEquip.ServerEquipInfo.qwEquipId), EUILayer.MaxLayer);
            }
            else
            {
                Game.GetUIManager().OpenWnd(SelectArtifactWnd.NAME, true, true, string.Format("0,0,{0},{1}", 2, 0), EUILayer.MaxLayer);
            }
            // The side is recorded after the selector is opened; SetSelectEquipInfo reads it when
            // a pick comes back.
            mArtifactSwitchWnd.lastSelectSide = 1;

        };

        UIEventListener.Get(toSelectItem).onClick = delegate
        {
            if (mFromEquip != null)
            {
                Game.GetUIManager().OpenWnd(SelectArtifactWnd.NAME, true, true, string.Format("0,0,{0},{1}", 2, mFromEquip.ServerEquipInfo.qwEquipId), EUILayer.MaxLayer);
            }
            else
            {
                Game.GetUIManager().OpenWnd(SelectArtifactWnd.NAME, true, true, string.Format("0,0,{0},{1}", 2, 0), EUILayer.MaxLayer);
            }
            mArtifactSwitchWnd.lastSelectSide = 2;
        };

        //switch按钮添加事件
        if (switchBtn != null)
        {
            UIEventListener.Get(switchBtn).onClick = delegate
            {
                // Both sides must be set and the diamond check must pass before the confirmation
                // dialog opens.
                if (mFromEquip != null && mToEquip != null&&ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_DIAMOND,switchCost))
                {
                    ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00067", switchCost), delegate
                    {
                        // The source id goes in as the before equipment and the target id as the
                        // after equipment.
                        ArtifactProxy.SendReqInherit(new SanGuo.Protocol.NGReqEquipInherit { qwEquipIdInHeritBefore = mFromEquip.ServerEquipInfo.qwEquipId, qwEquipIdInheritAfter = mToEquip.ServerEquipInfo.qwEquipId });
                    });
                }
            };
        }


        SanGuo.DB.RoleBase baseInfo = DBStore.instance.getRoleBase(166);
        if (costLabel != null && baseInfo != null)
        {
            // Takes the text after the first colon, e.g. "a:300" gives 300; with no colon IndexOf
            // returns -1, so the whole string is used.
            string number =  baseInfo.Value.Substring(baseInfo.Value.IndexOf(":")+1);
            costLabel.text = string.Format("[b]{0}", number);
            switchCost = int.Parse(number);
        }

        ChangeSwitchBtnState();
    }

    /// <summary>
    /// A null side keeps what it showed before. With refresh set, each side's effect sprite is
    /// turned on and started unless it is already playing.
    /// </summary>
    public void ShowInfo(ArtifactProxy.EquipBase fromEquip, ArtifactProxy.EquipBase toEquip, bool refresh = false)
    {
        mFromEquip = fromEquip;
        mToEquip = toEquip;
        ChangeSwitchBtnState();
        if (fromEquip != null)
        {
            fromInfoItem.GetComponent<ArtifactInheritItemWnd>().h = 45f;
            fromInfoItem.GetComponent<ArtifactInheritItemWnd>().SetArtifact(fromEquip, 1f, true, false, false,10);
        }
        if (toEquip != null)
        {
            toInfoItem.GetComponent<ArtifactInheritItemWnd>().h = 45f;
            toInfoItem.GetComponent<ArtifactInheritItemWnd>().SetArtifact(toEquip, 1f, true, false, false,10);
        }
        if (refresh)
        {
            UISpriteAnimation fromEffect = PublicFunction.GetComponentByLocalPath<UISpriteAnimation>(fromInfoItem, "IconPar/Effect/Sprite");
            if (fromEffect != null)
            {
                fromEffect.gameObject.SetActive(true);
                if (!fromEffect.isPlaying)
                {
                    fromEffect.PlayUIEff();
                }


            }
            UISpriteAnimation toEffect = PublicFunction.GetComponentByLocalPath<UISpriteAnimation>(toInfoItem, "IconPar/Effect/Sprite");
            if (toEffect != null)
            {
                toEffect.gameObject.SetActive(true);
                if (!toEffect.isPlaying)
                {
                    toEffect.PlayUIEff();
                }
            }
            //显示特效
        }
    }

    /// <summary>
    /// When either side is missing, the button is drawn at 0.75 alpha and its collider is off, so
    /// it cannot be clicked.
    /// </summary>
    private void ChangeSwitchBtnState()
    {
        if (mFromEquip != null && mToEquip != null)
        {
            switchBtn.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
            switchBtn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            switchBtn.GetComponent<UISprite>().color = new Color(1f, 1f, 1f,0.75f);
            switchBtn.GetComponent<BoxCollider>().enabled = false;
        }
     }

}
