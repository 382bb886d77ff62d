/*
 * Switches cameras and scenes when leaving the legion battle view. One method sends a facade
 * notification and leaves only the second of three child cameras under "AllCameras" active. The
 * other sends a close-loading notification that carries FadeInSceneLoadingEnd as its callback.
 */
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Live;

public class CameraJumpLegion1 : MonoBehaviour {

	private const int ToLegionFadeInSceneLoadingEndCommand = 1245187;
	private const int CloseLoadingCommand = 1245186;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

   public  void  ToLegionSceneFadeInSceneLoadingEnd()
	{
		((INotifier)Facade.Instance).SendNotification(ToLegionFadeInSceneLoadingEndCommand);
		GameObject Allcameras = GameObject.Find("AllCameras");
		// If no "AllCameras" object exists, the notification above has still gone out, but no
		// camera state changes.
		if(Allcameras!=null)
		{
			GameObject subCamera1 = PublicFunction.GetComponentByLocalPath<Transform>(Allcameras.gameObject,
				                                                                      "MajorMoveCamera1").gameObject;
			subCamera1.gameObject.SetActive(false);
			
			GameObject subCamera2 = PublicFunction.GetComponentByLocalPath<Transform>(Allcameras.gameObject,
				                                                                      "MajorMoveCamera2").gameObject;
			subCamera2.gameObject.SetActive(true);
			
			GameObject subCamera3 = PublicFunction.GetComponentByLocalPath<Transform>(Allcameras.gameObject,
				                                                                      "MajorMoveCamera3").gameObject;
			subCamera3.gameObject.SetActive(false);
		}
	}

	public void  CloseLoadingEnd()
	{
		((INotifier)Facade.Instance).SendNotification(CloseLoadingCommand,
		                                           new TopLoadingWnd.SceneLoadingFadeInEnd(FadeInSceneLoadingEnd));
	}

	private void FadeInSceneLoadingEnd()
	  {
		// Closes the battle window before the main scene loads and its window opens on the top UI
		// layer.
		Game.GetUIManager().CloseWnd(PlayerLegionCityBattleWnd.NAME, false);
		
		Game.GetScenesManager().ChangeScene(MainScene.NAME, null);
		Game.GetUIManager().OpenWnd(MainSceneWnd.NAME, false, false, null, EUILayer.MaxLayer);
	 }

}
