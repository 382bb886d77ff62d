/*
 * Builds the vertical column of mu selector buttons on the PVE screen and handles clicks on them.
 * ShowMuButtons clones a template button for each open mu, names each clone after its 1-based
 * index, styles it from the current difficulty's selected and reachable mu, and slides it in.
 * OnClickMuBtn reads the index back from the clicked object's name. It then either switches the
 * selection and redraws the world map, or runs a level check for a locked mu. ShowMuButtons must
 * run before any click, since it sets the proxy and window the handler uses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Patterns;

public class MuButtonsWndComponent : MonoBehaviour {

    public GameObject muButtonObject;
    public GameObject buttonAttachObject;
    private List<GameObject> buttons = null;

    private PVEProxy pveProxy = null;
    private PVEUIWndComponent pveWndComp = null;
	// Use this for initialization
	void Start () {
        // Places the column 75 units in from the left edge: a root 1280 wide gives x = -565.
        float posX = -Game.GetUIManager().GetUIRootSize().x/2 + 75;
        buttonAttachObject.transform.localPosition = new Vector3(posX, 0f, 0f);

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowMuButtons(PVEProxy proxy,PVEUIWndComponent comp,bool showMuAnim = true)
    {
        pveProxy = proxy;
        pveWndComp = comp;
        // DestroyImmediate removes the old buttons at once, before the new set is added under the
        // same parent.
        if (buttons != null)
        {
            for (int i = 0; i < buttons.Count; ++i)
            {
                DestroyImmediate(buttons[i]);
            }
            buttons.Clear();
        }
        
        buttons = new List<GameObject>();
        // Open Mu counts
        int openMuCount = proxy.muOpenLevels.Count;
        if (openMuCount > Game.Instance().openMuCount)
        {
            openMuCount = Game.Instance().openMuCount;
        }

        PVEProxy.PVEDifficultyInfo difficultyInfo = pveProxy.difficultyInfoDic[pveProxy.curDifficultyType];
        for (int i = 0; i < openMuCount; ++i)
        {
            // Instant button
            GameObject objMuButton = NGUITools.AddChild(buttonAttachObject, muButtonObject);
            buttons.Add(objMuButton);
            // The template is deactivated at the end of this method, so later clones copy that
            // inactive state and must be turned on.
            objMuButton.SetActive(true);

            UIButton muButtonComp = objMuButton.GetComponent<UIButton>();
            if (muButtonComp != null)
            {
                // Setting the component's name renames its game object; OnClickMuBtn parses this
                // 1-based index back.
                muButtonComp.name = (i+1).ToString();
                UIEventListener.Get(objMuButton).onClick = OnClickMuBtn;
				UISprite objMuBtnBG = muButtonComp.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
                
                



                int muButtonSpaceUnit = 105;
                // Centres the column on y = 0 with 105 between buttons. The first term uses
                // integer division, so 3 buttons give 315/2 = 157 and y values of 104.5, -0.5 and
                // -105.5.
                float buttonStartPosY = muButtonSpaceUnit * openMuCount / 2 - muButtonSpaceUnit * (i + 0.5f);
                objMuButton.transform.localPosition = new Vector3(-200, buttonStartPosY, 0f);

                Hashtable tweenArg3 = new Hashtable();

                tweenArg3.Add("time", 0.2f);
                tweenArg3.Add("delay", (i) * 0.1f);
                tweenArg3.Add("isLocal", true);
                // Buttons below maxMuIndex can be entered. The selected one uses a highlighted
                // sprite at 1.1 times its atlas size, so 100x40 becomes 110x44. Locked buttons are
                // tinted black.
                if (i < difficultyInfo.maxMuIndex) // 可进入
                {
                    
                    // 当前选择的回
                    if (i == difficultyInfo.selectMuIndex-1)
                    {
                        objMuBtnBG.spriteName = "SG_UI_ACustomsPass_BTNJY";
                        objMuBtnBG.SetDimensions((int)(objMuBtnBG.GetAtlasSprite().width *1.1),(int)(objMuBtnBG.GetAtlasSprite().height *1.1));
                    }
                    else
                    {
                        objMuBtnBG.SetDimensions(objMuBtnBG.GetAtlasSprite().width, objMuBtnBG.GetAtlasSprite().height);
                        objMuBtnBG.spriteName = "SG_UI_ACustomsPass_UNBTNJY";
                    }
                }
                else
                {
                    objMuBtnBG.spriteName = "SG_UI_ACustomsPass_UNBTNJY";
                    objMuBtnBG.color = new Color32(0,0,0,255);
                    objMuBtnBG.SetDimensions(objMuBtnBG.GetAtlasSprite().width, objMuBtnBG.GetAtlasSprite().height);
                }

                tweenArg3.Add("position", new Vector3(-5f, buttonStartPosY, 0f));
                tweenArg3.Add("easetype", iTween.EaseType.easeOutBack);
                // Each button slides from x = -200 to x = -5, starting 0.1 s after the one before
                // it. Without animation it is placed at the end position directly.
                if (showMuAnim)
                {
                    iTween.MoveTo(objMuButton.gameObject, tweenArg3);
                }
                else
                {
                    objMuButton.transform.localPosition =new Vector3(-5f, buttonStartPosY, 0f);
                }

                UILabel btnText = objMuButton.transform.FindChild ("Label").gameObject.GetComponent<UILabel> ();
				if(btnText != null)
				{
					btnText.text = Game.GetLanguageByKey("PVEMuButtonText" + (i+1));
				}
            }
        }

        muButtonObject.SetActive(false);
    }




    public void OnClickMuBtn(GameObject go)
    {
        int muIndex = 0;
        int.TryParse(go.name, out muIndex);

        PVEProxy.PVEDifficultyInfo difficultyInfo = pveProxy.difficultyInfoDic[pveProxy.curDifficultyType];



        // A name that does not parse gives 0 and is ignored, as is a click on the mu that is
        // already selected.
        if (muIndex > 0 && difficultyInfo.selectMuIndex != muIndex)
        {
            if (muIndex <= difficultyInfo.maxMuIndex) // 可进入
            {
                difficultyInfo.selectMuIndex = muIndex;
                pveWndComp.ShowPVEWorldMap(pveProxy,false);
            }
            else if (muIndex > difficultyInfo.maxMuIndex)  // 不可进入
            {
                // 先检查是为开启
                int needLevel = pveProxy.muOpenLevels[muIndex - 1];
                Debug.Log("needLevel " + needLevel);
                // For a locked mu, the required level is read from muOpenLevels at muIndex - 1.
                // The notification is sent only when the level check returns true.
                if (ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_LEVEL, needLevel, false))
                {
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("PVEMuNotOpen"));
                }
            }
        }
    }
}
