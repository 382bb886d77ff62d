/*
 * A camp tab button. Init shows a bold score plus a marker object chosen by actID, and
 * ChangeClickState swaps the background sprite between its selected and unselected looks.
 */
using UnityEngine;

public class CampRankBtn : MonoBehaviour
{
    public UISprite m_backgroundspr;
    public UILabel m_countlab;
    public GameObject m_hunyuobj;
    public GameObject m_jifenobj;

    // Use this for initialization
    void Start()
    {

    }
      public void Init(int actID , uint data)
      {
          // "[b]" is NGUI bold markup.
          m_countlab.text = "[b]" + data ;
          switch(actID)
          {
              case 3:
              m_jifenobj.SetActive(true);
              break;
              case 4:
              m_hunyuobj.SetActive(true);
              break;
              case 5:
              break;
              default: break;
          }
      }

    public void ChangeClickState(bool isClick)
    {
        if (isClick)
        {
            m_backgroundspr.spriteName = "SG_UI_BCAMP_zyk2";
        }
        else
        {
            m_backgroundspr.spriteName = "SG_UI_BCAMP_zyk";
        }
    }
}
