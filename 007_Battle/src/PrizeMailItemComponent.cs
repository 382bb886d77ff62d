/*
 * Shows one mail in a popup and claims its attachments. ShowMailItem decodes the mail's info bytes
 * as either a template with parameters or plain text, and fills sender, title, body and date. It
 * then passes the attachments to InitPropsList, which sizes the PUIWrapContent pages and registers
 * InitItemDataMain to fill each page. A claim checks bag space for artifact attachments, sends a
 * mail operation through MailProxy, hides the popup and posts a collect animation built from the
 * filled item objects. The back-key callback pushed in ShowMailItem is popped on close and on
 * claim; rewardAnimCallBack also pops one and closes PlayerMailWnd when lastOver is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.DB;
using SanGuo.Protocol;

public class PrizeMailItemComponent : MonoBehaviour
{
    public UILabel title;
    public UILabel date;
    public UILabel detail;
    public UILabel senderName;
    public UIButton receivePrizeBtn;
    public GameObject spaceClose;
    public GameObject prizeItemAttachObj;
    /// <summary>
    /// Set from outside; when true, the end of the reward animation also closes PlayerMailWnd.
    /// </summary>
    [HideInInspector]
    public bool lastOver = false;

    private NGTMailEntity prizeMailItem;
    private bool isAwardEmpty = false;
    private ErrorCodeWnd.ItemCoinCollect itemCoinCollect = new ErrorCodeWnd.ItemCoinCollect();
    /// <summary>
    /// Total count of attachments whose item type is kArtifact; InitPropsList recomputes it, and it
    /// is checked against free bag slots on claim.
    /// </summary>
    private uint artifactCount;
    /// <summary>
    /// Item objects in the order InitItemData filled them; ShowGetRewardAnim pairs entry i with
    /// attachment i to get its position.
    /// </summary>
    private List<GameObject> itemList = new List<GameObject>();

    protected List<NGTMailAttach> mListData = new List<NGTMailAttach>();
    /// <summary>
    /// Attachment count; page slots whose attachment index reaches num are hidden.
    /// </summary>
    public int num;
    public float line;
    public PUIWrapContent wrap;
    /// <summary>
    /// Slots per page and the spacing between cloned slots, both copied from the wrap's EachPageNum
    /// and EachPageSpacing.
    /// </summary>
    protected int EachTypeNum;
    protected int EachTypeSpacing;

    void Start()
    {
        UIEventListener.Get(receivePrizeBtn.gameObject).onClick = OnClickRecveivePrizeBtn;
    }

    void Update()
    {

    }

    /// <summary>
    /// Only mails of type NGT_MAIL_TYPE_MAIL get their text, date and attachment list filled; other
    /// types keep the previous labels and only get the button caption set below.
    /// </summary>
    public void ShowMailItem(NGTMailEntity item)
    {
        UIEventListener.Get(spaceClose).onClick = OnClickSpaceClose;
        // Pushed here and popped in OnClickSpaceClose or on claim, so the back key closes this popup; each
        // show pushes one callback.
        Game.Instance().PushKeyPressedCallBack(() => { OnClickSpaceClose(null); });
        prizeMailItem = item;

        if (item.type == (uint)NGTMailType.NGT_MAIL_TYPE_MAIL)
        {
            // With TAG_RANDOM set, info is a serialized NGTMailTemplate: its templateID picks an
            // Email table row, and its parameters fill that row's placeholders. Without it, info
            // is an NGTMailText.
            if ((item.tag & (uint)NGTMailTag.TAG_RANDOM) != 0)
            {
                NGTMailTemplate email_template = new NGTMailTemplate();
                MemoryStream stream = new MemoryStream();
                stream.Write(item.info, 0, item.info.Length);
                // Rewinding is needed because Write leaves the stream position at the end of the
                // data.
                stream.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer = new ProtocolSerializer();
                email_template = (NGTMailTemplate)serializer.Deserialize(stream, null, typeof(NGTMailTemplate));

                SanGuo.DB.Email temEmail = SanGuo.DB.DBStore.instance.getEmail((int)email_template.templateID);
                List<NGTMailParameter> parameter = email_template.parameters;

                // If no template row exists, the labels keep whatever they held before.
                if (temEmail != null)
                {
                    senderName.text = "[b]" + Game.GetLanguageByKey(temEmail.SenderName);
                    title.text = "[b]" + Game.GetLanguageByKey(temEmail.Titile);
                    string stemp = temEmail.ClientRule;
                    string s = Game.GetLanguageByKey(temEmail.Content);

                    detail.text = "[b]" + AnalysisMailDescribe(temEmail, parameter);
                }
            }
            else
            {
                NGTMailText email_text = new NGTMailText();
                MemoryStream stream_text = new MemoryStream();
                stream_text.Write(item.info, 0, item.info.Length);
                stream_text.Seek(0, SeekOrigin.Begin);
                ProtocolSerializer serializer_text = new ProtocolSerializer();
                email_text = (NGTMailText)serializer_text.Deserialize(stream_text, null, typeof(NGTMailText));
                senderName.text = "[b]" + email_text.senderName;
                // A title containing "title" names an EmailGM row. GetGmMailId returns 0 for any
                // other title, which is then shown exactly as sent.
                if (GetGmMailId(email_text.title) != 0)
                {
                    SanGuo.DB.EmailGM gmMail = SanGuo.DB.DBStore.instance.getEmailGM(GetGmMailId(email_text.title));
                    if (gmMail != null)
                    {
                        title.text = "[b]" + Game.GetLanguageByKey(gmMail.Titile);
                        detail.text = "[b]" + Game.GetLanguageByKey(gmMail.Content);
                    }
                }
                else
                {
                    title.text = "[b]" + email_text.title;
                    detail.text = "[b]" + email_text.body;
                }
            }


            // The server time is converted to a DateTime, shifted to local time and shown as a
            // date only.
            DateTime dt = CommonDefine.SeverTimeCDate((long)item.time);
            dt = dt.ToLocalTime();
            date.text = "[b]" + dt.ToString("yyyy/MM/dd");

            // Places the attachment list directly below the body, using the detail label's height
            // after its text has been set.
            wrap.transform.localPosition = new Vector3(0, 0 - detail.localSize.y, 0);
            InitPropsList(item.attachs);
        }


        // A null or empty attachment list gets a different button caption.
        if (item.attachs == null || item.attachs.Count < 1)
        {
            isAwardEmpty = true;
            receivePrizeBtn.GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey("LoginUI0016");
        }
        else
        {
            isAwardEmpty = false;
            receivePrizeBtn.GetComponentInChildren<UILabel>().text = Game.GetLanguageByKey("MailUI0002");
        }
    }

    /// <summary>
    /// The bag-space check comes first, so a full bag leaves the mail, the popup and the key
    /// callback untouched.
    /// </summary>
    public void OnClickRecveivePrizeBtn(GameObject go)
    {
        Game.GetAudioManager().PlayUIAudio(700009);
        if (IsBagFull((int)artifactCount))
        {
            return;
        }

        MailProxy mProxy = Facade.Instance.RetrieveProxy(MailProxy.NAME) as MailProxy;
        MailProxy.MailOperateType oType = MailProxy.MailOperateType.kDelete;
        // An exact comparison, unlike the bit test on TAG_RANDOM: only a tag equal to TAG_ATTACH
        // sends kRead, and any other tag sends kRecv, so the kDelete initial value is always
        // replaced.
        if (prizeMailItem.tag == (uint)NGTMailTag.TAG_ATTACH)
        {
            oType = MailProxy.MailOperateType.kRead;
        }
        else
        {
            oType = MailProxy.MailOperateType.kRecv;
        }
        mProxy.SendReqOperateMail(oType, prizeMailItem.id);

        // Pops the callback pushed in ShowMailItem before hiding, as OnClickSpaceClose does.
        Game.Instance().PopKeyPressedCallBack();
        NGUITools.SetActive(gameObject, false);
        ShowGetRewardAnim();
    }

    /// <summary>
    /// Handler for spaceClose and for the back key; the argument is not used.
    /// </summary>
    void OnClickSpaceClose(GameObject obj)
    {
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(700007);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs at the end of the collect animation, or is called directly when there are no
    /// attachments.
    /// </summary>
    void rewardAnimCallBack()
    {
        if (lastOver)
        {
            Game.Instance().PopKeyPressedCallBack();
            Game.GetUIManager().CloseWnd(PlayerMailWnd.NAME);
        }
    }

    /// <summary>
    /// With a ClientRule, each comma-separated name/kind entry says how to fill {name}. Number
    /// writes the parameter parsed as an int. String writes the raw value. ReadTable_X looks up row
    /// MaskID in table X and writes its localized name. Without a rule, each parameter whose name
    /// appears in the text replaces {name}. Placeholders with no matching parameter or no table row
    /// stay in the text. Example: content "Rank {Rank}", rule "Rank/Number", parameter Rank="x"
    /// gives "Rank 0".
    /// </summary>
    private string AnalysisMailDescribe(SanGuo.DB.Email tempmail, List<NGTMailParameter> parameters)
    {
        string s = Game.GetLanguageByKey(tempmail.Content);
        if (!string.IsNullOrEmpty(tempmail.ClientRule))
        {
            List<SplitRules> splitRules = new List<SplitRules>();
            string[] values = tempmail.ClientRule.Split(',');
            for (int i = 0; i < values.Length; i++)
            {
                SplitRules newRules = new SplitRules();
                // Each entry must contain a '/', because value[1] is read without a check.
                string[] value = values[i].Split('/');
                newRules.mask = value[0];
                newRules.value = value[1];
                splitRules.Add(newRules);
            }

            foreach (SplitRules spr in splitRules)
            {
                // For each rule, every parameter with a matching name is applied; Replace swaps
                // all occurrences of the placeholder.
                foreach (NGTMailParameter para in parameters)
                {
                    if (para.name.Equals(spr.mask))
                    {
                        int MaskID = 0;
                        // TryParse leaves MaskID at 0 when the value is not an integer, so Number
                        // kinds then write 0 and table lookups use id 0.
                        int.TryParse(para.value, out MaskID);
                        string maskString = string.Empty;

                        maskString = "{" + spr.mask + "}";
                        if (spr.value.Equals("Number"))
                        {
                            // A VIPLevel of 0 removes the placeholder instead of writing 0.
                            if (spr.mask.Equals("VIPLevel") && MaskID == 0)
                            {
                                s = s.Replace(maskString, string.Empty);
                            }
                            else
                            {
                                s = s.Replace(maskString, MaskID.ToString());
                            }
                        }
                        else if (spr.value.Equals("String"))
                        {
                            if (para.value != null)
                            {
                                s = s.Replace(maskString, para.value);
                            }
                        }
                        else
                        {
                            // Any other kind must be at least 10 characters long for Substring.
                            // After the prefix test, the part after the first underscore names the
                            // table: "ReadTable_Arena" splits into "ReadTable" and "Arena".
                            string sl = spr.value.Substring(0, 10);
                            if (sl.Equals("ReadTable_"))
                            {
                                string[] stables = spr.value.Split('_');
                                if (stables[1].Equals("Arena"))
                                {
                                    Arena temArena = SanGuo.DB.DBStore.instance.getArena(MaskID);
                                    if (temArena != null)
                                    {
                                        s = s.Replace(maskString, Game.GetLanguageByKey(temArena.Name));
                                    }
                                }
                                else if (stables[1].Equals("CampGrain"))
                                {
                                    CampGrain campGrain = SanGuo.DB.DBStore.instance.getCampGrain(MaskID);
                                    if (campGrain != null)
                                    {
                                        s = s.Replace(maskString, Game.GetLanguageByKey(campGrain.GrainName));
                                    }
                                }
                                else if (stables[1].Equals("Task"))
                                {
                                    Task newTable = SanGuo.DB.DBStore.instance.getTask(MaskID);
                                    if (newTable != null)
                                    {
                                        s = s.Replace(maskString, Game.GetLanguageByKey(newTable.TaskName));
                                    }
                                }
                                else if (stables[1].Equals("KickOutReason"))
                                {
                                    KickOutReason reason = SanGuo.DB.DBStore.instance.getKickOutReason(MaskID);
                                    if (reason != null)
                                    {
                                        s = s.Replace(maskString, Game.GetLanguageByKey(reason.Language));
                                    }
                                }
                                else if (stables[1].Equals("Pay"))
                                {
                                    Pay temPay = SanGuo.DB.DBStore.instance.getPay(MaskID);
                                    if (temPay != null)
                                    {
                                        s = s.Replace(maskString, Game.GetLanguageByKey(temPay.NameID));
                                    }
                                }
                                else if (stables[1].Equals("GuildBattleCity"))
                                {
                                    GuildBattleCity guildCity = SanGuo.DB.DBStore.instance.getGuildBattleCity(MaskID);
                                    if (guildCity != null)
                                    {
                                        s = s.Replace(maskString, Game.GetLanguageByKey(guildCity.CityNameLangId));
                                    }
                                }

                                else if (stables[1].Equals("PeakArena"))
                                {
                                    PeakArena paArena = SanGuo.DB.DBStore.instance.getPeakArena(MaskID);

                                    if (paArena != null)
                                    {
                                        s = s.Replace(maskString, Game.GetLanguageByKey(paArena.Name1));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            List<string> ParaName = new List<string>();
            List<string> ParaNameSpace = new List<string>();

            foreach (NGTMailParameter para in parameters)
            {
                // Contains checks the bare name while Replace targets the braced form, so a name
                // that appears only without braces changes nothing.
                if (s.Contains(para.name))
                {
                    s = s.Replace("{" + para.name + "}", para.value);
                }
            }
        }

        return s;
    }

    /// <summary>
    /// Wrap callback for one page index; it runs the fill as a coroutine so slot creation and
    /// activation can span frames.
    /// </summary>
    private void InitItemDataMain(GameObject item, int index)
    {
        StartCoroutine(InitItemDataMaintest(item, index));
    }

    /// <summary>
    /// The page holds a template child named Item plus siblings named Item0 and up. Existing
    /// siblings are hidden and recorded, and missing ones are cloned at x offset
    /// (i+1)*EachTypeSpacing from Item. Item gets attachment index*EachTypeNum, and sibling i gets
    /// that index plus i+1; siblings at or past num stay hidden. Example: EachTypeNum 3, page 2,
    /// num 7 puts attachment 6 in Item and hides sibling 0, whose index would be 7.
    /// </summary>
    IEnumerator InitItemDataMaintest(GameObject item, int index)
    {
        List<bool> intlist = new List<bool>();
        GameObject items = (item.gameObject.GetComponentByLocalPath<Transform>("Item")).gameObject;
        List<GameObject> objlist = new List<GameObject>();

        for (int i = 0; i < EachTypeNum - 1; i++)
        {
            intlist.Add(false);
        }
        Transform tran = items.transform.parent;
        for (int i = 0; i < tran.childCount; ++i)
        {
            GameObject obj = tran.GetChild(i).gameObject;
            for (int j = 0; j < EachTypeNum; j++)
            {
                if (obj.name == "Item" + j)
                {
                    obj.SetActive(false);
                    intlist[j] = true;
                    objlist.Add(obj);
                }
            }
        }
        // In a Unity coroutine, yielding a number waits one frame; the value itself is not used.
        yield return 0.0001;

        for (int i = 0; i < intlist.Count; i++)
        {
            if (intlist[i] == false)
            {
                GameObject clone = Instantiate(items) as GameObject;
                clone.transform.parent = items.transform.parent;
                clone.transform.localPosition = new Vector3(items.transform.localPosition.x + (i + 1) * EachTypeSpacing, items.transform.localPosition.y, items.transform.localPosition.z);
                clone.transform.localScale = Vector3.one;
                clone.name = "Item" + i;
                intlist[i] = true;
                objlist.Add(clone);
            }
        }
        index = index * EachTypeNum;
        InitItemData(items, index);
        items.SetActive(false);
        yield return 0.0001;
        items.SetActive(true);
        for (int i = 0; i < objlist.Count; i++)
        {
            if (index + i + 1 >= num)
            {
                objlist[i].SetActive(false);
            }
            else
            {
                objlist[i].SetActive(false);
                // Each shown sibling is filled one frame after the previous one, so a full page
                // appears over several frames.
                yield return 1;
                objlist[i].SetActive(true);
                InitItemData(objlist[i], index + i + 1);                
            }
        }
    }

    /// <summary>
    /// Every attachment tid must exist in the item table, because ItemType is read without a null
    /// check.
    /// </summary>
    private void InitPropsList(List<NGTMailAttach> attach)
    {
        itemList.Clear();
        mListData = attach;
        artifactCount = 0;
        foreach (NGTMailAttach msg in attach)
        {
            Item item = SanGuo.DB.DBStore.instance.getItem((int)msg.tid);
            int type = item.ItemType;
            if (type == (int)ArtifactType.kArtifact)
            {
                artifactCount += msg.count;
            }
        }
        num = mListData.Count;
        EachTypeNum = wrap.EachPageNum;
        EachTypeSpacing = wrap.EachPageSpacing;
        // maxNum is the page count rounded up: num 7 with EachTypeNum 3 gives (7+2)/3 = 3 pages,
        // and num 6 gives 2. EachTypeNum must be nonzero.
        if (num % EachTypeNum == 0)
        {
            wrap.maxNum = num / EachTypeNum;
        }
        else
        {
            wrap.maxNum = (num + (EachTypeNum - num % EachTypeNum)) / EachTypeNum;
        }
        // For 1 to EachTypeNum attachments this gives 1, the same as the formula; num 0 leaves 0
        // pages.
        if (num <= EachTypeNum && num > 0)
        {
            wrap.maxNum = 1;
        }
        wrap.first = 0;

        Transform tran = wrap.transform;
        // Parks every existing child at x 5000 before Reset lays the pages out again.
        for (int i = 0; i < tran.childCount; ++i)
        {
            GameObject obj = tran.GetChild(i).gameObject;
            obj.transform.localPosition = new Vector3(5000, 0, 0);
        }
        wrap.updateItemCallback = InitItemDataMain;
        wrap.Reset();

        // Estimates the height as the body height plus 130 per row of three attachments, with rows
        // rounded up. A 100-high body with 4 attachments gives 100+130+130 = 360, which is under
        // 400, so scrolling is disabled.
        float prizeheight = detail.localSize.y;
        prizeheight += (mListData.Count / 3) * 130;
        if (mListData.Count % 3 != 0)
            prizeheight += 130;
        if (prizeheight < 400)
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            wrap.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
    }

    /// <summary>
    /// Records the filled object for the reward animation; index must lie within mListData, and the
    /// object needs a MailAwardItem.
    /// </summary>
    private void InitItemData(GameObject item, int index)
    {
        itemList.Add(item);
        NGTMailAttach data = mListData[index];
        MailAwardItem component = item.GetComponent<MailAwardItem>();
        component.InitItemData(data);
    }

    /// <summary>
    /// Builds one collect entry for each attachment that has a filled object and exists as an item
    /// or a coin, starting from that object's world position and scale. It posts the list with
    /// notification 1114119, and the animation end calls rewardAnimCallBack.
    /// </summary>
    private void ShowGetRewardAnim()
    {
        if (mListData.Count <= 0)
        {
            rewardAnimCallBack();
            return;
        }
        ErrorCodeWnd.ItemCoinCollect param = new ErrorCodeWnd.ItemCoinCollect();
        param.collects = new List<ErrorCodeWnd.ItemCoinCollectInfo>();
        param.useItemPos = true;
        param.bagAnchor = ErrorCodeWnd.POSANCHOR.RIGHT;
        param.playItemScale = false;
        param.playEndCallBack = rewardAnimCallBack;
        for (int i = 0; i < mListData.Count; i++)
        {
            if (i >= itemList.Count)
            {
                continue;
            }
            ErrorCodeWnd.ItemCoinCollectInfo temInfo = new ErrorCodeWnd.ItemCoinCollectInfo();
            if (DBStore.instance.getItem((int)mListData[i].tid) != null)
            {
                temInfo.type = (int)ArtifactType.kItem;
            }
            else if (DBStore.instance.getCoin((int)mListData[i].tid) != null)
            {
                temInfo.type = (int)ArtifactType.kCoin;
            }
            else
            {
                continue;
            }
            temInfo.tid = mListData[i].tid;
            temInfo.count = (int)mListData[i].count;
            temInfo.pos = itemList[i].transform.position;
            temInfo.localScale = itemList[i].transform.localScale;
            param.collects.Add(temInfo);
        }
        Facade.Instance.SendNotification(1114119, param);
    }

    /// <summary>
    /// Capacity comes from RoleBase row 171 parsed as an int (0 if the row is missing or
    /// unparsable), and free slots are capacity minus BagArtufactDic.Count. Example: capacity 200
    /// with 195 used passes a needCount of 5, while a needCount of 6 posts the Artifact00115
    /// message and returns true.
    /// </summary>
    private bool IsBagFull(int needCount)
    {
        RoleBase roleBagLimit = SanGuo.DB.DBStore.instance.getRoleBase(171);
        int roleBagCount = 0;
        if (roleBagLimit != null)
        {
            int.TryParse(roleBagLimit.Value, out roleBagCount);
        }

        ArtifactProxy mArtifactProxy = Facade.Instance.RetrieveProxy(ArtifactProxy.NAME) as ArtifactProxy;
        if (roleBagCount - mArtifactProxy.BagArtufactDic.Count >= needCount)
        {
            return false;
        }

        Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Artifact00115"));
        return true;
    }

    /// <summary>
    /// Replaces every "title" with "0" and parses the result, so "title12" becomes "012" and gives
    /// 12. A title with other text fails to parse and gives 0.
    /// </summary>
    private int GetGmMailId(string title)
    {
        int TitleID = 0;
        if (title.Contains("title"))
        {
            title = title.Replace("title", "0");
            int.TryParse(title, out TitleID);
        }
        return TitleID;
    }

    /// <summary>
    /// One parsed ClientRule entry: the placeholder name and its kind.
    /// </summary>
    private class SplitRules
    {
        public string mask;
        public string value;
    }
}
