/*
 * Manages the 3D scene of the artifact box screen: the player model and the normal and rare chests
 * with their effects. LoadRes fetches seven assets asynchronously, clones each chest under
 * mainRoleAttach and each effect under its chest, and hides the effects. When loading ends it sets
 * isResLoad, and it runs ShowCampThrough if the box info has already arrived. The other methods
 * play named clips on the clones: HideBox switches visibility and idle pose, OpenBox is a
 * coroutine for the opening sequence, and CloseBox reverses it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CALNEREN.Patterns;
using SanGuo;

public class MagicalBoxSceneComp : MonoBehaviour
{
	public GameObject mainRoleAttach;//主角挂载


	private GameObject nomalBox;//普通宝箱
	private GameObject nomalBoxClone;//克隆
	private GameObject rareBox;//稀有宝箱
	private GameObject rareBoxClone;//克隆

	private GameObject mainRoleModel;//主角模型
	private GameObject cloneMainRoleModel;//克隆

	private GameObject nomalBoxEffect;
	private GameObject rareBoxEffect;
	private GameObject nomalBoxEffectClone;
	private GameObject rareBoxEffectClone;
	private GameObject nomalBoxEffectC;
	private GameObject rareBoxEffectC;
	private GameObject nomalBoxEffectCloneC;
	private GameObject rareBoxEffectCloneC;
	public bool isResLoad = false;//资源是否加载好
	/// <summary>
	/// Read by the load callback; when already true, ShowCampThrough runs as soon as loading ends.
	/// </summary>
	public bool isMagicalBoxInfoBack = false;//神器宝箱信息是否返回
    /// <summary>
    /// Limits the chests' Closing clip to the first ShowCampThrough call.
    /// </summary>
    private bool isFirst = true;

	public void LoadRes()
	{
		isResLoad = false;
		List<string> keys = new List<string>();
		keys.Add("MainScene_Shenqi_Cu");
		keys.Add("MainScene_Shenqi_God");
		keys.Add("UIEffect100701");
		keys.Add("UIEffect100702");
		keys.Add("UIEffect100801");
		keys.Add("UIEffect100802");

		keys.Add("Model5006");




		// A key absent from the result leaves its prefab and clone fields null.
		Game.GetResourceManager().LoadResListByKeys(keys, delegate(Dictionary<string, UnityEngine.Object> objDic, object userData)
		{
			if (objDic.ContainsKey("MainScene_Shenqi_Cu"))
			{
				nomalBox = objDic["MainScene_Shenqi_Cu"] as GameObject;//普通宝箱
				nomalBoxClone = Instantiate(nomalBox) as GameObject;
				// The normal chest sits at local x 0.7 with scale 1, and the rare chest at x -0.7
				// with scale 1.2.
				findParent(nomalBoxClone, mainRoleAttach, new Vector3(0.7f, 0.6f, 1.6f),1);
			}
			if (objDic.ContainsKey("MainScene_Shenqi_God"))
			{
				rareBox = objDic["MainScene_Shenqi_God"] as GameObject;//稀有宝箱
				rareBoxClone = Instantiate(rareBox) as GameObject;
				findParent(rareBoxClone, mainRoleAttach, new Vector3(-0.7f, 0.55f, 1.6f),1.2f);
			}
			if (objDic.ContainsKey("Model5006"))
			{
				mainRoleModel = objDic["Model5006"] as GameObject;//主角
			}
			if (objDic.ContainsKey("UIEffect100701"))
			{
				nomalBoxEffect = objDic["UIEffect100701"] as GameObject;//普通挂载
				nomalBoxEffectClone = Instantiate(nomalBoxEffect) as GameObject;
				// Parented to the chest clone so it moves with it; it stays hidden until OpenBox.
				findParent(nomalBoxEffectClone, nomalBoxClone, Vector3.zero);
                nomalBoxEffectClone.SetActive(false);
			}
			if (objDic.ContainsKey("UIEffect100702"))
			{
				rareBoxEffect = objDic["UIEffect100702"] as GameObject;//稀有挂载
				rareBoxEffectClone = Instantiate(rareBoxEffect) as GameObject;
				findParent(rareBoxEffectClone, rareBoxClone, Vector3.zero);
                rareBoxEffectClone.SetActive(false);
			}
			if (objDic.ContainsKey("UIEffect100801"))
			{
                nomalBoxEffectC = objDic["UIEffect100801"] as GameObject;//普通挂载
                nomalBoxEffectCloneC = Instantiate(nomalBoxEffectC) as GameObject;
                findParent(nomalBoxEffectCloneC, nomalBoxClone, Vector3.zero);
                nomalBoxEffectCloneC.SetActive(false);
			}
			if (objDic.ContainsKey("UIEffect100802"))
			{
                rareBoxEffectC = objDic["UIEffect100802"] as GameObject;//稀有挂载
                rareBoxEffectCloneC = Instantiate(rareBoxEffectC) as GameObject;
				findParent(rareBoxEffectCloneC, rareBoxClone, Vector3.zero);
                rareBoxEffectCloneC.SetActive(false);
			}

            



			isResLoad = true;

			cloneMainRoleModel = Instantiate(mainRoleModel) as GameObject;//克隆
			cloneMainRoleModel.transform.parent = mainRoleAttach.transform;
			cloneMainRoleModel.transform.localPosition = Vector3.zero;
			cloneMainRoleModel.transform.localScale = Vector3.one;

			if (isMagicalBoxInfoBack)
			{
				ShowCampThrough();  
			}
		}, null);
	}

	/// <summary>
	/// Parents obj under parentObj at local pos with uniform scale. With a null parent, nothing is
	/// changed and the object stays unparented.
	/// </summary>
	void findParent(GameObject obj, GameObject parentObj, Vector3 pos,float scale=1)
	{
		if (parentObj == null)
		{
			return;
		}
		obj.transform.parent = parentObj.transform;
		obj.transform.localPosition = pos;
        obj.transform.localScale = new Vector3(scale, scale, scale);
	}

	/// <summary>
	/// Types 1 and 2 hide the rare chest and types 3 and 4 hide the normal chest, leaving the other
	/// as it was; any other value shows both. Type 5 returns the model to WeaponIdle, and every
	/// other type plays LotteryIdle.
	/// </summary>
	public void HideBox(int type)
	{
		switch (type)
		{
			case 1:
                
				rareBoxClone.SetActive(false);
				break;
			case 2:
				rareBoxClone.SetActive(false);
                
				break;
			case 3:
				nomalBoxClone.SetActive(false);
				break;
			case 4:
				nomalBoxClone.SetActive(false);
				break;

			default:
				nomalBoxClone.SetActive(true);
				rareBoxClone.SetActive(true);
                
				break;
		}
        if (type == 5)
        {
            PlayAni("WeaponIdle", cloneMainRoleModel);
        }
        else
        {
            PlayAni("LotteryIdle", cloneMainRoleModel);
        }
	}


    /// <summary>
    /// 显示初始
    /// </summary>
	public void ShowCampThrough()
	{
		// Hands this scene to the mediator, then sets the idle pose.
		MagicalBoxWnd mediator = Facade.Instance.RetrieveMediator(MagicalBoxWnd.NAME) as MagicalBoxWnd;
		mediator.ShowCampThrough(this);

        //播放克隆模型动画
        PlayAni("WeaponIdle", cloneMainRoleModel);

        if (isFirst)
        {
            PlayAni("Closing", nomalBoxClone);
            PlayAni("Closing", rareBoxClone);
        }

        isFirst = false;

		
	}
    /// <summary>
    /// Plays a clip on the first Animation in the object or its children, enabling it first;
    /// objects with no Animation are ignored.
    /// </summary>
    void PlayAni(string aniName,GameObject animationObj)
    {
        Animation ani = animationObj.GetComponentInChildren<Animation>();
        if (ani != null)
        {
            if (ani.enabled == false)
            {
                ani.enabled = true;
            }

            ani.Play(aniName);
                          
        }
    }

    /// <summary>
    /// Must be started with StartCoroutine. Types 1 and 2 open the normal chest and other types the
    /// rare one: Openning plays with both effects shown, then after 1.3 s of scaled time the Open
    /// clip plays.
    /// </summary>
    public IEnumerator OpenBox(int type)
    {
        Game.GetAudioManager().PlayUIAudio(700017,0);
        if (type == 1 || type == 2)
        {
            PlayAni("Openning", nomalBoxClone);
            nomalBoxEffectClone.SetActive(true);
            nomalBoxEffectCloneC.SetActive(true);
            
        }
        else
        {
            PlayAni("Openning", rareBoxClone);
            rareBoxEffectClone.SetActive(true);
            rareBoxEffectCloneC.SetActive(true);
        }

		yield return new WaitForSeconds(1.3f);

		if (type == 1 || type == 2)
        {
            PlayAni("Open", nomalBoxClone);
        }
        else
        {
            PlayAni("Open", rareBoxClone);
        }

       
    }
    /// <summary>
    /// Plays Closing on the chosen chest and hides both of its effects, undoing OpenBox.
    /// </summary>
    public void CloseBox(bool isNomal)
    {
        
        if (isNomal)
        {
            PlayAni("Closing", nomalBoxClone);
            nomalBoxEffectClone.SetActive(false);
            nomalBoxEffectCloneC.SetActive(false);
        }
        else
        {
            PlayAni("Closing", rareBoxClone);
            rareBoxEffectClone.SetActive(false);
            rareBoxEffectCloneC.SetActive(false);
        }

    }
}
