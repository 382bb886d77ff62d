/*
 * Positions UI doorplate labels over scene models on each call, converting every model's position
 * plus its offset to NGUI coordinates through m_cam.
 */
using UnityEngine;

public class LegionDoorplate : MonoBehaviour {
	public Camera m_cam;
	public Vector2[] majorDoorplateOffsets;
	public Transform[] m_modelTransforms;
	
	private int uiRootSizeY = 0;
	
	private Vector2 tmpV2 = Vector2.zero;
	private Vector3 tmpV3 = Vector3.zero;
	
	/// <summary>
	/// Index i pairs doorplateUIs[i] with m_modelTransforms[i] and majorDoorplateOffsets[i], so
	/// both arrays need at least as many entries as doorplateUIs.
	/// </summary>
	public void ShowDoorplateUpdate(Transform[] doorplateUIs) {
		for (int i = 0; i < doorplateUIs.Length; i++) {
			tmpV2 = Util.CaculateNguiPos(m_cam, m_modelTransforms[i], majorDoorplateOffsets[i], PropUiRootSizeY);
			tmpV3.x = tmpV2.x;
			tmpV3.y = tmpV2.y;
			tmpV3.z = 0;
			doorplateUIs[i].localPosition = tmpV3;
		}
	}
	
	private int PropUiRootSizeY {
		get {
			// The UI root height is read once and then cached; zero means it has not been read
			// yet.
			if(uiRootSizeY == 0) {
				uiRootSizeY = (int)Game.GetUIRootSize().y;
			}
			return uiRootSizeY;
		}
	}
}
