/*
 * Drives a settings panel of on/off toggles for music, sound effects, battle animation and a list
 * of push-notification types. ShowToggle must run first: it fills the three fixed toggles from the
 * audio manager and graphics config, then matches each entry of the pushed list to a child toggle
 * under toglist by id. The toggles get this component as their owner. OnClose hides the panel and
 * sends changeList to the server through PlayerProxy, but only when changeList holds entries.
 */
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using System;
using System.Collections.Generic;
using UnityEngine;

using SanGuo.DB;

using SanGuo.Protocol;


/// <summary>
/// 改进设置界面2018.9.7
/// </summary>
public class AudioSetWndComponent : MonoBehaviour
{
    public GameObject toglist;
    public GameObject musicTog;
    public GameObject effTog;
    public GameObject battleeffTog;
    /// <summary>
    /// Owner reference passed to every toggle; ShowToggle sets it by looking up this same component
    /// type on this object, before InitMusic uses it.
    /// </summary>
    private AudioSetWndComponent comp;
	[HideInInspector]
	public List<NGTCodeBackItem> changeList = new List<NGTCodeBackItem>(); 
    List<NGTCodeBackItem> initList = new List<NGTCodeBackItem>(); 
    /// <summary>
    /// Collects the four cross-domain chat and pass entries that ShowToggle forces off.
    /// </summary>
    public List<NGTCodeBackItem> yyChatList = new List<NGTCodeBackItem>(); 
    public AudioSetWndComponent() { }

    void Start()
    {
       
    }

	
	/// <summary>
	///  展示开关可选或不可选的状态
	/// </summary>
public void ShowToggle(List<NGTCodeBackItem> list)
{
    // Must be set before InitMusic, which hands comp to the three fixed toggles.
    comp = this.gameObject.GetComponent<AudioSetWndComponent>();
    InitMusic();
    changeList.Clear();
    yyChatList.Clear();
    // Child toggles are named by their numeric id, so each id in this range is looked up by name;
    // ids with no matching child are skipped.
    for (int i = (int)NGTTYPE.NGTTYPE_AI_INVITE; i <= list.Count; i++)
    {
        if (toglist.transform.FindChild(i.ToString()) != null)
        {
            SetToggleComponent go = toglist.transform.FindChild(i.ToString()).GetComponent<SetToggleComponent>();
            if (go != null)
            {
                foreach (var item in list)
                {
                    if (item.tid == i)
                    {
                        bool value = true;
                        // A count of zero means the push type is off.
                        if (item.count == 0)
                        {
                            value = false;
                        }
                        //域域聊天开关特殊处理
                        if (item.tid == (uint)NGTTYPE.NGTTYPE_YPASS || item.tid == (uint)NGTTYPE.NGTTYPE_YYCHAT || item.tid == (uint)NGTTYPE.NGTTYPE_HYPASS || item.tid == (uint)NGTTYPE.NGTTYPE_HYCHAT)
                        {
                            item.count = 0;
                            value = false;
                            yyChatList.Add(item);
                        }

                        go.InitItemData(true, value, i, comp);
                    }
                }
            }
        }
    }
    // With fewer than 12 entries everything fits, so scrolling is switched off.
    if (list.Count < 12)
    {
        toglist.GetComponent<UIScrollView>().enabled = false;
    }
}

    /// <summary>
    /// Ids 1, 2 and 3 tag the music, effect and battle-animation toggles. Battle animation shows as
    /// on only in the Smooth graphics mode.
    /// </summary>
    void InitMusic()
    {
        musicTog.GetComponent<SetToggleComponent>().InitItemData(true, Game.GetAudioManager().isPlayMusic, 1,comp);
        effTog.GetComponent<SetToggleComponent>().InitItemData(true, Game.GetAudioManager().isPlayEffectAudio, 2,comp);
        bool batleAnim = false;
        if (GameConfig.Instance.graphicPerformanceMode == GameConfig.GraphicPerformanceMode.Smooth){
            batleAnim  = true;
        }
        
        battleeffTog.GetComponent<SetToggleComponent>().InitItemData(true,batleAnim, 3,comp);
    }


    


public void OnClose(){
    this.gameObject.SetActive(false);
//没发生任何改变的话不发消息
    if(this.changeList.Count !=0 ){
        PlayerProxy prototype = CALNEREN.Patterns.Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        prototype.SengReqEnablePush(this.changeList);
    }
}
}
