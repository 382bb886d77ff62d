/*
 * Shows one formation slot: a hero icon and a loaded 3D model under modelPos. SetEmbattle stores
 * the hero ids and requests the model, and SetHeroModel places and scales it when the load
 * returns. Init empties the slot, and the drag handlers tint its background.
 */
using UnityEngine;
using SanGuo.DB;

public class UI_EmbattleFormationLocation : MonoBehaviour
{
	public	Transform	modelPos;
	public	UISprite	iconUI;
	public	UISprite	iconBg;


	GameObject	heroModel;


	[HideInInspector]
	public	int		mtid = 0;
	[HideInInspector]
	public	ulong	muid = 0;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// 设置上阵
	/// </summary>
	public	void	SetEmbattle(int tid, string icon, ulong uid)
	{
        mtid = tid;

		muid = uid;

		Hero hero = DBStore.instance.getHero(tid);

		// mtid is assigned before this request because SetHeroModel looks up the hero's Scale by
		// mtid when the model arrives.
		Game.GetResourceManager().LoadResByKey(hero.Model, SetHeroModel);

		iconUI.spriteName = icon;

		iconUI.gameObject.SetActive(true);
	}


	/// <summary>
	/// 设置上阵英雄模型
	/// </summary>
	void	SetHeroModel(string id, Object obj, object userData = null)
	{
		// Removes the previous slot model so that only one model sits under modelPos.
		NGUITools.DestroyImmediate(heroModel);

		GameObject go = Instantiate(obj) as GameObject;

		float scale = go.transform.localScale.x;

		int heroScale = DBStore.instance.getHero(mtid).Scale;

		// For example, a prefab x-scale of 1 with Scale 100000 gives 100, and Scale 50000 gives
		// 50.
		float size = 100.0f * scale * heroScale / 100000.0f;

		heroModel = go;

		modelPos.gameObject.SetActive(true);

		go.transform.parent = modelPos;

		//设置模型层
		Transform[] ts = heroModel.GetComponentsInChildren<Transform>();

		// GetComponentsInChildren includes the root, so the model itself also moves to layer 5,
		// Unity's built-in UI layer.
		foreach(Transform tran in ts)
		{
			tran.gameObject.layer = 5;
		}

		go.transform.localRotation = new Quaternion(0, 180, 0, 0);

		go.transform.localScale = new Vector3(size, size, size);

		go.transform.localPosition = Vector3.zero;
    }

	#region 布阵位的拖拉照射
	void	OnDragOver()
	{
		iconBg.color = Color.grey;
	}

	void	OnDragOut()
	{
		iconBg.color = Color.white;
	}
	#endregion

	/// <summary>
	/// 初始化
	/// </summary>
	public	void	Init()
	{
		NGUITools.DestroyImmediate(heroModel);

		iconUI.gameObject.SetActive(false);

		// A tid and uid of zero mark the slot as empty.
		mtid = 0;

		muid = 0;
	}
	
}
