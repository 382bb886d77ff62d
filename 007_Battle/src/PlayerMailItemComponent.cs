/*
 * Fills one row of the player mail list from a server mail entity. The icon shows a message or
 * gift sprite depending on whether the mail has attachments. For ordinary mails, the info bytes
 * are decoded either as a template reference, whose sender and title come from the Email table, or
 * as plain text, whose title may point into the EmailGM table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SanGuo.Protocol;
using SanGuo.DB;
using OneBuf.Meta;
using System.IO;

public class PlayerMailItemComponent : MonoBehaviour 
{
	public UISprite background;

	public UISprite themeSpr;
	public UILabel date;
	public UILabel theme;
	public UILabel senderName;
	public NGTMailEntity mailInfo;
	public int mailIndex;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void ShowMailItem(NGTMailEntity item, int index)
	{
		mailIndex = index;
		if(item.attachs == null || item.attachs.Count == 0)
		{
			themeSpr.spriteName = "SG_UI_BMail_MESSAGE";
			themeSpr.width = 70;
		}
		else
		{
			themeSpr.spriteName = "SG_UI_BMail_GIFT";
			themeSpr.width = 54;
		}
		this.mailInfo = item;
		// Other mail types get only the icon set above; their labels are left unchanged.
		if(item.type == (uint)NGTMailType.NGT_MAIL_TYPE_MAIL)
		{
			// A tag with bit value 8 set means info holds an NGTMailTemplate rather than an
			// NGTMailText.
			if((item.tag & 8) != 0)
			{
				NGTMailTemplate t = new NGTMailTemplate();

				MemoryStream ms = new MemoryStream();
				ms.Write(item.info, 0, item.info.Length);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer ps =new ProtocolSerializer();
				t = ps.Deserialize(ms, null, typeof(NGTMailTemplate)) as NGTMailTemplate;
				Email temple = DBStore.instance.getEmail((int)t.templateID);
				List<NGTMailParameter> para = t.parameters;
				if(temple != null)
				{
					senderName.text = "[b]" + Game.GetLanguageByKey(temple.SenderName);
					theme.text = "[b]" + Game.GetLanguageByKey(temple.Titile);
				}
			}
			else
			{
				NGTMailText temp = new NGTMailText();
				
				MemoryStream ms = new MemoryStream();
				ms.Write(item.info, 0, item.info.Length);
				ms.Seek(0, SeekOrigin.Begin);
				ProtocolSerializer ps = new ProtocolSerializer();
				temp = ps.Deserialize(ms, null, typeof(NGTMailText)) as NGTMailText;
				senderName.text = "[b]" + Game.GetLanguageByKey(temp.senderName);

				if(GetGmMailId(temp.title) != 0)
				{
					EmailGM temple = DBStore.instance.getEmailGM(GetGmMailId(temp.title));
					if(temple != null)
						theme.text = "[b]" + Game.GetLanguageByKey(temple.Titile);
				}
				else
					theme.text = "[b]" + Game.GetLanguageByKey(temp.title);

			}
			// Server time is converted to a DateTime and shown in local time as year/month/day.
			DateTime dt = CommonDefine.SeverTimeCDate((long)item.time);
			 dt = dt.ToLocalTime();
			date.text = "[b]" + dt.ToString("yyyy/MM/dd");
		}
	}

	/// <summary>
	/// Gets the gm mail identifier.
	/// </summary>
	/// <returns>The gm mail identifier.</returns>
	/// <param name="title">Title.</param>
	private int GetGmMailId(string title)
	{
		// Turns a title like "title12" into "012" and parses it to 12. A title without "title", or
		// one that fails to parse, gives 0, which the caller treats as a literal language key.
		int id = 0;
		if(title.Contains("title"))
		{
			title = title.Replace("title","0");
			int.TryParse(title, out id);
		}
		return id;
	}
}
