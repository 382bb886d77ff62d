/*
 * Controls the PVE window's two child panels: it opens and refreshes the stage-detail window and
 * opens the sweep-drop window with the drop list from the sweep reply. Init must supply a PVEProxy
 * first, and until then the scene-window methods do nothing.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.Protocol;

public class PVESceneWndComponent : MonoBehaviour {

	public GameObject chapterSceneWnd;
	public GameObject chapterSweepWnd;
	private PVEProxy proxy;

	public void Init(PVEProxy proxy){
		this.proxy = proxy;
	}

	/// <summary>
	/// Refreshes only while the detail window is active, swapping mSceneInfo for the proxy's
	/// current record of the same scene ID before redrawing.
	/// </summary>
	public void UpdateChapterSceneWnd(){
		if (proxy != null && chapterSceneWnd != null) {
			ChapterSceneWndComponent wndComponent = chapterSceneWnd.GetComponent<ChapterSceneWndComponent>();

			if(wndComponent.gameObject.activeSelf){
				PVEProxy proxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;	

				wndComponent.mSceneInfo = proxy.GetSceneBySceneID(wndComponent.mSceneInfo.scene.ID);

				wndComponent.ShowSceneWnd (wndComponent.mSceneInfo);

				wndComponent.InitSweepCount();

				wndComponent.UpdateExp();
			}
		}
	}

	public void ShowPVEChapterScenes(PVEProxy.ChapterScene sceneInfo){
		if (proxy != null && chapterSceneWnd != null) {
			ChapterSceneWndComponent wndComponent = chapterSceneWnd.GetComponent<ChapterSceneWndComponent>();
			if(wndComponent != null){
				chapterSceneWnd.SetActive(true);
				wndComponent.ShowSceneWnd(sceneInfo);
			}
		}
	}

	public void ShowPVESweep(NGAckPVESweepDrop msg){
		// An empty drop list opens nothing, and the detail window component is passed along with
		// the drops.
		if (msg.dropList.Count > 0 && chapterSweepWnd != null) {
			PVESweepDropWndComponent wndCom = chapterSweepWnd.GetComponent<PVESweepDropWndComponent>();
			ChapterSceneWndComponent wndComponent = chapterSceneWnd.GetComponent<ChapterSceneWndComponent>();
			if(wndCom != null){
				chapterSweepWnd.SetActive(true);
				wndCom.ShowDrops(msg.dropList, wndComponent);
			}
		}
	}
}
