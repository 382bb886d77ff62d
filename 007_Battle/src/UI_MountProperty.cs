/*
 * Builds a property popup in a grid. Each call clears the grid and adds one row per nonzero
 * allValue entry other than Fight. It then adds a growth row from the mount's star record and
 * sizes the background to the row count. Clicking the background hides the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using SanGuo.Common;

public class UI_MountProperty : MonoBehaviour {

    //资源引用

    public UI_MountInfo infoItem;
    public UIGrid grid;
    public UISprite BG;


    //初始化
    void Start()
    {
        UIEventListener.Get(BG.gameObject).onClick = ClickClose;
    }


    void Update()
    {

    }
    

    public void SetMountData(Dictionary<CommonDefine.HeroProperty, int> allValue, Dictionary<CommonDefine.HeroProperty,int> mountValue,Dictionary<CommonDefine.HeroProperty, int> equipValue, int fight = 0)
    {
     
        this.gameObject.SetActive(true);
        // Detaching each row before destroying it leaves the grid empty before the new rows are
        // added.
        BetterList<Transform> child = grid.GetChildList();//清空所有子对象
        foreach (Transform item in child)
        {
            item.parent = null;
            DestroyImmediate(item.gameObject);
        }
        int sum = 0;
        foreach (KeyValuePair<CommonDefine.HeroProperty, int> item in allValue)
        {
            if(item.Key == CommonDefine.HeroProperty.Fight)
            {
                continue;
            }
            // Rows come from allValue keys, but each row shows the mountValue amount as its value
            // and the equipValue amount as its bonus, each 0 when missing.
            if(item.Value != 0)
            {
                sum++;
                GameObject go = Instantiate(infoItem.gameObject) as GameObject;
                go.transform.parent = grid.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;

                go.gameObject.SetActive(true);
                int mount = 0;
                int equip = 0;
                if(mountValue.ContainsKey(item.Key))
                {
                    mount = mountValue[item.Key];
                }
                if(equipValue != null)
                {
                    if(equipValue.ContainsKey(item.Key))
                    {
                        equip = equipValue[item.Key];
                    }
                }
                else
                {
                    equip = 0;
                }

                go.GetComponent<UI_MountInfo>().SetMountProperty((int)item.Key, mount, equip);
            }
        }
        MountProxy mp = (CALNEREN.Patterns.Facade.Instance.RetrieveProxy(MountProxy.NAME) as MountProxy);
        // The growth row uses the first GrowthRate entry and is added only when a star record
        // exists for DWStar.
        if (DBStore.instance.getMountsStar((int)mp.mountBaseInfo.DWStar) != null)
        {
            GameObject go = Instantiate(infoItem.gameObject) as GameObject;
            go.transform.parent = grid.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            go.gameObject.SetActive(true);
            go.GetComponent<UI_MountInfo>().SetMountProperty(-1, DBStore.instance.getMountsStar((int)mp.mountBaseInfo.DWStar).GrowthRate[0].count);
            sum += 1;
        }
        grid.repositionNow = true;
        // Height grows by 35 per row above a base of 80: four rows give 310 by 220.
        BG.SetDimensions(310, 80 + sum * 35);
    }

    void ClickClose(GameObject go)
    {
        this.gameObject.SetActive(false);
    }
}
