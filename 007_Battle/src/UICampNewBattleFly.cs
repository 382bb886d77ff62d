/*
 * Shows queued messages one at a time as floating clones of a template object. Callers push a text
 * into mStringList and a hero id into mIconList; every 1.15 s the front pair becomes a clone with
 * that label and icon, and both lists drop their first entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class UICampNewBattleFly : MonoBehaviour
{
    public HRSceneCampNewBattleWndComponent mHRSceneCampNewBattleWndComponent;
    private GameObject CloneObj;
    public List<string> mStringList = new List<string>();
    public List<int> mIconList = new List<int>();
    // Use this for initialization
    void Start()
    {
        mStringList.Clear();
        mIconList.Clear();
        CloneObj = PublicFunction.GetComponentByLocalPath<Transform>(gameObject, "Main/UpDown").gameObject;
        // Starts with no delay; ticks with an empty queue do nothing.
        InvokeRepeating("oneOneRun", 0, 1.15f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 飘动
    /// </summary>
    private void oneOneRun()
    {
        if (mStringList.Count > 0)
        {
            // Entries are paired by position, so mIconList needs at least as many items as
            // mStringList.
            StarFlyObj(mStringList[0], mIconList[0]);
        }
    }

    private void StarFlyObj(string str, int heroid)
    {
        GameObject cloneobj = Instantiate(CloneObj.gameObject) as GameObject;
        cloneobj.transform.parent = CloneObj.transform.parent;
        cloneobj.transform.localScale = CloneObj.transform.localScale;
        cloneobj.transform.localPosition = CloneObj.transform.localPosition;
        cloneobj.gameObject.SetActive(true);
        // Each clone removes itself after 3.6 s, so up to four can be on screen at once.
        Destroy(cloneobj, 3.6f); //n秒钟动画播放完会消失
        PublicFunction.GetComponentByLocalPath<UILabel>(cloneobj.gameObject, "LeftRight/label").text = str;
        mHRSceneCampNewBattleWndComponent.SetPic(PublicFunction.GetComponentByLocalPath<Transform>(cloneobj.gameObject, "LeftRight/Icon").gameObject, heroid, 35, 0, IconType.HeroIcon, 0).GetComponent<BoxCollider>().enabled = false;

        // Removing the front of both lists keeps text and icon in step for the next tick.
        mStringList.RemoveAt(0);
        mIconList.RemoveAt(0);
    }


}
