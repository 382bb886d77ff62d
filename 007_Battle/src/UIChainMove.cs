/*
 * Keeps an object looping between two reference heights by shifting it one MoveSignMax step when
 * it passes either bound.
 */
using UnityEngine;

//属于选中地图动画专用
public class UIChainMove :  MonoBehaviour
{
	//固定物体，实现滑动扩展
	//运动速度
	public Vector3 MoveSignMax;
	//参考物（上）
	public GameObject UpReferenceobj;
	//参考物（下）
	public GameObject DownReferenceobj;
	void Start () 
	{
	
	}
	
	/// <summary>
	/// Crossing below the lower object adds the step and crossing above the upper one subtracts it.
	/// </summary>
	void Update () 
	{
		//物体与下层的偏移量
		if (this.gameObject.transform.position.y< DownReferenceobj.transform.position.y)
			
		{
		  //重新定位物体的位置
			this.gameObject.transform.localPosition += MoveSignMax;
			
		}	
	
		//物体与上层的偏移量
		if (this.gameObject.transform.position.y >  UpReferenceobj.transform.position.y)
			
		{
		  //重新定位物体的位置
			this.gameObject.transform.localPosition -= MoveSignMax;
			
		}	
		
	}
}
