using UnityEngine;
using System.Collections.Generic;
using SanGuo.Protocol;

/// <summary>
/// Applicant list tab. The whole grid is rebuilt from each server reply.
/// </summary>
public class GuildPreNewApprovalWnd : MonoBehaviour {

	public UIGrid newApprovalGrid;
	public GuildPreNewApprovalItem item;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// 设置新加入军团成员数据
	/// </summary>
	/// <param name='newInfo'>
	/// Info.
	/// </param>
	public void SetNewApprovalData(List<NGTApplySummary> newInfo, bool colonel)
	{

		gameObject.SetActive(true);
	
		SetNewPersonList(newInfo, colonel);
	}
	
	/// <summary>
	/// 设置新加入军团的成员列表
	/// </summary>
	/// <param name='info'>
	/// Info.
	/// </param>
	private void SetNewPersonList(List<NGTApplySummary> info,bool colonel)
	{
		// Existing rows are destroyed first, so a repeated reply does not add duplicate rows. An
		// empty list leaves the grid empty.
		CloseGridItem();
		
		for(int i = 0;i<info.Count;i++)
		{
			// The item template is cloned. Each clone turns itself on in SetNewApprovalItem, so
			// the template can stay inactive.
			GameObject itemNgui = Instantiate(item.gameObject) as GameObject;
			itemNgui.transform.parent = newApprovalGrid.transform;
			itemNgui.transform.localScale = Vector3.one;
			itemNgui.GetComponent<GuildPreNewApprovalItem>().SetNewApprovalItem(info[i],colonel);
		}
		
		newApprovalGrid.repositionNow = true;
	}
	
	/// <summary>
	/// 关闭子条目
	/// </summary>
	private void CloseGridItem()
	{
		var list = newApprovalGrid.GetChildList();
		foreach(Transform t in list)
		{
			newApprovalGrid.RemoveChild(t);
			// Detached before Destroy, because Destroy takes effect only at the end of the frame.
			// Without this, the grid would still count the rows when it repositions.
			t.parent = null;
			Destroy(t.gameObject);
		}
	}	
}
