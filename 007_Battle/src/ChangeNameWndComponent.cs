/*
 * Drives the rename dialog. ShowWnd sets it up for guide (free) or paid mode, reads the length
 * limit and rename cost from DB.DBStore, and fills the input with a generated name. Start wires
 * the buttons, the back key and an onChange hook that recolors the tips label while the player
 * types. On confirm, OnClickSureBtn normalizes the input and rejects it if it matches the current
 * nickname, fails CommonFunc validation, is out of the length bounds, contains a shield word or,
 * in paid mode, costs more diamonds than the player has; otherwise it calls
 * PlayerProxy.ReqModNick. ShowWnd must run before a confirm or random-name click, because it sets
 * proxy, maxLen and diam, which those handlers read.
 */
using UnityEngine;
using CALNEREN.Patterns;
using System.Collections.Generic;
using DB = SanGuo.DB;

public class ChangeNameWndComponent : MonoBehaviour
{
    public UIInput name;
    public UIButton cancleBtn;
    public UIButton sureBtn;
    public UIButton sureBtn_guide;
    public UIButton randomNameBtn;
    public UILabel tips;
    public UILabel pay;
    public UISprite bg;
    /// <summary>
    /// Diamond cost of a rename in paid mode, parsed in ShowWnd; it stays 0 in guide mode.
    /// </summary>
    private int diam = 0;
    PlayerProxy proxy = null;
    private bool isGuide = false;
    /// <summary>
    /// Upper bound for name.value.Length, parsed in ShowWnd; int.TryParse leaves it 0 when the
    /// table value does not parse.
    /// </summary>
    private int maxLen = 0;

