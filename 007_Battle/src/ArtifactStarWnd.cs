/*
 * Drives the artifact star-upgrade panel. SetStarData is the entry point: it stores the equipment,
 * fills the star sprites, shows the cost items and silver for the next star, sets the success-rate
 * text and refreshes the progress bar. The bar is either set at once or animated by iTween through
 * percentSprEff and OverPercentSprEff. Clicking a cost icon switches the star type between 1 and
 * 2, and the type decides which cost set is checked and sent. The upgrade handlers check the
 * strengthen level and item counts, then send NGReqEquipStar, sometimes after a confirmation
 * dialog.
 */
using System;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class ArtifactStarWnd : MonoBehaviour
{
    public UISprite[] starS;

    /// <summary>
    /// MSGIcon parses this object's name as the star type, so the two parents must be named with
    /// integers (1 and 2 for the branches in ShowSuccess).
    /// </summary>
    public GameObject iconPar1; 
    public GameObject iconPar2; 

    public UILabel consume;     //消耗

    public UISprite percentSpr;
    public UILabel percentLab;
    public UILabel prompt;
    public UILabel success;

    public GameObject starBtn;          
    public GameObject autoStarBtn;   
    /// <summary>
    /// Holds the equipment set by SetStarData; every handler reads its dwStar and equip id from
    /// here.
    /// </summary>
    private ArtifactProxy.EquipBase mEquipBase;
    /// <summary>
    /// Cost icon instances, passed back into GetIconByKey on each refresh and replaced by what it
    /// returns.
    /// </summary>
    GameObject go;
    GameObject go1;

    public GameObject[] openStar;

    bool bl = false;
    /// <summary>
    /// Bar value currently shown, in raw units; the next animation starts from it.
    /// </summary>
    int cSum = 0;
    /// <summary>
    /// Latest value passed to ShowStarBenediction, copied into cSum after each send.
    /// </summary>
    int nSum = 0;
    /// <summary>
    /// Set on a direct send so repeated clicks send only one request; only SetStarData clears it.
    /// </summary>
    bool msgBL = false;

    /// <summary>
    /// Selected star type, 1 or 2 from ShowSuccess, or 0 when an icon parent name is not an
    /// integer; it is sent as dwStarType.
    /// </summary>
    int type = 1;

    void Start()
    {
        UIEventListener.Get(starBtn).onClick = MSGUpgradeStar;
        UIEventListener.Get(autoStarBtn).onClick = MSGAutoUpgradeStar;
    }

    void Update()
    {

    }

    /// <summary>
    /// Pass bl true to animate the bar from cSum to the new value instead of setting it at once.
    /// </summary>
    public void SetStarData(ArtifactProxy.EquipBase equipBase, bool bl = false)
    {
        mEquipBase = equipBase;

        // Clearing msgBL at the end lets the next upgrade click send again once fresh server data
        // arrives.
        ShowStar((int)equipBase.ServerEquipInfo.dwStar);

        ShowItemIcon(equipBase, bl);
        ShowSuccess(type);
        msgBL = false;
    }

    /// <summary>
    /// 显示星级
    /// </summary>
    /// <param name="star"></param>
    void ShowStar(int star)
    {
        // Fills the first star slots and leaves the rest empty, e.g. star 3 with 5 sprites fills
        // indexes 0 to 2; a star at or above the array length fills every sprite.
        for (int i = 0; i < starS.Length; i++)
        {
            if (i < star)
            {
                starS[i].spriteName = "SG_UI_ACustomsPass_Star";
            }
            else
            {
                starS[i].spriteName = "SG_UI_ACustomsPass_StarK";
            }
        }
    }

    /// <summary>
    /// 显示物品图标和数量
    /// </summary>
    /// <param name="info"></param>
    /// <param name="bl"></param>
    void ShowItemIcon(ArtifactProxy.EquipBase info, bool bl)
    {
        PlayerBagProxy dataProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        // Costs come from the table row for the next star (dwStar + 1); a null row hides both
        // icons and leaves the silver label and bar unchanged.
        ArtifactStar artifactStar = DBStore.instance.getArtifactStarbyTypeAndStar(info.Artifact.StarId, (int)info.ServerEquipInfo.dwStar + 1);
        PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        if (artifactStar != null)
        {
            if (artifactStar.CostItem.Count > 0)
            {
                // Only the first entry of each cost list is shown; the label reads owned/needed.
                go = Game.GetResourceManager().GetIconByKey(go, artifactStar.CostItem[0].id, IconType.ItemIcon, 10, IconSize.Thick);
                go.transform.parent = iconPar1.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;

                UILabel num = PublicFunction.GetComponentByLocalPath<UILabel>(iconPar1, "Num");
                num.text = string.Format("[b]{0}/{1}", dataProxy.GetItemCountByID(artifactStar.CostItem[0].id), artifactStar.CostItem[0].count);

                // Brown when the player has enough and red when short, e.g. 3/5 turns red.
                if (dataProxy.GetItemCountByID(artifactStar.CostItem[0].id) >= artifactStar.CostItem[0].count)
                {
                    num.color = new Color32(89, 65, 49, 255);
                }
                else
                {
                    num.color = Color.red;
                }
                UIEventListener.Get(go).onClick = MSGIcon;

                iconPar1.gameObject.SetActive(true);
            }
            else
            {
                iconPar1.gameObject.SetActive(false);
            }

            if (artifactStar.CostItem2.Count > 0)
            {
                go1 = Game.GetResourceManager().GetIconByKey(go1, artifactStar.CostItem2[0].id, IconType.ItemIcon, 10, IconSize.Thick);
                go1.transform.parent = iconPar2.transform;
                go1.transform.localScale = Vector3.one;
                go1.transform.localPosition = Vector3.zero; 

                UILabel num = PublicFunction.GetComponentByLocalPath<UILabel>(iconPar2, "Num");
                num.text = string.Format("[b]{0}/{1}", dataProxy.GetItemCountByID(artifactStar.CostItem2[0].id), artifactStar.CostItem2[0].count);

                if (dataProxy.GetItemCountByID(artifactStar.CostItem2[0].id) >= artifactStar.CostItem2[0].count)
                {
                    num.color = new Color32(89, 65, 49, 255);
                }
                else
                {
                    num.color = Color.red;
                }
                UIEventListener.Get(go1).onClick = MSGIcon;

                iconPar2.gameObject.SetActive(true);
            }
            else
            {
                iconPar2.gameObject.SetActive(false);
            }

            if (artifactStar.CostResourse.Count > 0)
            {
                // Compares the first resource cost with the player's silver.
                if (artifactStar.CostResourse[0].count <= player.silver)
                {
                    consume.color = new Color32(89, 65, 49, 255);
                }
                else
                {
                    consume.color = Color.red;
                }
                consume.text = string.Format("[b]{0}", artifactStar.CostResourse[0].count);
            }
            else
            {
                consume.color = new Color32(89, 65, 49, 255);
                consume.text = string.Format("[b]{0}", 0);
            }

            ShowStarBenediction((int)mEquipBase.ServerEquipInfo.dwStarBenediction, bl);
        }
        else
        {
            iconPar1.gameObject.SetActive(false);
            iconPar2.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The collider is on only when value is exactly 1, so 0.2 makes the button unclickable. Alpha
    /// goes to the button and its direct children only, and labels get an outline only at full
    /// alpha.
    /// </summary>
    void SetStarUpBtnAlpha(float value, GameObject btn)
    {
        if (value == 1f)
        {
            btn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            btn.GetComponent<BoxCollider>().enabled = false;
        }
        if (btn.GetComponent<UIWidget>() != null)
        {
            btn.GetComponent<UIWidget>().alpha = value;
        }
        for (int i = 0; i < btn.transform.childCount; i++)
        {
            GameObject child = btn.transform.GetChild(i).gameObject;
            if (child.GetComponent<UIWidget>() != null)
            {
                child.GetComponent<UIWidget>().alpha = value;

                if (child.GetComponent<UILabel>() != null)
                {
                    if (value >= 1)
                    {
                        child.GetComponent<UILabel>().effectStyle = UILabel.Effect.Outline;
                    }
                    else
                    {
                        child.GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
                    }
                }

            }
        }
    }

    /// <summary>
    /// nSum always takes the new value. Without bl, cSum snaps to it and the bar width is 300 times
    /// sum divided by the integer read from role base 169, e.g. 250 over 1000 gives 25% and width
    /// 75.
    /// </summary>
    void ShowStarBenediction(int sum, bool bl)
    {
        nSum = sum;
        if (!bl)
        {
            cSum = sum;
            nSum = sum;
            int _num = int.Parse(DBStore.instance.getRoleBase(169).Value);
            // This path formats the float ratio, while the tween callbacks cut it to an int.
            percentLab.text = string.Format("[b]{0}%", ((float)sum / _num) * 100);
            percentSpr.SetDimensions((int)(300 * ((float)sum / _num)), 22);
        }
        else
        {
            // Stops the running tween by name so two tweens never drive the bar at once.
            Component[] components = gameObject.GetComponents(typeof(iTween));
            if (components.Length > 0)
                iTween.StopByName(gameObject, "ShowSuccessEff");
            // Tweens from cSum to sum over 0.5 seconds, calling percentSprEff each frame and
            // OverPercentSprEff with sum at the end.
            iTween.ValueTo(gameObject, iTween.Hash("name", "ShowSuccessEff", "from", cSum, "to", sum, "time", 0.5f, "onupdate", "percentSprEff", "oncomplete", "OverPercentSprEff", "oncompleteparams",sum));
        }
    }

    /// <summary>
    /// 显示成功率
    /// </summary>
    void ShowSuccess(int y)
    {
        UISprite n1 = PublicFunction.GetComponentByLocalPath<UISprite>(iconPar1, "Sprite/Sprite");
        UISprite n2 = PublicFunction.GetComponentByLocalPath<UISprite>(iconPar2, "Sprite/Sprite");

        // Does nothing when there is no next-star row or when y is neither 1 nor 2.
        ArtifactStar artifactStar = DBStore.instance.getArtifactStarbyTypeAndStar(mEquipBase.Artifact.StarId, (int)mEquipBase.ServerEquipInfo.dwStar + 1);
        if (artifactStar != null)
        {
            if (y == 1)
            {
                // Type 1 shows SuccessRate divided by 1000, marks the first icon, dims and
                // disables the auto button and hides the openStar objects.
                success.text = Game.GetLanguageByKey("Artifact00019", artifactStar.SuccessRate / 1000);
                n1.gameObject.SetActive(true);
                n2.gameObject.SetActive(false);

                SetStarUpBtnAlpha(0.2f, autoStarBtn);

                for (int i = 0; i < openStar.Length; i++)
                {
                    openStar[i].gameObject.SetActive(false);
                }
            }
            else if (y == 2)
            {
                // Type 2 uses SuccessRate2, marks the second icon, enables the auto button and
                // shows openStar.
                success.text = Game.GetLanguageByKey("Artifact00019", artifactStar.SuccessRate2 / 1000);
                n1.gameObject.SetActive(false);
                n2.gameObject.SetActive(true);

                SetStarUpBtnAlpha(1, autoStarBtn);

                for (int i = 0; i < openStar.Length; i++)
                {
                    openStar[i].gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Per-frame tween callback; it stores the shown value in cSum so an interrupted tween restarts
    /// from where the bar stopped.
    /// </summary>
    void percentSprEff(float vale)
    {
        int _num = int.Parse(DBStore.instance.getRoleBase(169).Value);
        percentSpr.SetDimensions((int)(300 * (vale / _num)), 22);
        percentLab.text = string.Format("[b]{0}%", (int)((vale / _num) * 100));
        cSum = (int)vale;
    }

    void OverPercentSprEff(System.Object value)
    {
        // iTween passes the final sum boxed as an object, so it is read back through its string
        // form.
        cSum = int.Parse(value.ToString());
        int _num = int.Parse(DBStore.instance.getRoleBase(169).Value);
        percentSpr.SetDimensions((int)(300 * ((float)cSum / _num)), 22);
        percentLab.text = string.Format("[b]{0}%", (int)(((float)cSum / _num) * 100));
    }

    /// <summary>
    /// 物品图标
    /// </summary>
    /// <param name="go"></param>
    void MSGIcon(GameObject go)
    {
        type = 0;
        // TryParse writes 0 when the name is not an integer; ShowSuccess then changes nothing and
        // type stays 0.
        int.TryParse(go.transform.parent.name, out type);
        ShowSuccess(type);
    }

    /// <summary>
    /// 升星
    /// </summary>
    /// <param name="go"></param>
    void MSGUpgradeStar(GameObject go)
    {
        PlayerBagProxy dataProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        ArtifactStar artifactStar = DBStore.instance.getArtifactStarbyTypeAndStar(mEquipBase.Artifact.StarId, (int)mEquipBase.ServerEquipInfo.dwStar + 1);

        // At the maximum star there is no next star row, so nothing is sent.
        if (artifactStar == null)
            return;
        // The strengthen level must reach the row's RequiredStrengthenLevel before any cost is
        // checked.
        if (mEquipBase.ServerEquipInfo.dwStrength >= artifactStar.RequiredStrengthenLevel)
        {
            if (type == 1)
            {
                if (dataProxy.GetItemCountByID(artifactStar.CostItem[0].id) >= artifactStar.CostItem[0].count)
                {
                    // At or above the star read from role base 195, the player confirms first;
                    // SendUpgradeStar then runs without the msgBL guard.
                    if (mEquipBase.ServerEquipInfo.dwStar >= int.Parse(DBStore.instance.getRoleBase(195).Value))
                    {
                        ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00131"), SendUpgradeStar);
                    }
                    else
                    {
                        if (!msgBL)
                        {
                            msgBL = true;
                            SendUpgradeStar();
                        }
                    }
                }
                else
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000025"));
                }
            }
            else
            {
                // Any type other than 1 is checked against the second cost item.
                if (dataProxy.GetItemCountByID(artifactStar.CostItem2[0].id) >= artifactStar.CostItem2[0].count)
                {
                    if (!msgBL)
                    {
                        msgBL = true;
                        ArtifactProxy.SendReqEquipStar(new NGReqEquipStar
                        {
                            qwEquipId = mEquipBase.ServerEquipInfo.qwEquipId,
                            dwStarType = (uint)type,
                            dwCurrentStar = mEquipBase.ServerEquipInfo.dwStar
                        });
                        // Takes the latest known value as the starting point for the animated
                        // refresh after the server replies.
                        cSum = nSum;
                    }
                }
                else
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000025"));
                }
            }
        }
        else
        {
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Artifact00023", artifactStar.RequiredStrengthenLevel));
        }
    }

    /// <summary>
    /// Sends the current type and current star for the stored equipment.
    /// </summary>
    void SendUpgradeStar()
    {
        ArtifactProxy.SendReqEquipStar(new NGReqEquipStar
        {
            qwEquipId = mEquipBase.ServerEquipInfo.qwEquipId,
            dwStarType = (uint)type,
            dwCurrentStar = mEquipBase.ServerEquipInfo.dwStar
        });
        cSum = nSum;
    }

    /// <summary>
    /// 自动升星
    /// </summary>
    /// <param name="go"></param>
    void MSGAutoUpgradeStar(GameObject go)
    {
        PlayerBagProxy dataProxy = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
        ArtifactStar artifactStar = DBStore.instance.getArtifactStarbyTypeAndStar(mEquipBase.Artifact.StarId, (int)mEquipBase.ServerEquipInfo.dwStar + 1);

        if (artifactStar == null)
            return;

        if (mEquipBase.ServerEquipInfo.dwStrength >= artifactStar.RequiredStrengthenLevel)
        {
            // Sends nothing when the next-star row lists no resource cost.
            if (artifactStar.CostResourse.Count > 0)
            {
                // The first resource cost is checked against gold before the item count for the
                // selected type.
                if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_GOLD, artifactStar.CostResourse[0].count, false))
                {
                    if (type == 1)
                    {
                        if (dataProxy.GetItemCountByID(artifactStar.CostItem[0].id) >= artifactStar.CostItem[0].count)
                        {
                            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00129"), SendAutoUpgradeStar);
                        }
                        else
                        {
                            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000025"));
                        }
                    }
                    else
                    {
                        if (dataProxy.GetItemCountByID(artifactStar.CostItem2[0].id) >= artifactStar.CostItem2[0].count)
                        {
                            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("Artifact00129"), SendAutoUpgradeStar);
                        }
                        else
                        {
                            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("EquipUI000025"));
                        }
                    }
                }
                else
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Artifact00023", artifactStar.RequiredStrengthenLevel));
                }
            }
        }
    }

    /// <summary>
    /// Auto upgrade always sends star type 3, whatever type is selected.
    /// </summary>
    void SendAutoUpgradeStar()
    {
        ArtifactProxy.SendReqEquipStar(new NGReqEquipStar
        {
            qwEquipId = mEquipBase.ServerEquipInfo.qwEquipId,
            dwStarType = 3,
            dwCurrentStar = mEquipBase.ServerEquipInfo.dwStar
        });
        cSum = nSum;
    }
}
