/*
 * Fills a scrolling grid with item icons for the drop box whose id is passed to Init. Each icon is
 * scaled to 0.8, shows its count and name, and can drag the scroll view. Each Init empties the
 * tracked icon list and resets the scroll position before it adds icons, and it repositions the
 * grid at the end.
 */
using System.Collections.Generic;
using UnityEngine;

using SanGuo.Protocol;
using SanGuo.DB;

public class GuildBeastDrop : MonoBehaviour {

    public UIScrollView m_scrollView;
    public UIGrid m_grid;

    private List<GameObject> m_rewardList = new List<GameObject>();

	public void Init(int boxId){
		CommonDefine.ClearList (m_rewardList);
        m_scrollView.SetDragAmount(0, 0, false);

		Dropbox dropBox = DBStore.instance.getDropbox (boxId);
		if (dropBox != null) {
			for(int i=0; i<dropBox.Items.Count; i++){
				GameObject icon = Game.GetResourceManager ().GetIconByKey (null,
					dropBox.Items [i].id, IconType.ItemIcon, 10, IconSize.Thick);
				Transform iconT = icon.transform;
				iconT.parent = m_grid.gameObject.transform;
				iconT.localRotation = Quaternion.identity;
				iconT.localScale = Vector3.one * 0.8f;
				UIIconManager iconManager = icon.GetComponent<UIIconManager>();
				iconManager.SetIconCount (dropBox.Items [i].count);
				iconManager.ActiveIconName (true);
                icon.AddComponent<UIDragScrollView>();

				m_rewardList.Add (icon);
			}

            // Dragging is enabled only from 12 items up. For example, 11 items leave the view
            // fixed and 12 let it scroll.
            m_scrollView.enabled = dropBox.Items.Count >= 12;
		}

		m_grid.Reposition ();
	}
}
