/*
 * Shows the result of a wash on one artifact beside its current values, animates each property one
 * at a time, and then lets the player keep the wash, discard it or wash again. Init finds the
 * artifact in ArtifactProxy, draws its icon and builds propertyDic, which pairs each property id
 * with its current and new value. SelectPropertyValue, MoveValueTo, ValueMove and OverValueMove
 * form a chain driven by iTween callbacks, and they share propertyIndex to track which row is
 * animating. The three buttons get their handlers only after that chain has run past the last
 * property.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ArtifactWashSaveWnd : MonoBehaviour {

    /// <summary>
    /// Current and new value of one property. cValue comes from vecSteelInfo and nValue comes from
    /// vecSteelInfoTemp, and a property found in only one of those lists keeps 0 in the other
    /// field.
    /// </summary>
    public struct Property
    {
        public uint cValue;
        public uint nValue;
    }

    public Transform iconPar;
    public UILabel[] propertyName;
    private ArtifactProxy.EquipBase equipBase;
    public GameObject saveBtn;
    public GameObject cancelBtn;
    public GameObject encoreBtn;

    /// <summary>
    /// Artifact icon object. The previous object is passed back into GetIconByKey, and the returned
    /// object replaces it.
    /// </summary>
    GameObject go;
    /// <summary>
    /// Wash type given to Init, which MSGEncore sends again.
    /// </summary>
    int mtype;
    /// <summary>
    /// Row currently animating, used as an index into both propertyName and the key list of
    /// propertyDic. SelectPropertyValue sets it and the iTween callbacks read it.
    /// </summary>
    int propertyIndex;

    /// <summary>
    /// Rebuilt on each ShowProperty call. Its key order decides which label row each property is
    /// shown in.
    /// </summary>
    Dictionary<uint, Property> propertyDic = new Dictionary<uint, Property>();

    // Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void Init(ulong artifactId, int type)
    {
        mtype = type;
        ArtifactProxy proxy = (ArtifactProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(ArtifactProxy.NAME);
        HeroProxy heroProxy = (HeroProxy)CALNEREN.Patterns.Facade.Instance.RetrieveProxy(HeroProxy.NAME);
        // An unknown id leaves the window empty, and because SelectPropertyValue is never reached,
        // the buttons are never wired.
        if (proxy.HeroArtifactDic.ContainsKey(artifactId))
        {
            equipBase = (proxy.HeroArtifactDic[artifactId]);
            ShowIcon(equipBase);
            ShowProperty(equipBase);
        }


    }
    void ShowIcon(ArtifactProxy.EquipBase info)
    {
        go = Game.GetResourceManager().GetIconByKey(go, info.Artifact.Id, IconType.ItemIcon, 10, IconSize.Thick);
        go.transform.parent = iconPar.transform;
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localPosition = new Vector3(0, 0, 0);

        // The star and level badges are taken from the server's dwStar and dwStrength.
        go.GetComponent<UIIconManager>().SetStar((int)info.ServerEquipInfo.dwStar);
        go.GetComponent<UIIconManager>().SetNewHeroLv((int)info.ServerEquipInfo.dwStrength);

    }
    void ShowProperty(ArtifactProxy.EquipBase info)
    {
        // Cleared first so that a repeated Init does not mix the properties of two artifacts.
        propertyDic.Clear();
        // The first pass records the new values. A repeated id is overwritten with a fresh
        // Property, so the last entry wins.
        for (int i = 0; i < info.ServerEquipInfo.vecSteelInfoTemp.Count; i++)
        {
            if (propertyDic.ContainsKey(info.ServerEquipInfo.vecSteelInfoTemp[i].dwId))
            {
                Property pro = new Property();
                pro.nValue = info.ServerEquipInfo.vecSteelInfoTemp[i].dwCount;
                propertyDic[info.ServerEquipInfo.vecSteelInfoTemp[i].dwId] = pro;
            }
            else
            {
                Property pro = new Property();
                pro.nValue = info.ServerEquipInfo.vecSteelInfoTemp[i].dwCount;
                propertyDic.Add(info.ServerEquipInfo.vecSteelInfoTemp[i].dwId, pro);
            }
        }
        for (int i = 0; i < info.ServerEquipInfo.vecSteelInfo.Count; i++)
        {
            // The second pass fills in cValue and keeps any nValue from the first pass. For
            // example, temp id 5 count 150 and current id 5 count 120 give {c=120, n=150}.
            if (propertyDic.ContainsKey(info.ServerEquipInfo.vecSteelInfo[i].dwId))
            {
                Property pro = new Property();
                pro.cValue = info.ServerEquipInfo.vecSteelInfo[i].dwCount;
                pro.nValue = propertyDic[info.ServerEquipInfo.vecSteelInfo[i].dwId].nValue;
                propertyDic[info.ServerEquipInfo.vecSteelInfo[i].dwId] = pro;
            }
            else
            {
                Property pro = new Property();
                pro.cValue = info.ServerEquipInfo.vecSteelInfo[i].dwCount;
                propertyDic.Add(info.ServerEquipInfo.vecSteelInfo[i].dwId, pro);
            }
        }

        // Starts the animation chain at the first property.
        SelectPropertyValue(0);
    }

    /// <summary>
    /// Starts one row's count from cValue to nValue. A row past the end of propertyName is skipped
    /// by calling OverValueMove at once, which moves on to the next index without touching any
    /// label.
    /// </summary>
    void MoveValueTo(int nValue, int cValue, int index)
    {
        if (index >= propertyName.Length)
        {
            OverValueMove(null);
            return;
        }
        UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(propertyName[index].gameObject, "PropertyValue");
        // The label is green when the new value is higher and red otherwise, so an unchanged value
        // is also red.
        if (nValue > cValue)
        {
            label.color = new Color32(35, 248, 10, 255);
        }
        else
        {
            label.color = new Color32(237, 8, 2, 255);
        }
        propertyName[index].gameObject.SetActive(true);

        // iTween calls ValueMove on every frame of the 0.5 second tween and OverValueMove when it
        // ends, both by name on this object, so renaming those methods would break the chain.
        Hashtable ht = new Hashtable();
        ht.Add("from", cValue);
        ht.Add("to", nValue);
        ht.Add("time", 0.5f);
        ht.Add("onupdate", "ValueMove");
        ht.Add("oncomplete", "OverValueMove");
        ht.Add("oncompleteparams", string.Format("{0},{1}",nValue,cValue));
        iTween.ValueTo(this.gameObject, ht);
    }
    /// <summary>
    /// Writes the interpolated value and the property name into the current row only; every other i
    /// is skipped.
    /// </summary>
    void ValueMove(float value)
    {
        List<uint> keysList = new List<uint>(propertyDic.Keys);
        if (propertyIndex < propertyName.Length)
        {
            for (int i = 0; i < propertyName.Length; i++)
            {
                if (i == propertyIndex)
                {
                    UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(propertyName[i].gameObject, "PropertyValue");
                    label.text = string.Format("[b]{0}", value);
                    propertyName[i].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)keysList[i]).name);
                }
            }
        }
    }
    /// <summary>
    /// Writes the final value with its signed change and then advances the chain, so each row waits
    /// for the previous tween to finish.
    /// </summary>
    void OverValueMove(object value)
    {
        List<uint> keysList = new List<uint>(propertyDic.Keys);
        if (propertyIndex < propertyName.Length)
        {
            for (int i = 0; i < propertyName.Length; i++)
            {
                if (i == propertyIndex)
                {
                    UILabel label = PublicFunction.GetComponentByLocalPath<UILabel>(propertyName[i].gameObject, "PropertyValue");
                    propertyName[i].text = Game.GetLanguageByKey(CommonDefine.PropertyType((int)keysList[i]).name);
                    // Checking which value is larger keeps the unsigned subtraction from going
                    // negative. For example, c=120 and n=150 display 150(+30), while c=150 and
                    // n=120 display 120(-30).
                    if (propertyDic[keysList[i]].cValue > propertyDic[keysList[i]].nValue)
                    {
                        label.text = string.Format("[b]{0}(-{1})", string.Format("[b]{0}", propertyDic[keysList[i]].nValue), string.Format("[b]{0}", propertyDic[keysList[i]].cValue - propertyDic[keysList[i]].nValue));
                    }
                    else
                    {
                        label.text = string.Format("[b]{0}(+{1})", string.Format("[b]{0}", propertyDic[keysList[i]].nValue), string.Format("[b]{0}", propertyDic[keysList[i]].nValue - propertyDic[keysList[i]].cValue));
                    }
                }
            }
        }
        SelectPropertyValue(propertyIndex+1);
    }

    /// <summary>
    /// Animates row index if it exists and otherwise wires the buttons. An index equal to the key
    /// count ends the chain, so with no properties the buttons are wired at once.
    /// </summary>
    void SelectPropertyValue(int index)
    {
        propertyIndex = index;
        List<uint> keysList = new List<uint>(propertyDic.Keys);
        if (index < keysList.Count)
        {
            Property pro = propertyDic[keysList[index]];
            MoveValueTo((int)pro.nValue, (int)pro.cValue, index);
        }
        else
        {
            UIEventListener.Get(saveBtn).onClick = MSGSave;
            UIEventListener.Get(cancelBtn).onClick = MSGCancel;
            UIEventListener.Get(encoreBtn).onClick = MSGEncore;
        }
    }

    /// <summary>
    /// Sends the washed values with flag 1 and closes the window. MSGCancel sends the same list
    /// with flag 2.
    /// </summary>
    void MSGSave(GameObject go)
    {
        SanGuo.Protocol.NGReqEquipSaveWashProperty saveInfo = new SanGuo.Protocol.NGReqEquipSaveWashProperty();
        saveInfo.bySaveFlag = 1;
        saveInfo.qwEquipId = equipBase.ServerEquipInfo.qwEquipId;
        // Both handlers read equipBase, so they depend on an earlier Init having found the
        // artifact.
        for (int i = 0; i < equipBase.ServerEquipInfo.vecSteelInfoTemp.Count; i++)
        {
            saveInfo.vecPropertyToSave.Add(equipBase.ServerEquipInfo.vecSteelInfoTemp[i]);
        }
        ArtifactProxy.SendReqSaveWashPro(saveInfo);
        Game.GetUIManager().CloseWnd(HeroArtifactSaveWashWnd.NAME, false);

    }
    void MSGCancel(GameObject go)
    {
        SanGuo.Protocol.NGReqEquipSaveWashProperty saveInfo = new SanGuo.Protocol.NGReqEquipSaveWashProperty();
        saveInfo.bySaveFlag = 2;
        saveInfo.qwEquipId = equipBase.ServerEquipInfo.qwEquipId;
        for (int i = 0; i < equipBase.ServerEquipInfo.vecSteelInfoTemp.Count; i++)
        {
            saveInfo.vecPropertyToSave.Add(equipBase.ServerEquipInfo.vecSteelInfoTemp[i]);
        }
        ArtifactProxy.SendReqSaveWashPro(saveInfo);
        Game.GetUIManager().CloseWnd(HeroArtifactSaveWashWnd.NAME, false);

    }
    /// <summary>
    /// Requests another wash of the same type and then closes this window.
    /// </summary>
    void MSGEncore(GameObject go)
    {
        SanGuo.Protocol.NGReqEquipWash washInfo = new SanGuo.Protocol.NGReqEquipWash();
        washInfo.dwWashType = (uint)mtype;
        washInfo.qwEquipId = equipBase.ServerEquipInfo.qwEquipId;
        ArtifactProxy.SendReqEquipWash(washInfo);
        Game.GetUIManager().CloseWnd(HeroArtifactSaveWashWnd.NAME, false);
    }
}