    private void Start()
    {
        UIEventListener.Get(sureBtn_guide.gameObject).onClick = OnClickSureBtn;
        UIEventListener.Get(sureBtn.gameObject).onClick = OnClickSureBtn;
        UIEventListener.Get(cancleBtn.gameObject).onClick = OnClickCancleBtn;
        // The back key acts as Cancel; OnClickCancleBtn pops this same entry when the window
        // closes.
        Game.Instance().PushKeyPressedCallBack(() =>
        {
            OnClickCancleBtn(null);
        });
        UIEventListener.Get(randomNameBtn.gameObject).onClick = OnClickRandomNameBtn;

        // Replaces any onChange delegates already set on the input with this single one.
        List<EventDelegate> onchangelist = new List<EventDelegate>();
        name.onChange = onchangelist;

        EventDelegate ed = new EventDelegate();
        ed.target = this;
        // NGUI finds the handler by this method name, so renaming onchange breaks the live length
        // warning without a compile error.
        ed.methodName = "onchange";

        onchangelist.Add(ed);
    }
    void onchange()
    {
        // The tip only changes while the field is selected; otherwise the label is left as it is.
        if (name.isSelected)
        {
            int len = name.value.Length;
            // Example: with maxLen 6, a 7-character entry turns the tip red with the over-length
            // text, and trimming it back to 6 restores the normal brown tip.
            if (len > maxLen)
            {
                tips.color = new Color(231f / 255f, 0f, 0f); ;
                tips.text = Game.GetLanguageByKey("RoleInform0010");
            }
            else
            {
                tips.color = new Color(79f / 255f, 57f / 255f, 44f / 255f); ;
                tips.text = Game.GetLanguageByKey("RoleInformCode0008");
            }
        }
    }
    public void ShowWnd(bool isGuide)
    {
        this.isGuide = isGuide;

        //设置最大长度
        var _MaxName = DB.DBStore.instance.getRoleNameBase(2);
        int.TryParse(_MaxName.Value, out maxLen);

        tips.color = new Color(79f / 255f, 57f / 255f, 44f / 255f); ;
        tips.text = Game.GetLanguageByKey("RoleInformCode0008");

        // Guide mode uses a shorter 234-high background and shows only the guide confirm button;
        // paid mode uses a 270-high background and shows cancel, confirm and the cost label.
        if (isGuide)
        {
            bg.SetRect(bg.gameObject.transform.localPosition.x - 250f, bg.gameObject.transform.localPosition.y - 234f, 500f, 234f);
            sureBtn_guide.gameObject.SetActive(true);
        }
        else if (!isGuide)
        {
            //获取花费钻石数
            bg.SetRect(bg.gameObject.transform.localPosition.x - 250f, bg.gameObject.transform.localPosition.y - 270f, 500f, 270f);

            var _diam = DB.DBStore.instance.getRoleNameBase(6);
            int.TryParse(_diam.Value, out diam);

            cancleBtn.gameObject.SetActive(true);
            sureBtn.gameObject.SetActive(true);
            pay.gameObject.SetActive(true);

            // The cost is put into the localized IngameUI0038 format string.
            pay.text = string.Format(Game.GetLanguageByKey("IngameUI0038"), diam);
        }

        // proxy must be set before GetRandomName runs, because GetRandomName reads the player's
        // main role ID from it.
        proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        name.value = GetRandomName();
    }
    void OnClickSureBtn(GameObject obj)
    {
        if (!string.IsNullOrEmpty(name.value))
        {
            // The normalized name is written back so that every later check and the request use
            // it.
            string na = CommonFunc.DealNameString(name.value);
            name.value = na;
            name.UpdateLabel();

            // Renaming to the current nickname is rejected before any other check.
            if (proxy.name.Equals(name.value))
            {
                Game.GetAudioManager().PlayUIAudio(1002, 0f);
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("RoleInformCode0003"));
                return;
            }

            if (CommonFunc.IsValidNameString(name.value))
            {
                int minLen = 0;
                var _MinName = DB.DBStore.instance.getRoleNameBase(1);
                int.TryParse(_MinName.Value, out minLen);

                // Length counts UTF-16 code units. With minLen 2 and maxLen 6, names of 2 to 6
                // characters pass, 1 character is too short and 7 are too long.
                int len = name.value.Length;
                if (isGuide)
                {
                    if (len < minLen)
                    {
                        Game.GetAudioManager().PlayUIAudio(1002, 0f);
                        Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("RoleInformCode0001"), minLen));
                    }
                    else if (len > maxLen)
                    {
                        Game.GetAudioManager().PlayUIAudio(1002, 0f);
                        Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("RoleInformCode0002"), maxLen));
                    }
                    else
                    {
                        // Guide renames skip the diamond check and record no diamond use.
                        if (CheckShieldWord(name.value, true))
                        {
                            Game.GetAudioManager().PlayUIAudio(1001, 0f);
                            proxy.ReqModNick(name.value);
                        }
                    }
                }
                else
                {
                    if (len < minLen)
                    {
                        Game.GetAudioManager().PlayUIAudio(1002, 0f);
                        Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("RoleInformCode0001"), minLen));
                    }
                    else if (len > maxLen)
                    {
                        Game.GetAudioManager().PlayUIAudio(1002, 0f);
                        Facade.Instance.SendNotification(1114117, string.Format(Game.GetLanguageByKey("RoleInformCode0002"), maxLen));
                    }
                    else
                    {
                        var onblood = proxy.diamond;
                        // Example: with diam 100, a balance of 100 passes, while 99 opens the
                        // secondary confirmation instead.
                        if (onblood >= diam)
                        {
                            if (CheckShieldWord(name.value, true))
                            {
                                Game.GetAudioManager().PlayUIAudio(1001, 0f);
                                proxy.ReqModNick(name.value);

                                // Recorded right after the request is sent, with a count of 1 and
                                // the rename cost.
                                proxy.SetDiamondUse(PlayerProxy.DiamondUse.CHANGE_NICKNAME, 1, diam);
                            }
                        }
                        else
                        {
                            Game.GetAudioManager().PlayUIAudio(1002, 0f);
                            ErrorCodeWnd.OpenSecondaryConfirmation(Game.GetLanguageByKey("RecruitCode00000011"), HandleTwoSure);
                        }
                    }
                }
            }
            else
            {
                Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("RoleInformCode0005"));
            }
        }
        else
        {
            Game.GetAudioManager().PlayUIAudio(1002, 0f);
            Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("Des0xB117"));
        }
    }

    void OnClickCancleBtn(GameObject obj)
    {
        // Pops the back-key entry pushed in Start before the window closes.
        Game.Instance().PopKeyPressedCallBack();
        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        Game.GetUIManager().CloseWnd(ChangeNameWnd.NAME, false);
    }

    void OnClickRandomNameBtn(GameObject obj)
    {
        tips.color = new Color(79f / 255f, 57f / 255f, 44f / 255f); ;
        tips.text = Game.GetLanguageByKey("RoleInformCode0008");

        Game.GetAudioManager().PlayUIAudio(1001, 0f);
        name.value = GetRandomName();
        // Draws new names silently, with no error sound or notice, until the name contains no
        // shield word.
        while (!CheckShieldWord(name.value, false))
        {
            name.value = GetRandomName();
        }
    }

    /// <summary>
    /// Builds a name from a random surname and a random first name. The first-name pool is picked
    /// by comparing the player's main role ID with two role base entries; if the role matches
    /// neither, or a drawn key is not in its dictionary, that part stays empty.
    /// </summary>
    public string GetRandomName()
    {
        string name = string.Empty;

        string lastName = string.Empty;
        string firstName = string.Empty;

        var _MainWoman = DB.DBStore.instance.getRoleBase(42);
        var _MainMan = DB.DBStore.instance.getRoleBase(41);

        int MainWoman = 0;
        int.TryParse(_MainWoman.Value, out MainWoman);
        int MainMan = 0;
        int.TryParse(_MainMan.Value, out MainMan);

        System.Random rand = new System.Random();

        int lNum = rand.Next(0, DB.DBStore.instance.LastNameDic().Count - 1);
        int fNum = 0;

        if (proxy.playerBaseInfo.mainRoleID == MainMan)
        {
            fNum = rand.Next(0, DB.DBStore.instance.MaleFirstNameDic().Count - 1);
            if (DB.DBStore.instance.MaleFirstNameDic().ContainsKey(fNum))
                firstName = Game.GetLanguageByKey(DB.DBStore.instance.MaleFirstNameDic()[fNum].Name);
        }
        else if (proxy.playerBaseInfo.mainRoleID == MainWoman)
        {
            fNum = rand.Next(0, DB.DBStore.instance.FemaleFirstNameDic().Count - 1);
            if (DB.DBStore.instance.FemaleFirstNameDic().ContainsKey(fNum))
                firstName = Game.GetLanguageByKey(DB.DBStore.instance.FemaleFirstNameDic()[fNum].Name);
        }

        if (DB.DBStore.instance.LastNameDic().ContainsKey(lNum))
            lastName = Game.GetLanguageByKey(DB.DBStore.instance.LastNameDic()[lNum].Surname);

        int language = DB.DBStore.instance.GetCurLanguage();
        // English and Thai put the first name before the surname; other languages put the surname
        // first. Neither order adds a separator.
        if (language == (int)SystemLanguage.English || language == (int)SystemLanguage.Thai)
            name = string.Format("{0}{1}", firstName, lastName);
        else
            name = string.Format("{0}{1}", lastName, firstName);

        return name;
    }

    /// <summary>
    /// Returns false at the first shield word found in the input field's text. isCode decides
    /// whether that rejection also plays the error sound and shows RoleInformCode0004.
    /// </summary>
    bool CheckShieldWord(string na, bool isCode)
    {
        foreach (KeyValuePair<int, DB.ShieldWord> kvp in DB.DBStore.instance.ShieldWordDic())
        {
            if (name.value.Contains(kvp.Value.Words))
            {
                if (isCode)
                {
                    Game.GetAudioManager().PlayUIAudio(1002, 0f);
                    Facade.Instance.SendNotification(1114117, Game.GetLanguageByKey("RoleInformCode0004"));
                }
                return false;
            }
        }
        return true;
    }

    void HandleTwoSure()
    {

    }

}
