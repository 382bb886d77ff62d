/*
 * Two-button prompt panel: confirm opens PlayerVIPWnd on the top UI layer and hides this panel,
 * while cancel only hides it.
 */
using UnityEngine;

public class UI_TrialVIPWnd : MonoBehaviour
{
    public GameObject confirmBtn;
    public GameObject cancelBtn;

	void Start () 
    {
        UIEventListener.Get(confirmBtn).onClick = MSGConfirm;
        UIEventListener.Get(cancelBtn).onClick = MSGCancel;
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    void MSGConfirm(GameObject go)
    {
        Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, true, null, EUILayer.MaxLayer);
        gameObject.SetActive(false);
    }
    void MSGCancel(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
