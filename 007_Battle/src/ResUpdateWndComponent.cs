/*
 * After a resource update, waits one second, then resets networking, closes and clears all windows
 * and mediators, destroys the UI root and game object, and reloads the GameEntry scene.
 */
using UnityEngine;
using System.Collections;

public class ResUpdateWndComponent : MonoBehaviour
{
	public UILabel updateDescLabel;
	public UISlider slider;

	public void ResUpdateFinish()
	{
		StartCoroutine(ResUpdateFinishEnd());
	}

	IEnumerator ResUpdateFinishEnd()
	{
		yield return new WaitForSeconds (1.0f);

		Game.GetNetManager().Reset();
		Game.GetNetManager().ClearProxys();
		Game.GetUIManager().CloseAllWnd();
		Game.GetUIManager().ClearWnds();
		Game.GetScenesManager().ClearMediators();			

		Game.GetUIManager().DestoryUIRootObj();	
		Game.Instance().DestoryGameObj();

		UnityEngine.Application.LoadLevel("GameEntry");	
	}
}
