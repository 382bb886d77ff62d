/*
 * Keeps the logged-in player's base attributes on the client and handles the server messages
 * listed in mListMSGInterests. When the login-info message arrives, HandleMSG builds a new
 * PlayerBaseInfo, sends the start-up requests of many other proxies and records in netInitMSGs the
 * reply ids still awaited; DealInitMSG removes those ids one by one and sets isAllDataInit when
 * none are left. Later attribute pushes go through HandleUpdateRoleInfo, which writes one field
 * per message and then raises refresh notifications. The class also sends player requests, merges
 * push-switch settings from local defaults with server data, and reports diamond spending to
 * analytics once SetDiamondUse has armed a pending purchase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SanGuo;
using SanGuo.DB;
using CALNEREN;
using CALNEREN.Interfaces;
using SanGuo.Protocol;
using System.IO;
using OneBuf.Meta;
using YunvaIM;
using UnityEngine;

public class PlayerProxy : NetProxy
{
    /// <summary>
    /// Static, so it is shared by all instances. The login handler sets it to false and DealInitMSG
    /// sets it to true once every awaited start-up reply has been removed from netInitMSGs.
    /// </summary>
    public static bool isAllDataInit;
    /// <summary>
    /// Reply ids still awaited after login. HandleMSG and the level-up branch of
    /// HandleUpdateRoleInfo append to it, and DealInitMSG removes from it. The same id can be
    /// present more than once, and each copy needs its own DealInitMSG call.
    /// </summary>
    public List<ushort> netInitMSGs = new List<ushort>();

    /// <summary>
    /// Analytics account created during login handling. It stays null until then, which is why the
    /// level-up branch checks it before calling SetLevel.
    /// </summary>
    private TDGAAccount tdGaAccount;
    /// <summary>
    /// When true during login handling, the new-role steps run once (guide point, SDK create-role
    /// call, device-info post); the flag is then reset to false.
    /// </summary>
    public bool isNewUser;
    public NGWareFareStatus wareFareStatus;

    public bool hasPVESweep;

    public bool isPlayerLogin;

    /// <summary>
    /// Compared as a byte against NGAckBuyConsumable.consumableType in the 0xD002 handler to pick
    /// which buy counter to increment.
    /// </summary>
    public enum ConsumableType
    {
        INIT = 0,
        AP = 1,
        STAMINA = 2,
        GOLD = 3,
        UNKNOW
    }

    /// <summary>
    /// The numeric value of msg.type in NGNtyUpdateRoleInfo, used by the switch in
    /// HandleUpdateRoleInfo to choose which PlayerBaseInfo field to overwrite.
    /// </summary>
    public enum RoleAttrType
    {
        RA_NONE = 0,
        RA_ROLEID = 1,
        RA_PICID = 2,
        RA_DIAMOND = 3,
        RA_GOLD = 4,
        RA_SEX = 5,
        RA_EXP = 6,
        RA_LEVEL = 7,
        RA_LOGOUT_TIME = 8,
        RA_VIP_EXP = 9,
        RA_VIP_LEVEL = 10,
        RA_AP = 11,
        RA_AP_ITEM_NUM = 12,
        RA_AP_BUY_NUM = 13,
        RA_AP_MAX = 14,
        RA_STAMINA = 15,
        RA_STAMINA_MAX = 16,
        RA_GONG = 17,
        RA_HONOUR = 18,
        RA_CREATE_TIME = 19,
        RA_JADE = 20,
        RA_ATFIRST_APRTIME = 21,
        RA_ATSECOND_APTIME = 22,
        RA_ATFIRST_STAMINATIME = 23,
        RA_ATSECOND_STAMINATIME = 24,
        RA_APPILL = 25,
        RA_STAMINAPILL = 26,
        RA_SOUL = 27,
        RA_APFRIEND = 28,
        RA_LAST_CHAT_TIME = 29,
        RA_EXPLOIT = 30,
        RA_RELIVE = 31,
        RA_BATTLE_POWER = 32,
        RA_FODDER = 33,
        RA_NATION_CONTRIBUTE = 34,
        RA_LEAGUE_ID = 35,
        RA_NATION_ID = 36,
        RA_CAMP_SCORE = 37,
        RA_CAMP_GRAIN_CAR = 38,
        RA_FLAG_LEVEL = 39,
        RA_STAMINA_BUY_NUM = 40,
        RA_APBUY = 41,
        RA_STAMINABUY = 42,
        RA_APBUY_TODAY = 43,
        RA_STAMINABUY_TODAY = 44,
        RA_MAIN_HERO_ID = 45,
        RA_BUYGOLD_USED_COUNT = 46,
        RA_HEROMOENY = 147,
        RA_EQUIPBENEDICTION = 150,
        RA_TALENTCOIN = 151
    }

    /// <summary>
    /// Keys for RoleAttr. Members not listed in that switch (MAINHEROEXP, VIP_EXP, HERO_EXP) and
    /// FODDER make RoleAttr return 0.
    /// </summary>
    public enum CoinType
    {
        DIAMOND = 1,
        GOLD = 2,
        AP = 3,
        STAMINA = 4,
        EXPLOIT = 5,
        HONOUR = 6,
        MAINHEROEXP = 7,
        JADE = 8,
        FODDER = 9,
        SOUL = 10,
        NATION_CONTRIBUTE = 11,
        GONG = 12,
        VIP_EXP = 13,
        HERO_EXP = 14,
        HEROMOENY = 15,
        EXPMOENY = 16
    }

    /// <summary>
    /// The member name is passed to TDGAItem.OnPurchase and the int value to TJUserInfo_Buy when
    /// _handleUpdateDiamond reports a spend.
    /// </summary>
    public enum DiamondUse : int
    {
        NULL,                       // 默认值

        
        BUY_AP,                     // 1.购买体力
        BUY_STAMINA,                // 2.购买耐力
        BUY_GOLD,                   // 3.购买银币
        CHANGE_NICKNAME,            // 4.修改昵称
        WOLRD_SPEAK,                // 5.发送世界聊天
        BUY_VIPGIFT,                // 6.购买活动礼包
        RESET_PVE_FIGHTCOUNT,       // 7.重置精英关卡挑战次数
        ONE_RECRUIT,                // 8.单次招将
        TEN_RECRUIT,                // 9.十次招将
        LIMIT_ONE_RECRUIT,          // 10.限时单次招将
        LIMIT_TEN_RECRUIT,          // 11.限时十次招将
        ACTIVE_ONE_RECRUIT,         // 12.活动单次招将
        ACTIVE_TEN_RECRUIT,         // 13.活动十次招将
        MAGICALBOX_ONE,             // 14.神秘宝箱 - 1次
        MAGICALBOX_TEN,             // 15.神秘宝箱 - 10次
        DIAMOND_SHOP,               // 16.钻石商店 - 重置商店次数
        JADE_SHOP_REFRSH,           // 17.玉玺商店 - 刷新
        EXPLOIT_SHOP_RESET,         // 18.功勋商店 - 刷新
        HONOUR_SHOP_RESET,          // 19.荣耀商店 - 刷新
        ARMY_SHOP_RESET,            // 20.军团商店 - 刷新
        NC_SHOP_RESET,              // 21.国家贡献商店 - 刷新
        PEERLESS_SHOP_RESET,        // 22.巅峰商店 - 刷新
        ARMY_CREATE,                // 23.创建军团
        ARMY_CHANGENAME,            // 24.改军团名
        ARMY_DONATION,              // 25.军团捐献
        ARMY_FEED,                  // 26.军团喂养
        ARMY_MONSTER_FIGHT,         // 27.军团宅邸马忠挑战
        CAMP_CHANGE,                // 28.变更势力
        CAMP_HIGH_LEVE_MINE,        // 29.五级资源矿
        CAMP_THROUGH_RESET,         // 30.邯郸闯关 - ？
        CAMP_THROUGH,               // 31.邯郸闯关 - ？
        CAMP_FIGHT_REFRESH,         // 32.讨伐 - 刷新
        CAMP_TRANSPORT_FOOD,        // 33.势力矿 - 运送粮草
        CAMP_TALENTCHOOSECARD,            // 34.邯郸 - 天赋选牌刷新
        CAMP_TALENTCHOOSECARD_CONTINUS,            // 35.邯郸 - 天赋选牌继续
        CAMP_TALENTCHOOSECARD_RESET,            // 36.邯郸 - 重置天赋选牌
    }

    /// <summary>
    /// Filled from the redeem-code reply (0xD202): it is cleared and then refilled, so it only ever
    /// holds the rewards of the most recent successful redemption.
    /// </summary>
    public List<NGTCodeBackItem> itemList = new List<NGTCodeBackItem>();
    /// <summary>
    /// all push message
    /// </summary>
    public List<NGTCodeBackItem> pushList = new List<NGTCodeBackItem>();
    /// <summary>
    /// Index of pushList keyed by tid. CombineList rebuilds it on every merge, so it always mirrors
    /// pushList's current items.
    /// </summary>
    public Dictionary<uint, NGTCodeBackItem> pushDic = new Dictionary<uint, NGTCodeBackItem>();
    /// <summary>
    /// temporary storage pushmessage,
    /// after get the server message ,than you can overlay temList to list
    /// </summary>
    private List<NGTCodeBackItem> tempList = new List<NGTCodeBackItem>();

    /// <summary>
    /// Set to true when the login info has been applied and never reset in this class; it is
    /// exposed through isInfoUpdate.
    /// </summary>
    private bool mIsInfoUpdate;

    public static string NAME = "PlayerProxy";

    public PlayerProxy()
        : base(NAME)
    {
    }
    /// <summary>
    /// Replaced by a new instance built from the login message, so any reference to the old
    /// instance taken before login stops reflecting updates.
    /// </summary>
    private PlayerBaseInfo mPlayerBaseInfo = new PlayerBaseInfo();

    /// <summary>
    /// The notification ids HandleMSG dispatches on. An id handled in HandleMSG but missing from
    /// this list would never reach that branch.
    /// </summary>
    private List<int> mListMSGInterests = new List<int>()
    {
        0x6221,
        0x621E,
        0xD002,
        0xB114,
        0xB112,
        0xD202,
        0xD008,
        0xD00A,
        0xD604,
        0xD602,
        0xD857,
        0xD859,
    };

    #region 属性 getter  setter
    /// <summary>
    /// The getters read straight from mPlayerBaseInfo, so they return whatever HandleUpdateRoleInfo
    /// or the login handler last wrote.
    /// </summary>
    public string name
    {
        get
        {
            return mPlayerBaseInfo.name;
        }
    }
    public uint playerPicID
    {
        get
        {
            return mPlayerBaseInfo.playerPicID;
        }
    }

    public uint mainRoleID
    {
        get
        {
            return mPlayerBaseInfo.mainRoleID;
        }
    }

    public int level
    {
        get
        {
            return mPlayerBaseInfo.level;
        }
    }

    public int soul
    {
        get
        {
            return mPlayerBaseInfo.soul;
        }
    }

    public int curLevelExp
    {
        get
        {
            return mPlayerBaseInfo.curLevelExp;
        }
    }

    public int curLevelExpMax
    {
        get
        {
            return mPlayerBaseInfo.curLevelExpMax;
        }
    }

    public int vipLevel
    {
        get
        {
            return mPlayerBaseInfo.vipLevel;
        }
    }

    public int power
    {
        get
        {
            return mPlayerBaseInfo.power;
        }
    }

    public int stamina
    {
        get
        {
            return mPlayerBaseInfo.stamina;
        }
    }

    public int silver
    {
        get
        {
            return mPlayerBaseInfo.silver;
        }
    }

    public int diamond
    {
        get
        {
            return mPlayerBaseInfo.diamond;
        }
    }

    public int jade
    {
        get
        {
            return mPlayerBaseInfo.jade;
        }
    }

    public int gong
    {
        get
        {
            return mPlayerBaseInfo.gong;
        }
    }

    public int honour
    {
        get
        {
            return mPlayerBaseInfo.honour;
        }
    }

    public int heroCoin
    {
        // Backed by dwHeroCoin, the same field HandleUpdateRoleInfo writes for RA_HEROMOENY.
        get { return mPlayerBaseInfo.dwHeroCoin; }
    }

    public int heroCount
    {
        get
        {
            return mPlayerBaseInfo.heroCount;
        }
    }

    public byte campCount
    {
        get { return mPlayerBaseInfo.campCount; }
    }

    public byte campTotolCount
    {
        get { return mPlayerBaseInfo.campTotalCount; }
    }
    
    public uint battlePower
    {
        get
        {
            return mPlayerBaseInfo.battlePower;
        }
    }

    public int resurrection
    {
        get
        {
            return mPlayerBaseInfo.resurrection;
        }
    }

    public int exploit
    {
        get
        {
            return mPlayerBaseInfo.exploit;
        }
    }

    public bool isInfoUpdate
    {
        get
        {
            return mIsInfoUpdate;
        }
    }

    /// <summary>
    /// Returns the live object rather than a copy, so code that writes through it, as this class
    /// does, changes what every getter returns.
    /// </summary>
    public PlayerBaseInfo playerBaseInfo
    {
        get
        {
            return mPlayerBaseInfo;
        }
    }

    public NGAckGetBunState bunState { get; set; }

    /// <summary>
    /// Set by ReqModNick and applied by the 0xB114 reply handler, so the reply must come after that
    /// request for the right name to be stored.
    /// </summary>
    private string playerNewName;

    private int itemCount;
    private int itemCurrency;
    /// <summary>
    /// Pending diamond-spend record armed by SetDiamondUse and cleared by _handleUpdateDiamond
    /// after the next diamond update, whether or not the spend was reported.
    /// </summary>
    private DiamondUse diamondUseType = DiamondUse.NULL;
    #endregion

    public override IList<int> ListMSGInterests()
    {
        return mListMSGInterests;
    }

    /// <summary>
    /// Counts down the start-up replies. Ids not in netInitMSGs are ignored, so repeated or
    /// unexpected ids do nothing. Example: with pending ids B402 and B102, the call for B402 leaves
    /// one id; the call for B102 empties the list, sets isAllDataInit and raises 0x150001 exactly
    /// once.
    /// </summary>
    public void DealInitMSG(ushort msgID)
    {
        if (netInitMSGs.Contains(msgID))
        {
            netInitMSGs.Remove(msgID);
            if (netInitMSGs.Count == 0)
            {
                isAllDataInit = true;
                SendNotification(0x150001);
            }
        }
    }


    /// <summary>
    /// Starts the voice/IM SDK and logs in with the player's userID. Any exception is caught and
    /// only its stack trace is logged, so a failure here does not stop the login sequence that
    /// calls it.
    /// </summary>
    void InitYYSound()
    {
    
		try {
			//SDK初始化
			if(0==MonoSingleton<YunVaImSDK>.instance.YunVa_Init(0, 0, Application.persistentDataPath, false))
			{
				Debug.Log("初始化成功...");            
			}
			else
			{
				Debug.Log("初始化失败...");            
			}

			// Builds a small JSON object by hand; the doubled braces are escaped literal braces in
			// string.Format, and userID is used for both fields.
			string nickName = string.Format("{{\"nickname\":\"{0}\", \"uid\":\"{1}\"}}", playerBaseInfo.userID,playerBaseInfo.userID);
			string[] passthroughs = new string[]{ "0x001", "0x002" };
            // The two callbacks report, through the log only, the result of the third-party login
            // and of the channel login; a result of 0 means success in both.
            MonoSingleton<YunVaImSDK>.instance.YunVaOnLogin(nickName, "1", passthroughs, 0, (ImThirdLoginResp data1) =>
            {
                if (data1.result == 0) //查看key是否获取成功
                {
                    string meg = string.Format("登录成功，昵称:{0},用户ID:{1}", data1.nickName, data1.userId);
                    Debug.Log(meg);            
                }
                else
                {
                    string meg = data1.result + (string.Format("登录失败，错误消息：{0}", data1.msg));
                    Debug.Log(meg);            
                }
            }, (ImChannelLoginResp data2) =>
            {
                if (data2.result == 0)
                {
                    Debug.Log("频道登陆成功...");            
                }
                else
                {
                    Debug.Log("频道登陆失败...");            
                }
            }
            );
        }
        catch (Exception e)
        {
            Debug.Log(e.StackTrace);
        }
    }


    /// <summary>
    /// Dispatches on notification.ID. Most branches copy n.buf into a MemoryStream, rewind it to
    /// the start so the serializer reads from byte 0, deserialize the expected type, update state
    /// and then re-raise the same id for listeners. Branches other than login skip everything when
    /// uMsgErrno is non-zero.
    /// </summary>
    public override void HandleMSG(INotification notification)
    {

        // Login branch. It does not check uMsgErrno or a null body before reading n.buf.
        if (notification.ID == 0x6221)
        {
            // 登陆初始化信息
            NetEventData n = notification.Body as NetEventData;

            Game.GetNetManager().Buff2HexText(n.buf);

            MemoryStream stream = new MemoryStream();
            stream.Write(n.buf, 0, n.len);
            stream.Seek(0, SeekOrigin.Begin);

            ProtocolSerializer ser = new ProtocolSerializer();

            NGNtyLoginInitInfo MainData = new NGNtyLoginInitInfo();
            // The instance created just above is discarded; the deserialized object, or null if
            // the cast fails, is what gets used.
            MainData = ser.Deserialize(stream, null, typeof(NGNtyLoginInitInfo)) as NGNtyLoginInitInfo;

            //注册基本游戏信息数据
            mPlayerBaseInfo = new PlayerBaseInfo(MainData);
            // PlayerBaseInfo must be replaced before the requests below, because the level,
            // leagueID and userID checks read the new values.
            SendNotification(0x6221, true);
            mIsInfoUpdate = true;
            // Reset so listeners see initialisation as incomplete until DealInitMSG has drained
            // every id added below.
            isAllDataInit = false;

            
            //背包物品
            PlayerBagProxy bagProxy = Facade.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
            bagProxy.SendReqBagItems();
            // The pattern from here on: send a request, then add the id of the reply to wait for.
            // Requests without a matching Add (equipment buffs, artifacts, relics, seven-day
            // tasks, share info and similar) do not hold back isAllDataInit.
            netInitMSGs.Add(0xB402);

            // 装备buff信息
            EquipmentProxy equipProxy = Facade.RetrieveProxy(EquipmentProxy.NAME) as EquipmentProxy;
            equipProxy.SenReqGetEquipBuffByKey();

            //武将
            
            HeroProxy heroProxy = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
            heroProxy.SendReqHeroList();
            netInitMSGs.Add(0xB102);

            //法宝
            ArtifactProxy.SendReqEquipList();
            
            //PVE副本
            PVEProxy pProxy = Facade.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            pProxy.SendReqChapterList(false);
            netInitMSGs.Add(0xBA04);

            SkillTreeProxy stProxy = Facade.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
            stProxy.SendReqRoleSkills(0);
            netInitMSGs.Add(0xBC02);

            //邮件
            MailProxy mailProxy = Facade.RetrieveProxy(MailProxy.NAME) as MailProxy;
            mailProxy.SendReqMailIDs();
            netInitMSGs.Add(0xB902);

            //普通招将
            HeroRecruitProxy hrProxy = Facade.RetrieveProxy(HeroRecruitProxy.NAME) as HeroRecruitProxy;
            // Recruit and magical-box info are only requested and awaited when those features
            // report open, so the number of awaited ids depends on the player's state.
            if (hrProxy.IsOpen())
            {
                HeroRecruitProxy.SendReqGetRecruitInfo();
                netInitMSGs.Add(0xCA02);
            }

            if (hrProxy.IsMagicalBoxOpen())
            {
                HeroRecruitProxy.SendReqMagicalBoxInfo();
                netInitMSGs.Add(0xDE02);
            }

            // Level gate read from a config row whose Value is parsed with int.Parse; a
            // non-numeric value would throw here and end the rest of the login handling.
            if (playerBaseInfo.level >= int.Parse(DBStore.instance.getCampBase(150).Value))
            {
                //要先请求名将遗策信息，然后再请求名将遗策卡牌信息
                RelicsProxy.SendReqRelicsInfo();
            }

            //坐骑
            MountProxy mountProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
            mountProxy.SendReqGetMount();
            netInitMSGs.Add(0xB702);

            //聊天记录请求
            ChatProxy.SendReqChatLog();
            netInitMSGs.Add(0xD103);

            ChatProxy.SendReqLeagueChatLog();
            netInitMSGs.Add(0xD113);

            //vip活动是否开启
            VIPProxy.SendReqPayOpen();
            netInitMSGs.Add(0xD851);

            //请求VIP信息
            VIPProxy vipProxy = Facade.RetrieveProxy(VIPProxy.NAME) as VIPProxy;
            vipProxy.SendVIPDatas();
            netInitMSGs.Add(0xC206);

            VIPProxy.SendReqActGiftRecord(1);
            netInitMSGs.Add(0xD204);

            VIPProxy.SendReqFundStatus();
            netInitMSGs.Add(0xD216);

            //任务
            TaskProxy taskProxy = Facade.RetrieveProxy(TaskProxy.NAME) as TaskProxy;
            taskProxy.SendReqTaskList();
            netInitMSGs.Add(0xCE02);

            if(taskProxy.IsSevenTaskOpen())
                taskProxy.SendReqSevenDayTasks();

            // FB分享奖励
            FBShareProxy fbProxy = Facade.RetrieveProxy(FBShareProxy.NAME) as FBShareProxy;
            fbProxy.SendReqShareInfo();

            SnowManProxy snowManProxy = Facade.RetrieveProxy(SnowManProxy.NAME) as SnowManProxy;
            if (snowManProxy.IsOpen())
            {
                SnowManProxy.SendReqSnowBaseInfo();
            }


            // Same function-open threshold as the level-up check in HandleUpdateRoleInfo, so a
            // player at or above it on login and one who reaches it later both request the special
            // shop once.
            if (playerBaseInfo.level >= DBStore.instance.getFunctionOpen(15).OpenLevel)
            {
                MallProxy mallProxy = Facade.RetrieveProxy(MallProxy.NAME) as MallProxy;
                mallProxy.SendNGReqSpecialShopList(2015);
                netInitMSGs.Add(0xBD0C);
            }


            // 初始化
            if (playerBaseInfo.level >= int.Parse(DBStore.instance.getRoleBase(192).Value))
            {
                LegionCheckpointProxy licProxy = Facade.RetrieveProxy(LegionCheckpointProxy.NAME) as LegionCheckpointProxy;
                licProxy.SendReqBackGift();
                netInitMSGs.Add(0xD013);

            }
            
            // 初始化YunVa
            InitYYSound();

            // The guild reward check only runs for players with a positive leagueID.
            if (mPlayerBaseInfo.leagueID > 0)
            {
                // 军团是否有未领取的奖励
                GuildProxy gProxy = Facade.RetrieveProxy(GuildProxy.NAME) as GuildProxy;
                gProxy.SendReqHasAward();
                netInitMSGs.Add(0xCB0C);

            }

            RecordUserLoginServers();

            GameServerProxy serverProxy = Facade.RetrieveProxy(GameServerProxy.NAME) as GameServerProxy;
            GuideProxy guideProxy = Facade.RetrieveProxy(GuideProxy.NAME) as GuideProxy;
            // Runs once per new role because isNewUser is reset inside the branch.
            if (isNewUser )
            {
                TDGAMission.OnCompleted(GuideWnd.GUIDE_STEP.NEW_ROLE.ToString("G"));
                serverProxy.SendRecordGuidePoint(2);
                isNewUser = false;

                Game.GetSDKProxy().TJUserInfo_CreateRole();

                //collect ad
                string jsonstr = SDKProxy.SendAndReturnDeviceInfo();
                // Device info is posted only when the SDK returns a non-empty JSON string that
                // decodes to a Hashtable and an ad-record URL is configured; each key and value is
                // added to the form as text.
                if (!string.IsNullOrEmpty(jsonstr))
                {
                    UnityEngine.Debug.Log(ClientConfig.instance.adRecordURL);
                    UnityEngine.Debug.Log(jsonstr);
                    WWWForm adwf = new WWWForm();
                    Hashtable hash = (Hashtable)MiniJSON.jsonDecode(jsonstr);
                    if(hash!=null)
                    {
                        foreach(System.Collections.DictionaryEntry hea in hash)
                        {
                            adwf.AddField(hea.Key.ToString(), hea.Value.ToString());
                        }
                        if(!string.IsNullOrEmpty(ClientConfig.instance.adRecordURL))
                        {
                            UnityEngine.Debug.Log("isNewUser  ReqPostHttpURL");
                            Game.GetNetManager().ReqPostHttpURL(ClientConfig.instance.adRecordURL,adwf.data, 0, 0);
                        }

                    }

                }
                guideProxy.isNewUserGuide = true;
            }

            guideProxy.SendReqGetGuideBuffByKey();
            netInitMSGs.Add(0xD006);

            //联运
            SendReqGetBunState();
            netInitMSGs.Add(0xD00A);


            
            PromotionsProxy.SendReqGMTActiveList();
            netInitMSGs.Add(0xD702);

            GameLobbyProxy prop = Facade.RetrieveProxy(GameLobbyProxy.NAME) as GameLobbyProxy;
            // Locally stored errors are only uploaded when collection is enabled and the lobby
            // holds a non-empty account.
            if (CollectError.isOpenCollectError && !string.IsNullOrEmpty(prop.PropLobbyCountInfo.account))
            {
                CollectError.SendLocalErrorToServerAsyn(mPlayerBaseInfo.userID.ToString(),
                    prop.PropLobbyCountInfo.account,
                    (int)prop.PropLobbyCountInfo.gameServerType);
            }


            //统计分析
            tdGaAccount = TDGAAccount.SetAccount(mPlayerBaseInfo.userID.ToString());
            tdGaAccount.SetAccountName(mPlayerBaseInfo.name);
            tdGaAccount.SetLevel(mPlayerBaseInfo.level);
            tdGaAccount.SetGameServer(prop.PropLobbyCountInfo.gameServerType.ToString());

            serverProxy.SendRecordDeviceInfo();

            //push
            SendReqPushList();
            //通知服务端推送设备ID.
            Game.GetAPNComponent().isLogin = true;
            Game.GetAPNComponent().SendNotifyDeviceID();

            Game.GetSDKProxy().TJUserInfo_Login();
            VIPProxy.VerificationPayBill();
            SendReqWareFareStatus();
            // The reply 0xD857, to the request 0xD856, fills wareFareStatus and is also counted
            // for start-up completion.
            netInitMSGs.Add(0xD857);
            Game.GetResourceManager().hasCheckUpdate = false;

            NotifyAndroidSDK();

            // Set last, after every login request has been sent.
            isPlayerLogin = true;

        }
        else if (notification.ID == 0x621E)
        {
            // Attribute push: one attribute per message, applied by HandleUpdateRoleInfo, after
            // which relic costs are refreshed so they can use the new values.
            NetEventData n = notification.Body as NetEventData;

            if (n.head.uMsgErrno == 0)
            {
                MemoryStream stream = new MemoryStream();
                stream.Write(n.buf, 0, n.len);
                stream.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer ser = new ProtocolSerializer();

                NGNtyUpdateRoleInfo Data = new NGNtyUpdateRoleInfo();
                Data = ser.Deserialize(stream, null, typeof(NGNtyUpdateRoleInfo)) as NGNtyUpdateRoleInfo;

                HandleUpdateRoleInfo(Data);

                RelicsProxy proxy = Facade.RetrieveProxy(RelicsProxy.NAME) as RelicsProxy;
                proxy.RefreshCost();
            }

        }
        else if (notification.ID == 0xD002)
        {
            NetEventData n = notification.Body as NetEventData;

            if (n.head.uMsgErrno == 0)
            {
                MemoryStream stream = new MemoryStream();
                stream.Write(n.buf, 0, n.len);
                stream.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer ser = new ProtocolSerializer();

                NGAckBuyConsumable Data = new NGAckBuyConsumable();
                Data = ser.Deserialize(stream, null, typeof(NGAckBuyConsumable)) as NGAckBuyConsumable;

                // The reply carries only the type, so the local buy counter is incremented by one
                // per successful purchase whatever quantity was asked for. Other types are not
                // counted but are still forwarded.
                if (Data.consumableType == (byte)ConsumableType.AP)
                {
                    mPlayerBaseInfo.powerBuyCount++;
                }
                else if (Data.consumableType == (byte)ConsumableType.STAMINA)
                {
                    mPlayerBaseInfo.staminaBuyCount++;
                }
                else if (Data.consumableType == (byte)ConsumableType.GOLD)
                {
                    mPlayerBaseInfo.goldBuyCount++;
                }
                SendNotification(0xD002, Data);
            }
        }
        else if (notification.ID == 0xB114)
        {
            NetEventData n = notification.Body as NetEventData;

            if (n != null && n.head.uMsgErrno == 0)
            {
                // Applies the name stored by ReqModNick; the reply itself carries no name.
                playerBaseInfo.isOrgimalName = false;
                playerBaseInfo.name = playerNewName;
                SendNotification(0xB114);
            }
        }
        else if (notification.ID == 0xB112)
        {
            NetEventData n = notification.Body as NetEventData;
            if (n != null && n.head.uMsgErrno == 0)
            {
                SendNotification(0xB112);
            }
        } else if(notification.ID == 0xD202)
        {
            NetEventData msg = notification.Body as NetEventData;
            if(msg != null)
            {
                // Success fills itemList from the reply; the three error codes below, which reuse
                // the ids 0xD202 to 0xD204 as error numbers, each show a localized message through
                // 0x110005. Any other non-zero code is ignored silently.
                if (msg.head.uMsgErrno == 0)
            {
                
                    MemoryStream stream = new MemoryStream();
                    stream.Write(msg.buf, 0, msg.len);
                    stream.Seek(0, SeekOrigin.Begin);

                    ProtocolSerializer ser = new ProtocolSerializer();

                    NGAckActCode Data = new NGAckActCode();
                    Data = ser.Deserialize(stream, null, typeof(NGAckActCode)) as NGAckActCode;

                    itemList.Clear();
                    itemList.AddRange(Data.itemList);
                    SendNotification(0xD202);
            }
            else if (msg.head.uMsgErrno == 0xD202)
            {
                SendNotification(0x110005, Game.GetLanguageByKey("Des0xD202"));
            }
            else if(msg.head.uMsgErrno == 0xD203)
            {
                SendNotification(0x110005, Game.GetLanguageByKey("Des0xD203"));
            }
            else if(msg.head.uMsgErrno == 0xD204)
            {
                SendNotification(0x110005, Game.GetLanguageByKey("Des0xD204"));
            }
            }
        } else if(notification.ID == 0xD008)
        {
            NetEventData msg = notification.Body as NetEventData;
            if(msg != null)
            {
                if (msg.head.uMsgErrno == 0)
                {
                    SendNotification(0xD008);
                }
            }
        }else if(notification.ID == 0xD00A)
        {
            NetEventData msg = notification.Body as NetEventData;
            if(msg!=null)
            {
                if(msg.head.uMsgErrno==0)
                {
                    MemoryStream stream = new MemoryStream();
                    stream.Write(msg.buf, 0, msg.len);
                    stream.Seek(0, SeekOrigin.Begin);

                    ProtocolSerializer ser = new ProtocolSerializer();

                    NGAckGetBunState data = new NGAckGetBunState();
                    data = ser.Deserialize(stream, null, typeof(NGAckGetBunState)) as NGAckGetBunState;
                    // Stored on the public bunState property so other code can read the last
                    // received state.
                    this.bunState = data;

                    SendNotification(0xD00A);
                }
            }
        }else if(notification.ID == 0xD604)
        {
            NetEventData msg = notification.Body as NetEventData;

            if(msg != null && msg.head.uMsgErrno==0)
            {
                MemoryStream stream = new MemoryStream();
                stream.Write(msg.buf, 0, msg.len);
                stream.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer ser = new ProtocolSerializer();

                NGTPushList data = new NGTPushList();
                data = ser.Deserialize(stream, null, typeof(NGTPushList)) as NGTPushList;

                // The full push-setting list from the server is merged over fresh local defaults.
                HandlePushList(data.list);

                SendNotification(0xD604);
            }
        }else if(notification.ID == 0xD602)
        {
            NetEventData msg = notification.Body as NetEventData;

            // Acknowledges SengReqEnablePush; the reply has no body to read, so the list copied
            // into tempList when sending is what gets merged.
            if(msg != null && msg.head.uMsgErrno==0)
            {
                CombineList(tempList);
            }
        }
        else if (notification.ID == 0xD857)
        {
            NetEventData msg = notification.Body as NetEventData;

            if (msg != null && msg.head.uMsgErrno == 0)
            {
                MemoryStream stream = new MemoryStream();
                stream.Write(msg.buf, 0, msg.len);
                stream.Seek(0, SeekOrigin.Begin);

                ProtocolSerializer ser = new ProtocolSerializer();

                // Replaced on each reply; a failed cast leaves it null, which the 0xD859 handler
                // checks.
                wareFareStatus = new NGWareFareStatus();
                wareFareStatus = ser.Deserialize(stream, null, typeof(NGWareFareStatus)) as NGWareFareStatus;

                SendNotification(0xD857);
            }
        }else if(notification.ID == 0xD859)
        {
            NetEventData msg = notification.Body as NetEventData;

            if (msg != null && msg.head.uMsgErrno == 0)
            {
                // After a successful reward claim the status is updated locally: rewardStatus
                // becomes 1 and leftDays drops by one. Example: leftDays 1 becomes 0, which
                // triggers a fresh status request below.
                if(null != wareFareStatus)
                {
                    wareFareStatus.rewardStatus = 1;
                    wareFareStatus.leftDays = wareFareStatus.leftDays - 1;
                }

                SendNotification(0xD859);

                if(wareFareStatus != null && wareFareStatus.leftDays == 0)
                    SendReqWareFareStatus();
            }
        }
    }

    /// <summary>
    /// Saves this server in the login history with the current level, VIP level, userID and the
    /// name with every "[b]" removed.
    /// </summary>
    public void RecordUserLoginServers()
    {
    
        GameLobbyProxy prop = Facade.RetrieveProxy(GameLobbyProxy.NAME) as GameLobbyProxy;
        //记录登录历史
        ServerListProxy.RecordUserLoginServers(level, vipLevel, (int)mPlayerBaseInfo.userID, mPlayerBaseInfo.name.Replace("[b]", string.Empty),(int)GameLobbyProxy.loginServerID);
    }

    /// <summary>
    /// Writes msg.value into the field chosen by msg.type, casting from long. Types not matched,
    /// and RA_FODDER, change nothing. Whatever the type, the method ends by raising 0x6221 with
    /// false and 0x621E.
    /// </summary>
    public void HandleUpdateRoleInfo(NGNtyUpdateRoleInfo msg)
    {

        HeroProxy pro = Facade.RetrieveProxy(HeroProxy.NAME) as HeroProxy;
        PlayerLvUpProxy playerLvUpProxy = Facade.RetrieveProxy(PlayerLvUpProxy.NAME) as PlayerLvUpProxy;

        switch (msg.type)
        {
            case (int)RoleAttrType.RA_DIAMOND://3
                _handleUpdateDiamond(msg.value);
                break;
            case (int)RoleAttrType.RA_GOLD://4
                playerBaseInfo.silver = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_EXP://6
                playerBaseInfo.curLevelExp = (int)msg.value;
                // The main hero's level is only synced when PlayerLvUpProxy is not in its PVE
                // level-up state.
                if (!playerLvUpProxy.PVELvUp)
                {
                    pro.AlterLevel(playerBaseInfo.mainRoleID, playerBaseInfo.level, playerBaseInfo.curLevelExp);
                }
                break;
            case (int)RoleAttrType.RA_LEVEL://7
                // The unlock checks only run when the level really changes, and only at exact
                // threshold levels, so a jump past a threshold does not trigger them.
                if (playerBaseInfo.level != msg.value)
                {
                    if (msg.value == int.Parse(DBStore.instance.getRoleBase(84).Value))
                    {
                        MountProxy mountProxy = Facade.RetrieveProxy(MountProxy.NAME) as MountProxy;
                        mountProxy.SendReqGetMount();
                    }

                    //判断是否开启神将商店
                    if (msg.value == DBStore.instance.getFunctionOpen(15).OpenLevel)
                    {
                        MallProxy mallProxy = Facade.RetrieveProxy(MallProxy.NAME) as MallProxy;
                        mallProxy.SendNGReqSpecialShopList(2015);
                        // Adds another awaited id even after start-up; if it is already pending
                        // from login, DealInitMSG must see it twice.
                        netInitMSGs.Add(0xBD0C);
                    }
                }
                playerBaseInfo.level = (int)msg.value;
                Facade.SendNotification(0x120003);

                if (tdGaAccount != null)
                {
                    tdGaAccount.SetLevel(mPlayerBaseInfo.level);
                }


                if (!playerLvUpProxy.PVELvUp)
                {
                    pro.AlterLevel(playerBaseInfo.mainRoleID, playerBaseInfo.level, playerBaseInfo.curLevelExp);
                }
                break;
            case (int)RoleAttrType.RA_VIP_LEVEL://10
                // The VIP level only moves upward; a lower value is ignored, but 0x120006 is still
                // raised.
                if (msg.value > playerBaseInfo.vipLevel)
                {
                    playerBaseInfo.vipLevel = (int)msg.value;
                }
                Facade.SendNotification(0x120006);
                break;
            case (int)RoleAttrType.RA_STAMINA://15
                // The regen timestamp is reset only when the value rises by exactly one. Example:
                // stamina 49 to 50 records serverTime; 50 to 60 or a drop leaves the time
                // unchanged.
                if ((int)msg.value - playerBaseInfo.stamina == 1)
                {
                    playerBaseInfo.lastStaminaUpdateTime = (uint)Game.GetTimeManager().serverTime;
                }

                playerBaseInfo.stamina = (int)msg.value;

                break;
            case (int)RoleAttrType.RA_STAMINA_MAX://16
                playerBaseInfo.staminaMax = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_AP://11
                if ((int)msg.value - playerBaseInfo.power == 1)
                {
                    playerBaseInfo.lastPowerUpdateTime = (uint)Game.GetTimeManager().serverTime;
                }

                playerBaseInfo.power = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_AP_MAX://14
                playerBaseInfo.powerMax = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_HONOUR://18
                playerBaseInfo.honour = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_GONG://17
                playerBaseInfo.gong = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_JADE://20
                playerBaseInfo.jade = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_SOUL://27
                playerBaseInfo.soul = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_EXPLOIT://30
                playerBaseInfo.exploit = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_RELIVE://31
                playerBaseInfo.resurrection = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_VIP_EXP://9
                // VIP experience, like the VIP level, is only ever raised.
                if (msg.value > playerBaseInfo.vipExp)
                {
                    playerBaseInfo.vipExp = (int)msg.value;
                }
                break;
            case (int)RoleAttrType.RA_FODDER://33
                break;
            case (int)RoleAttrType.RA_NATION_CONTRIBUTE: //34
                playerBaseInfo.nationContribute = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_EQUIPBENEDICTION:
                playerBaseInfo.dwEquipBenediction = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_TALENTCOIN:
                playerBaseInfo.talentCoin = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_LEAGUE_ID:
                playerBaseInfo.leagueID = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_NATION_ID:
                playerBaseInfo.campID = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_CAMP_SCORE:
                playerBaseInfo.campScore = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_CAMP_GRAIN_CAR:
                playerBaseInfo.campGrainCar = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_FLAG_LEVEL:
                playerBaseInfo.guildFlagLevel = (int)msg.value;
                break;
            case (int)RoleAttrType.RA_PICID:
                playerBaseInfo.playerPicID = (uint)msg.value;
                break;
            case (int)RoleAttrType.RA_AP_BUY_NUM:
                // Casting to byte keeps only the low 8 bits of the value.
                playerBaseInfo.powerBuyCount = (byte)msg.value;
                break;
            case (int)RoleAttrType.RA_STAMINA_BUY_NUM:
                playerBaseInfo.staminaBuyCount = (byte)msg.value;
                break;
            case (int)RoleAttrType.RA_BUYGOLD_USED_COUNT:
                playerBaseInfo.goldBuyCount = (byte)msg.value;
                break;
            case (int)RoleAttrType.RA_HEROMOENY:
                playerBaseInfo.dwHeroCoin = (int)msg.value;
                break;
            default:
                break;
        }
        // The false body here, compared with true in the login handler, lets listeners tell a
        // single attribute update from a full login refresh.
        Facade.SendNotification(0x6221, false);
        Facade.SendNotification(0x621E);

    }

    /*
     * 特殊有花元宝扣除
     */
    public void SetDiamondUse(DiamondUse useType, int count, int currency)
    {
        // Arms a one-shot record of a coming diamond purchase; the next RA_DIAMOND update consumes
        // it, so it must be called before the request whose reply changes diamonds.
        diamondUseType = useType;
        this.itemCount = count;
        this.itemCurrency = currency;
    }

    /// <summary>
    /// The spend is measured as the stored diamond count minus the new value, so this must run
    /// before the field is overwritten at the end.
    /// </summary>
    private void _handleUpdateDiamond(long value)
    {
        if (diamondUseType != DiamondUse.NULL)
        {
            if (diamondUseType == DiamondUse.CAMP_THROUGH)
            {
                // Example: diamond 500 and new value 380 give a cost of 120, which is reported as
                // one purchase. This branch reports whatever the difference is, even zero or
                // negative.
                int currentCost = (playerBaseInfo.diamond - (int)value);
                TDGAItem.OnPurchase(diamondUseType.ToString("G"), 1, currentCost);
                Game.GetSDKProxy().TJUserInfo_Buy((int)diamondUseType, currentCost);
            }
            else if (diamondUseType == DiamondUse.CAMP_TALENTCHOOSECARD_CONTINUS)
            {
                int currentCost = (playerBaseInfo.diamond - (int)value);
                // Reported only when diamonds actually went down.
                if (currentCost > 0)
                {
                    TDGAItem.OnPurchase(diamondUseType.ToString("G"), 1, currentCost);
                    Game.GetSDKProxy().TJUserInfo_Buy((int)diamondUseType, currentCost);
                }
            }
            else
            {
                int totalCost = itemCount * itemCurrency;
                // Reported only when the drop equals count times unit price. Example: count 10 and
                // price 20 give 200; 500 to 300 is reported, while 500 to 350 is not.
                if ((playerBaseInfo.diamond - (int)value) == totalCost)
                {
                    TDGAItem.OnPurchase(diamondUseType.ToString("G"), itemCount, itemCurrency);
                    Game.GetSDKProxy().TJUserInfo_Buy((int)diamondUseType, itemCount * itemCurrency);
                }
            }

            // Cleared after any diamond update, so an unmatched spend is not carried over to the
            // next one.
            diamondUseType = DiamondUse.NULL;
            this.itemCount = 0;
            this.itemCurrency = 0;
        }

        playerBaseInfo.diamond = (int)value;
    }

    public void Send()
    {
        // Raises the same id and false body that HandleUpdateRoleInfo raises, so listeners refresh
        // without any attribute changing.
        SendNotification(0x6221, false);
    }

    /// <summary>
    /// The request pattern used below: fill a protocol object, serialize it into a MemoryStream and
    /// pass the stream with a message id to SendProtocolToGS. Nulling the locals afterwards has no
    /// other effect.
    /// </summary>
    public void SendBuyConsumableType(byte type, byte count)
    {
        NGReqBuyConsumable msg = new NGReqBuyConsumable();
        msg.consumableType = type;
        msg.count = count;

        MemoryStream stream = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, 0xD001, 4);	// Client Send To Server.
        ser = null;
        msg = null;
        stream = null;
    }

    public void ReqModPic(ulong tid)
    {
        NGReqModPic msg = new NGReqModPic();
        // The ulong is cast to uint, so only the low 32 bits are sent.
        msg.tid = (uint)tid;

        MemoryStream stream = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, 0xB111, 4);	// Client Send To Server.
        ser = null;
        msg = null;
        stream = null;
    }

    public void ReqModNick(string name)
    {
        // Stored before sending because the 0xB114 success reply applies this name.
        this.playerNewName = name;
        NGReqModNick msg = new NGReqModNick();
        msg.newName = name;

        MemoryStream stream = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, 0xB113, 4);	// Client Send To Server.
        ser = null;
        msg = null;
        stream = null;
    }

    public void ReqActCode(string code)
    {
        NGReqActCode msg = new NGReqActCode();
        msg.redeemCode = code;

        MemoryStream stream = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, 0xD201, 4);	// Client Send To Server.
        ser = null;
        msg = null;
        stream = null;
    }

    /// <summary>
    /// Copies the sent list into tempList so the 0xD602 acknowledgement can merge exactly what was
    /// requested.
    /// </summary>
    public void SengReqEnablePush(List<NGTCodeBackItem> list)
    {
        NGTPushList msg = new NGTPushList();
        msg.list.AddRange(list);

        tempList.Clear();
        tempList.AddRange(list);

        MemoryStream stream = new MemoryStream();
        ProtocolSerializer ser = new ProtocolSerializer();
        ser.Serialize(stream, msg);

        Game.GetNetManager().SendProtocolToGS(stream, 0xD601, 4);	// Client Send To Server.
        ser = null;
        msg = null;
        stream = null;
    }

    public void SendReqPushList()
    {
        // A request with no body; the reply 0xD604 carries the server's push settings.
        Game.GetNetManager().SendProtocolToGS(null, 0xD603, 4);
    }

    private void HandlePushList(List<NGTCodeBackItem> pushlist)
    {
        // Defaults must be built first, because CombineList patches or replaces pushList.
        InitPush();
        CombineList(pushlist);
    }

    /// <summary>
    /// Builds one item per index from 1 to the number of SysSwitch entries, using tid equal to the
    /// index. A missing entry gives count 0; otherwise the configured default is used, except the
    /// Music, SoundEffect and FightEffect keys, which take the current local audio and graphics
    /// state as 1 or 0.
    /// </summary>
    private void InitPush()
    {
        pushList.Clear();

        for(int i=1;i<=DBStore.instance.SysSwitchDic().Count;i++)
        {
            NGTCodeBackItem item = new NGTCodeBackItem();
            item.tid = (uint)i;
            SysSwitch sw = DBStore.instance.getSysSwitch(i);
            item.count = 0;
            if (null != sw)
            {
                item.count = (uint)sw.Default;
                if(sw.Key.Equals("Music"))
                {
                    item.count = (uint)(Game.GetAudioManager().isPlayMusic?1:0);
                }
                else if(sw.Key.Equals("SoundEffect"))
                {
                    item.count = (uint)(Game.GetAudioManager().isPlayEffectAudio?1:0);
                }
                else if(sw.Key.Equals("FightEffect"))
                {
                    bool graphicEnabled = false;
                    // The fight-effect switch is on only in HIGH graphics mode; every other mode
                    // gives 0.
                    if(GameConfig.Instance.graphicPerformanceMode == GameGraphicPerformanceMode.HIGH)
                    {
                        graphicEnabled = true;
                    }
                    item.count = (uint)(graphicEnabled? 1 : 0);
                }
            }
            pushList.Add(item);
        }

        
    }

    /// <summary>
    /// A non-empty list shorter than pushList patches counts by tid, and unmatched tids are
    /// dropped; a list at least as long replaces pushList; an empty list leaves it unchanged.
    /// Example: 5 local items and 2 from the server patch two entries, while 5 from the server
    /// replace all. pushDic is then rebuilt, and a later duplicate tid overwrites an earlier one.
    /// </summary>
    private void CombineList(List<NGTCodeBackItem> serverList)
    {
        if (serverList.Count != 0 && serverList.Count < pushList.Count)
        {
            foreach (NGTCodeBackItem item in serverList)
            {
                for (int i = 0; i < pushList.Count; i++)
                {
                    if (pushList[i].tid == item.tid)
                    {
                        pushList[i].count = item.count;
                        break;
                    }
                }
            }
        }
        else if (serverList.Count > 0)
        {
            pushList.Clear();
            pushList.AddRange(serverList);
        }

        pushDic.Clear();
        foreach (NGTCodeBackItem item in pushList)
        {
            pushDic[item.tid] = item;       
        }

    }

    public void SendReqGetBun()
    {
        // Body-less requests: 0xD009 for the state is answered by 0xD00A, and 0xD007 by 0xD008,
        // which is only re-raised.
        Game.GetNetManager().SendProtocolToGS(null,0xD007,4);
    }

    public void SendReqGetBunState()
    {
        Game.GetNetManager().SendProtocolToGS(null,0xD009,4);
    }

    public void SendReqWareFareStatus()
    {
        // The status reply 0xD857 and the reward reply 0xD859 are handled in HandleMSG; the reward
        // handler calls this again when leftDays reaches 0.
        Game.GetNetManager().SendProtocolToGS(null, 0xD856, 4);
    }

    public void SendReqWareFareReward()
    {
        Game.GetNetManager().SendProtocolToGS(null, 0xD858, 4);
    }

    /// <summary>
    /// Sends the role and zone details to the platform SDK as JSON. The zone name falls back to the
    /// server id as text when the server is not in ServerListProxy's dictionary.
    /// </summary>
    void NotifyAndroidSDK()
    {

        ServerListProxy ser = Facade.RetrieveProxy(ServerListProxy.NAME) as ServerListProxy;
        string zoneName;
        DBServerData dbserverData;
        if(ser.mServerDic.TryGetValue((int)GameLobbyProxy.loginServerID,out dbserverData))
        {
            zoneName =  dbserverData.ServerName;
        }else
        {
            zoneName = GameLobbyProxy.loginServerID.ToString();
        }
        // Fetched through the facade rather than using this instance directly.
        PlayerProxy pPro = Facade.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("msg", "UserInfo");
        dict.Add("roleId", pPro.playerBaseInfo.userID.ToString());
        dict.Add("roleName", pPro.name);
        dict.Add("roleLevel", pPro.level.ToString());
        dict.Add("zoneId", GameLobbyProxy.loginServerID.ToString());
        dict.Add("zoneName", zoneName);
        string json = MiniJsonExtensions.toJson(dict);
        Game.GetSDKProxy().SendMsgToSdk(json);

    }

    /// <summary>
    /// Returns false only when the stored amount of the given kind is below need. Types not listed
    /// return true. Example: 100 diamonds and need 150 give false; need 100 gives true.
    /// </summary>
    public bool PlayerInfoCheck(ErrorCodeWnd.CoinType type, int need)
    {
        switch (type)
        {
            case ErrorCodeWnd.CoinType.DIAMOND:
                if (mPlayerBaseInfo.diamond < need)
                    return false;
                break;
            case ErrorCodeWnd.CoinType.GOLD:
                if (mPlayerBaseInfo.silver < need)
                    return false;
                break;
            case ErrorCodeWnd.CoinType.AP:
                if (mPlayerBaseInfo.power < need)
                    return false;
                break;
            case ErrorCodeWnd.CoinType.STAMINA:
                if (mPlayerBaseInfo.stamina < need)
                    return false;
                break;
            case ErrorCodeWnd.CoinType.GONG:
                if (mPlayerBaseInfo.gong < need)
                    return false;
                break;
            case ErrorCodeWnd.CoinType.HONOUR:
                if (mPlayerBaseInfo.honour < need)
                    return false;
                break;
            case ErrorCodeWnd.CoinType.JADE:
                if (mPlayerBaseInfo.jade < need)
                    return false;
                break;
            case ErrorCodeWnd.CoinType.VIP_LEVEL:
                if (mPlayerBaseInfo.vipLevel < need)
                    return false;
                break;
            case ErrorCodeWnd.CoinType.SOUL:
                if (mPlayerBaseInfo.soul < need)
                    return false;
                break;
            case ErrorCodeWnd.CoinType.HERO_COIN:
                if (mPlayerBaseInfo.dwHeroCoin < need)
                    return false;
                break;
            default:
                break;
        }
        return true;
    }

    /// <summary>
    /// Maps a CoinType number to the matching stored amount. HEROMOENY reads dwEquipBenediction and
    /// EXPMOENY reads talentCoin; FODDER and any unlisted number return 0.
    /// </summary>
    public int RoleAttr(int type)
    {
        int value = 0;
        switch(type)
        {
            case (int)CoinType.DIAMOND:
                value = mPlayerBaseInfo.diamond;
                break;
            case (int)CoinType.GOLD:
                value = mPlayerBaseInfo.silver;
                break;
            case (int)CoinType.AP:
                value = mPlayerBaseInfo.power;
                break;
            case (int)CoinType.STAMINA:
                value = mPlayerBaseInfo.stamina;
                break;
            case (int)CoinType.EXPLOIT:
                value = mPlayerBaseInfo.exploit;
                break;
            case (int)CoinType.HONOUR:
                value = mPlayerBaseInfo.honour;
                break;
            case (int)CoinType.JADE:
                value = mPlayerBaseInfo.jade;
                break;
            case (int)CoinType.FODDER:
                break;
            case (int)CoinType.SOUL:
                value = mPlayerBaseInfo.soul;
                break;
            case (int)CoinType.NATION_CONTRIBUTE:
                value = mPlayerBaseInfo.nationContribute;
                break;
            case (int)CoinType.GONG:
                value = mPlayerBaseInfo.gong;
                break;
            case (int)CoinType.HEROMOENY:
                value = mPlayerBaseInfo.dwEquipBenediction;
                break;
            case (int)CoinType.EXPMOENY:
                value = mPlayerBaseInfo.talentCoin;
                break;
        }

        return value;

    }

	/// <summary>
	/// 初次登陆引导结束的时候 向后台发送确认
	/// </summary>
	public void ReqConfirmGuide()
	{
		// Sends an empty guide-confirm request with the protocol constant instead of a numeric
		// literal; nothing in this class handles a reply to it.
		NGReqConfirmGuide reqConfirmGuide = new NGReqConfirmGuide ();

		MemoryStream stream = new MemoryStream ();
		ProtocolSerializer ser = new ProtocolSerializer ();
		ser.Serialize (stream, reqConfirmGuide);

		Game.GetNetManager ().SendProtocolToGS (stream, GameProtocol.CMD_NET_GUIDE_PASS, 4);
		ser = null;
		reqConfirmGuide = null;
		stream = null;
	}


}
