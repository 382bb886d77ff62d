/*
 * Fills a grid with four question-and-answer entries whose text comes from language keys. init
 * builds the entries from the item prefab when the grid is empty. When the grid already holds four
 * entries, it rewrites their text, so later calls pick up the current language.
 * PlayerInfoWndComponent calls init each time the FAQ tab opens.
 */
using UnityEngine;
using SanGuo.DB;
using Battle;
using CALNEREN.Interfaces;
using CALNEREN.Event;

public class FAQWndComponent : MonoBehaviour {
    public GameObject item;
    public UIGrid grid;
    public UIScrollView scrollView;
	void Awake ()
	{
        
	}
    void Start()
    {
          
    }

    void Update()
    {
    }
    public void init()
    {
        // The grid position is reset on every call, before entries are built or refreshed.
        grid.transform.localPosition = new Vector3(-160, 55, 0);
        if (grid.transform.childCount==0)
        {
            for (int i = 0; i < 4; i++)
            {
                // Each entry's own UILabel holds the question, and its first child's UILabel holds
                // the answer.
                GameObject itemT = NGUITools.AddChild(grid.gameObject, item);
                

                if (i == 0)
                {
                    itemT.GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000021");
                    itemT.transform.GetChild(0).GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000025");

                }
                else if (i == 1)
                {
                    itemT.GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000022");
                    itemT.transform.GetChild(0).GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000026");
                }
                else if (i == 2)
                {
                    itemT.GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000023");
                    // The [b] prefix is NGUI markup that makes the answer text bold for entries 2
                    // and 3.
                    itemT.transform.GetChild(0).GetComponent<UILabel>().text = "[b]" + Game.GetLanguageByKey("SystemSettingsID1000027");
                }
                else if (i == 3)
                {
                    itemT.GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000024");
                    itemT.transform.GetChild(0).GetComponent<UILabel>().text = "[b]" + Game.GetLanguageByKey("SystemSettingsID1000028");
                }
                
            }
            // Reposition lays out the new entries; the refresh branch keeps the existing layout.
            grid.Reposition();
        }
        else if (grid.transform.childCount==4)
        {
            for (int i = 0; i < 4; i++)
            {
                GameObject itemT = grid.GetChild(i).gameObject;

                if (i == 0)
                {
                    itemT.GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000021");
                    itemT.transform.GetChild(0).GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000025");

                }
                else if (i == 1)
                {
                    itemT.GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000022");
                    itemT.transform.GetChild(0).GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000026");
                }
                else if (i == 2)
                {
                    itemT.GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000023");
                    itemT.transform.GetChild(0).GetComponent<UILabel>().text = "[b]" + Game.GetLanguageByKey("SystemSettingsID1000027");
                }
                else if (i == 3)
                {
                    itemT.GetComponent<UILabel>().text = Game.GetLanguageByKey("SystemSettingsID1000024");
                    itemT.transform.GetChild(0).GetComponent<UILabel>().text = "[b]" + Game.GetLanguageByKey("SystemSettingsID1000028");
                }
            }
        }
    }
}
