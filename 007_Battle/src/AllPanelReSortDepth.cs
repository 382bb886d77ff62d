/*
 * Adds a given depth to each non-null panel in allPanels, keeping their relative order; each call
 * adds the offset again, so repeated calls accumulate.
 */
using UnityEngine;
using System.Collections.Generic;

public class AllPanelReSortDepth : MonoBehaviour 
{
    public List<UIPanel> allPanels = new List<UIPanel>();

	void Start () 
    {

	}

    void Update()
    {

    }
    //设置所有Panel的Depth
    public void ReSortPanelDepth(int parentDepth)
    {
        if( allPanels != null)
        {
            foreach (UIPanel panel in allPanels)
            {
                if(panel != null)
                    panel.depth += parentDepth ;
            }
        }
    }
}
