/*
 * Fills one reward slot in a mail with an item icon and its count. InitItemData looks the item up
 * by tid and reuses or creates an icon under the child named Icon. It then styles that icon and
 * wires a click that opens the item's tip through VIPProxy. tid is kept in a field so the click
 * handler knows which item to show.
 */
using SanGuo.Protocol;
using SanGuo.DB;
using UnityEngine;
using SanGuo;
using Battle;
using CALNEREN.Patterns;

public class MailAwardItem : MonoBehaviour 
{
	uint tid = 0;

	public void InitItemData(NGTMailAttach Itemdata)
	{
		this.tid = Itemdata.tid;
		GameObject mailAwardItem = PublicFunction.GetComponentByLocalPath<Transform>(gameObject,"Icon").gameObject;
		SanGuo.DB.Item dbdata = DBStore.instance.getItem((int)Itemdata.tid);
		PlayerBagProxy.PackItem packItem = new PlayerBagProxy.PackItem();
		packItem.serverInfo = new SanGuo.Protocol.TPackItem();
		packItem.serverInfo.tid = Itemdata.tid;
		packItem.serverInfo.count = Itemdata.count;

		packItem.clientInfo = dbdata;
			GameObject icon = null;
			bool isIconLoaded = false;
				// A child already named IconPrefab(Clone) is handed to the resource manager for
				// reuse; if the item has no DB entry, that child is destroyed instead.
				Transform trans = mailAwardItem.transform;
				for(int i = 0; i < trans.childCount; i++)
				{
					GameObject obj = trans.GetChild(i).gameObject;
					if(obj.name == "IconPrefab(Clone)")
					{
						if(null != dbdata)
						{
							// Item type 4 uses the hero fragment icon set; every other type uses
							// the plain item icon set.
							if(dbdata.ItemType == 4)
								icon = Game.GetResourceManager().GetIconByKey(obj, packItem.clientInfo.ItemID, IconType.HeroDebrisIcon, 8, IconSize.Fine);
							else
								icon = Game.GetResourceManager().GetIconByKey(obj, packItem.clientInfo.ItemID, IconType.ItemIcon, 8, IconSize.Fine);
							isIconLoaded = true;
						}
						else
							DestroyImmediate(obj);
					}
				}
				// No reusable child was found, so a fresh icon is requested by passing null.
				if(!isIconLoaded && null != dbdata)
				{
					if(dbdata.ItemType == 4)
						icon = Game.GetResourceManager().GetIconByKey(null, packItem.clientInfo.ItemID, IconType.HeroDebrisIcon, 8, IconSize.Fine);
					else
						icon = Game.GetResourceManager().GetIconByKey(null, packItem.clientInfo.ItemID, IconType.ItemIcon, 8, IconSize.Fine);
				}

			if(icon != null)
			{
				BoxCollider collider = icon.GetComponent<BoxCollider>();
				if(null != collider)
					collider.enabled = true;
				Transform iconTrans = icon.transform;
				iconTrans.parent = mailAwardItem.gameObject.transform;
				iconTrans.localPosition = Vector3.zero;
				iconTrans.localRotation = Quaternion.identity;
				iconTrans.localScale = new Vector3(0.8f,0.8f,0.8f);

				// Giving the icon the same name the loop searches for lets the next InitItemData
				// call on this slot reuse it.
				icon.name ="IconPrefab(Clone)";
				icon.GetComponent<UIIconManager>().quantity.text = "[b]" + Itemdata.count.ToString();
				icon.GetComponent<UIIconManager>().quantity.gameObject.SetActive(true);

				// This second write is the one shown: a count of 5 displays as "[b]x5".
				icon.GetComponent<UIIconManager>().quantity.text = "[b]x" + Itemdata.count;
				if(null == icon.GetComponent<UIDragScrollView>())
				{
					icon.AddComponent<UIDragScrollView>();
				}
				
				// Plain assignment replaces any earlier handler, so a reused icon does not fire
				// twice.
				UIEventListener.Get(icon).onClick = OnClickRewardIcon;
			}
	}
	
	public void OnClickRewardIcon(GameObject go)
	{
		Game.GetAudioManager().PlayUIAudio(1001);
		if(this.tid != 0)
		{
			VIPProxy vipproxy = Facade.Instance.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
			if(null != vipproxy)
				vipproxy.OpenTipById((int)tid);
		}
	}
}
