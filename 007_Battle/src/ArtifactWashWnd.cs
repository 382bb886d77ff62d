/*
 * Wash panel of the artifact window. It lists the artifact's current wash properties, shows what
 * each of three wash tiers costs, and lets the player pick a tier and either wash once or open
 * auto-wash. SetWash is the entry point, and it stores the artifact first because ShowProperty
 * reads mEquipBase when no properties exist yet. The chosen tier is kept in type: clicking a cost
 * icon sets it through MSGConsumeItem and SetType, and it is sent with the wash request or passed
 * to the auto-wash window.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArtifactWashWnd : MonoBehaviour {

    public GameObject iconPar;

    /// <summary>
    /// Property name labels, one per row. Each has a child "Value" label that shows the number.
    /// </summary>
    public UILabel[] propertyS;  //3个属性
    public GameObject consumeIconPar1;
    public GameObject consumeIconPar2;
    public GameObject consumeIconPar3;
    public UILabel consume;

    /// <summary>
    /// Artifact last passed to SetWash. The send handlers read its equip id from here.
    /// </summary>
    ArtifactProxy.EquipBase mEquipBase;
    /// <summary>
    /// Cost icons of the three tiers, passed back into GetIconByKey on every refresh.
    /// </summary>
    GameObject go1;
    GameObject go2;
    GameObject go3;
    GameObject artifactIcon;

    public GameObject washBtn;
    public GameObject autoWashBtn;
    /// <summary>
    /// Selected tier. It survives later SetWash calls, so a refresh keeps the last selection.
    /// </summary>
    int type = 1;

    // Use this for initialization
	void Start () 
    {
        // The wash buttons are wired once here, while the cost icons get their click handler again
        // on every refresh.
        UIEventListener.Get(washBtn).onClick = MSGWash;
        UIEventListener.Get(autoWashBtn).onClick = AutoMSGWash;
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// Redraws the whole panel: properties, costs, artifact icon and tier highlight.
    /// </summary>
    public void SetWash(ArtifactProxy.EquipBase equipBase)
    {
        mEquipBase = equipBase;
        ShowProperty(equipBase.ServerEquipInfo.vecSteelInfo);
       
        ShowConsumeIcon(equipBase);
        ShowArtifactIcon(equipBase);
        // Reapplies the stored tier so the highlight matches type after the icons are rebuilt.
        SetType(type);
    }
    /// <summary>
    /// Shows up to propertyS.Length rows and hides the rest. For example, with 3 labels and 2
    /// properties, rows 0 and 1 are filled and row 2 is hidden.
    /// </summary>
    void ShowProperty(List<SanGuo.Protocol.StEquipIdCount> info)
    {
        if (info.Count > 0)
        {
            for (int i = 0; i < propertyS.Length; i++)
            {
                if (i < info.Count)
                {
                    UILabel lb = PublicFunction.GetComponentByLocalPath<UILabel>(propertyS[i].gameObject, "Value");
                    propertyS[i].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)info[i].dwId).name);
                    lb.text = string.Format("[b]{0}", info[i].dwCount);
                    propertyS[i].gameObject.SetActive(true);
                }
                else
                {
                    propertyS[i].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // With no wash properties yet, the names come from the tier-1 list WashId1 and every
            // value reads 0.
            for (int i = 0; i < propertyS.Length; i++)
            {
                if (i < mEquipBase.Artifact.WashId1.Count)
                {
                    UILabel lb = PublicFunction.GetComponentByLocalPath<UILabel>(propertyS[i].gameObject, "Value");
                    propertyS[i].text = Game.GetLanguageByKey(CommonDefine.PropertyType(mEquipBase.Artifact.WashId1[i].id).name);
                    lb.text = string.Format("[b]{0}", 0);
                    propertyS[i].gameObject.SetActive(true);
                }
                else
                {
                    propertyS[i].gameObject.SetActive(false);
                }
            }
        }
      
    }
    /// <summary>
    /// Builds each tier's cost display from the ArtifactWash record found by the count of that
    /// tier's first entry. A tier whose list is empty or that has no cost item gets its slot
    /// hidden, and only tier 1 also updates the silver cost label.
    /// </summary>
    void ShowConsumeIcon(ArtifactProxy.EquipBase info )
    {
        PlayerBagProxy playerBagProxy = (PlayerBagProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME);
        PlayerProxy playerProxy = (PlayerProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME);
        if (info.Artifact.WashId1.Count > 0)
        {
            SanGuo.DB.ArtifactWash washInfo1 = SanGuo.DB.DBStore.instance.getArtifactWash(info.Artifact.WashId1[0].count);

            if (washInfo1.CostItem.Count > 0)
            {
                go1 = Game.GetResourceManager().GetIconByKey(go1, washInfo1.CostItem[0].id, IconType.ItemIcon, 10, IconSize.Thick);
                // Local scale and position are set after parenting, which places the icon at the
                // slot's origin at 90% size.
                go1.transform.parent = consumeIconPar1.transform;
                go1.transform.localScale = Vector3.one * 0.9f;
                go1.transform.localPosition = Vector3.zero;
                UILabel labe = PublicFunction.GetComponentByLocalPath<UILabel>(consumeIconPar1, "Sum");
                // Shows owned/needed. For example, owning 3 of 5 needed displays 3/5 in red.
                labe.text = string.Format("[b]{0}/{1}", playerBagProxy.GetItemCountByID(washInfo1.CostItem[0].id), washInfo1.CostItem[0].count);
                // Clicking the icon selects this tier, and MSGConsumeItem reads the tier number
                // from the icon's parent name.
                UIEventListener.Get(go1).onClick = MSGConsumeItem;
                consumeIconPar1.gameObject.SetActive(true);
                if (playerBagProxy.GetItemCountByID(washInfo1.CostItem[0].id) >= washInfo1.CostItem[0].count)
                {
                    labe.color = new Color32(89, 65, 49, 255);
                }
                else
                {
                    labe.color = Color.red;
                }
            }
            else
            {
                consumeIconPar1.gameObject.SetActive(false);
            }
            if (washInfo1.CostResourse.Count > 0)
            {
                // The silver label turns red when the tier-1 cost is more than the player's
                // silver. With no resource cost it shows 0.
                if (washInfo1.CostResourse[0].count <= playerProxy.silver)
                {
                    consume.color = new Color32(89, 65, 49, 255);
                }
                else
                {
                    consume.color = Color.red;
                }
                consume.text = string.Format("[b]{0}", washInfo1.CostResourse[0].count);
            }
            else
            {
                consume.color = new Color32(89, 65, 49, 255);
                consume.text = string.Format("[b]{0}", 0);
            }
     
        }
        else
        {
            consumeIconPar1.gameObject.SetActive(false);
        }


        // Tiers 2 and 3 repeat the item cost logic in their own slot and icon field, but they
        // leave the silver label as tier 1 set it.
        if (info.Artifact.WashId2.Count > 0)
        {
            SanGuo.DB.ArtifactWash washInfo1 = SanGuo.DB.DBStore.instance.getArtifactWash(info.Artifact.WashId2[0].count);

            if (washInfo1.CostItem.Count > 0)
            {
                go2 = Game.GetResourceManager().GetIconByKey(go2, washInfo1.CostItem[0].id, IconType.ItemIcon, 10, IconSize.Thick);
                go2.transform.parent = consumeIconPar2.transform;
                go2.transform.localScale = Vector3.one * 0.9f;
                go2.transform.localPosition = Vector3.zero;
                UILabel labe = PublicFunction.GetComponentByLocalPath<UILabel>(consumeIconPar2, "Sum");
                labe.text = string.Format("[b]{0}/{1}", playerBagProxy.GetItemCountByID(washInfo1.CostItem[0].id), washInfo1.CostItem[0].count);
                if (playerBagProxy.GetItemCountByID(washInfo1.CostItem[0].id) >= washInfo1.CostItem[0].count)
                {
                    labe.color = new Color32(89, 65, 49, 255);
                }
                else
                {
                    labe.color = Color.red;
                }
                UIEventListener.Get(go2).onClick = MSGConsumeItem;
                consumeIconPar2.gameObject.SetActive(true);
            }
            else
            {
                consumeIconPar2.gameObject.SetActive(false);
            }
           
        }
        else
        {
            consumeIconPar2.gameObject.SetActive(false);
        }

        if (info.Artifact.WashId3.Count > 0)
        {
            SanGuo.DB.ArtifactWash washInfo1 = SanGuo.DB.DBStore.instance.getArtifactWash(info.Artifact.WashId3[0].count);

            if (washInfo1.CostItem.Count > 0)
            {
                go3 = Game.GetResourceManager().GetIconByKey(go3, washInfo1.CostItem[0].id, IconType.ItemIcon, 10, IconSize.Thick);
                go3.transform.parent = consumeIconPar3.transform;
                go3.transform.localScale = Vector3.one * 0.9f;
                go3.transform.localPosition = Vector3.zero;
                UILabel labe = PublicFunction.GetComponentByLocalPath<UILabel>(consumeIconPar3, "Sum");
                labe.text = string.Format("[b]{0}/{1}", playerBagProxy.GetItemCountByID(washInfo1.CostItem[0].id), washInfo1.CostItem[0].count);
                if (playerBagProxy.GetItemCountByID(washInfo1.CostItem[0].id) >= washInfo1.CostItem[0].count)
                {
                    labe.color = new Color32(89, 65, 49, 255);
                }
                else
                {
                    labe.color = Color.red;
                }
                UIEventListener.Get(go3).onClick = MSGConsumeItem;
                consumeIconPar3.gameObject.SetActive(true);
            }
            else
            {
                consumeIconPar3.gameObject.SetActive(false);
            }
           
        }
        else
        {
            consumeIconPar3.gameObject.SetActive(false);
        }


    }

    void ShowArtifactIcon(ArtifactProxy.EquipBase equipBase)
    {
        artifactIcon = Game.GetResourceManager().GetIconByKey(artifactIcon, equipBase.Artifact.Id, IconType.ItemIcon, 10, IconSize.Thick);
        artifactIcon.transform.parent = iconPar.transform;
        artifactIcon.transform.localScale = new Vector3(1, 1, 1);
        artifactIcon.transform.localPosition = new Vector3(0, 0, 0);
    }
    /// <summary>
    /// Stores the tier and shows only that tier's highlight sprite at "Sprite/Sprite" under its
    /// cost slot. Any other value is still stored but leaves every highlight unchanged.
    /// </summary>
    void SetType(int sum)
    {
        type = sum;
        UISprite spriteBg1 = PublicFunction.GetComponentByLocalPath<UISprite>(consumeIconPar1, "Sprite/Sprite");
        UISprite spriteBg2 = PublicFunction.GetComponentByLocalPath<UISprite>(consumeIconPar2, "Sprite/Sprite");
        UISprite spriteBg3 = PublicFunction.GetComponentByLocalPath<UISprite>(consumeIconPar3, "Sprite/Sprite");
        switch (type)
        {
            case 1:
                spriteBg1.gameObject.SetActive(true);
                spriteBg2.gameObject.SetActive(false);
                spriteBg3.gameObject.SetActive(false);
                break;
            case 2:
                spriteBg1.gameObject.SetActive(false);
                spriteBg2.gameObject.SetActive(true);
                spriteBg3.gameObject.SetActive(false);
                break;
            case 3:
                spriteBg1.gameObject.SetActive(false);
                spriteBg2.gameObject.SetActive(false);
                spriteBg3.gameObject.SetActive(true);
                break;
        }
    }
    /// <summary>
    /// The clicked icon sits under a cost slot, so that slot's name must parse as its tier number.
    /// A name that fails to parse gives 0, which SetType stores without changing any highlight.
    /// </summary>
    void MSGConsumeItem(GameObject go)
    {
        int num =0;
        int.TryParse(go.transform.parent.name,out num);
        SetType(num);
    }
    /// <summary>
    /// Sends one wash request with the current tier, and this panel stays open.
    /// </summary>
    void MSGWash(GameObject go)
    {
        SanGuo.Protocol.NGReqEquipWash washInfo = new SanGuo.Protocol.NGReqEquipWash();
        washInfo.dwWashType = (uint)type;
        washInfo.qwEquipId = mEquipBase.ServerEquipInfo.qwEquipId;
        ArtifactProxy.SendReqEquipWash(washInfo);
        
    }
    /// <summary>
    /// Passes the equip id and the tier to the auto-wash window as one comma-separated string, for
    /// example "123,2" for equip 123 and tier 2.
    /// </summary>
    void AutoMSGWash(GameObject go)    
    {
        string param = mEquipBase.ServerEquipInfo.qwEquipId.ToString() + "," +type.ToString();
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        Game.GetUIManager().OpenWnd(ArtifactAutoWashWnd.NAME, true, true, param, EUILayer.MaxLayer);
    }
}
