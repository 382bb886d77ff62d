/*
 * Routes a requested game feature, given as a MODULE value plus optional userData, to the windows,
 * scenes and server requests that show it. JumpToModule is the single entry point. Many of its
 * cases first call ResetToMainScene to return to the main scene with only the main and overlay
 * windows open. They then send a request through a proxy fetched from Facade.Instance and open the
 * feature's window. The camp grain, mine and through cases and the talent case instead post the
 * FadeInSceneLoading notification with a scene-entry handler, and the static HandleGoPVEScene
 * opens PVE scenes. Shared state lives outside this class, in proxies and static fields such as
 * PlayerShopWnd.mTypeSign that cases write before opening or requesting.
 */
using UnityEngine;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using CALNEREN.Interfaces;
using System.Collections.Generic;
using SanGuo.DB;

public class ModuleJumpManager : MonoBehaviour
{
    private static TopLoadingWnd.SceneLoadingFadeInEnd s_handleShowModuleFadeInEnd;
    /// <summary>
    /// Most feature groups start at a multiple of 256 and number their sub-entries upward by one:
    /// ID_MODULE_EQUIP is 46336 = 181 × 256, and forge is 46338. Not every value fits this pattern:
    /// ID_MODULE_RANK10 jumps from 52489 to 52496, and the activity entries sit at 852224 and
    /// above.
    /// </summary>
    public enum MODULE
    {
        ID_MODULE_MAIN              = 41216,     /// 主界面
        ID_MODULE_MAIN_CHAT         = 41217, ///<聊天

        ID_MODULE_HERO              = 45312,     /// 武将
        ID_MODULE_HERO_UP           = 45313, /// 武将升级
        ID_MODULE_HERO_BREAK        = 45314, /// 武将突破
        ID_MODULE_HERO_UPSTAR       = 45315, /// 升星

        ID_MODULE_ROLE              = 45568,     /// 角色

        ID_MODULE_BATTLE            = 45824,               /// 战斗
        ID_MODULE_PVEMu             = 45825,          /// PVE界面
        ID_MODULE_PVEScene          = 45826,      /// PVE场景
		ID_MODULE_PVEGetReward      = 45827,  /// PVE领取奖励

        ID_MODULE_BAG               = 46080,               /// 背包

        ID_MODULE_EQUIP             = 46336,               /// 装备
        ID_MODULE_EQUIP_INTENSIFY   = 46337,           /// 装备强化
        ID_MODULE_EQUIP_FORGE       = 46338,     /// 装备锻造
        ID_MODULE_EQUIP_QUNCH       = 46339,     /// 装备淬炼
        ID_MODULE_EQUIP_INLAY       = 46340,     /// 装备宝石镶嵌

        ID_MODULE_PET               = 46592,               /// 神将
        ID_MODULE_MOUNT             = 46848,           /// 坐骑
        ID_MODULE_FRAG              = 47104,       /// 武将碎片

		ID_MODULE_MAIL              = 47360,   /// 邮件

        ID_MODULE_CARBON            = 47616,   /// 玩家副本

        ID_MODULE_FRIEND            = 47872, /// 好友

        ID_MODULE_SKILL             = 48128, /// 技能
        ID_MODULE_SHOP              = 48384, /// 商城跳转
        ID_MODULE_SHOP1             = 48385, /// 商城跳转
        ID_MODULE_SHOP2             = 48386, /// 商城跳转
        ID_MODULE_SHOP3             = 48387, /// 商城跳转
        ID_MODULE_SHOP4             = 48388, /// 商城跳转
        ID_MODULE_SHOP5             = 48389, /// 商城跳转
        ID_MODULE_SHOP6             = 48390, /// 商城跳转

        ID_MODULE_ARENA             = 48640, /// 演武

        ID_MODULE_TRIALS            = 48896, /// 试炼

        ID_MODULE_DBDATA            = 49152, /// 静态数据

        ID_MODULE_GM                = 49408, ///GM

        ID_MODULE_VIP               = 49664, ///VIP

        ID_MODULE_RECYCLE           = 49920, /// 回收站

        ID_MODULE_CAMP              = 50176, /// 阵营
        ID_MODULE_CAMP1             = 50177, /// 阵营选择
        ID_MODULE_CAMP2             = 50178, /// 阵营主界面

        ID_MODULE_CAMP_TURN         = 50432, /// 阵营转盘
        ID_MODULE_CAMP_GRAIN        = 50688, /// 阵营粮草
        ID_MODULE_CAMP_MINE         = 50944, /// 阵营矿石
        ID_MODULE_CAMP_THROUGH      = 51200, /// 阵营通关
        ID_MODULE_CAMP_BATTLE     = 51456, /// 阵营战役

        ID_MODULE_RECRUIT           = 51712, /// 酒馆
        ID_MODULE_RECRUIT_01        = 51713, /// 酒馆抽卡

        ID_MODULE_LEAGUE            = 51968, /// 帮会主界面

        ID_MODULE_LEAGUE_CARBON     = 51969, /// 帮会副本

        ID_MODULE_LEAGUE_MONSTER    = 51970, /// 帮会獒兽

        ID_MODULE_LEAGUE_BATTLE     = 51971, /// 帮会战

        ID_MODULE_EMBATTLE          = 52224, /// 布阵

        ID_MODULE_RANK              = 52480,    ///>排行榜

        ID_MODULE_RANK1             = 52481,///> 经验榜
        ID_MODULE_RANK2             = 52482,///> 权力榜
        ID_MODULE_RANK3             = 52483,///> 游历榜
        ID_MODULE_RANK4             = 52484,///> 战力榜
        ID_MODULE_RANK5             = 52485,///> 武器榜
        ID_MODULE_RANK6             = 52486,///> 防具榜
        ID_MODULE_RANK7             = 52487,///> 战车榜
        ID_MODULE_RANK8             = 52488,///> 坐骑榜
        ID_MODULE_RANK9             = 52489,

        
        /// 指挥官榜...

        ID_MODULE_RANK10            = 52496,///> 公会榜

        ID_MODULE_RANK11            = 52497,///> 功勋榜

        ID_MODULE_RANK12            = 52498,///> 通关榜

        ID_MODULE_RANK13            = 52499,///> 将领榜
        ID_MODULE_RANK14            = 52500,///> 觉醒榜

        ID_ACTIVITY_ACTIVITY   = 52501,   /// 日常活动
        ID_ACTIVITY_MATERIAL = 52502,       /// 材料副本

         /// VIP特权        
        ID_VIP_PAY                 = 49665,  /// 充值    
        ID_VIP_GIFT                = 49666,  /// 特权礼包

        /// 每日礼包
        ID_DAY_PAY_GIFT            = 53761 ,  /// 每日礼包
        /// 新矿山
        ID_MODULE_NEW_MINE         = 55808 ,  ///> 新矿山

        ID_MODULE_LEAGUE_FIGHT    =  56064 ,  ///> 帮战
        ID_MODULE_LEAGUE_FIGHT_USER =  56065 ,  ///> 帮战成员
        ID_MODULE_LEAGUE_FIGHT_HERO =  56066 ,  ///> 帮战英雄

        ID_MODULE_TOPARENA                =  56320 ,  ///> 竞技场排行榜
        ID_MODULE_TOPARENA_Rank           =  56321 ,  ///> 竞技场排行榜前三
        ID_MODULE_TOPARENA_LOG            =  56322 ,  ///> 竞技场战报榜
        ID_MODULE_TOPARENA_RIVALHERO      =  56323 ,  ///> 竞技场对手团队信息(武将列表)   
        ID_MODULE_TOPARENA_RIVALUESR      =  56324 ,  ///> 竞技场对手个人信息(武将列表)   
        ID_MODULE_TOPARENA_Rank_HERO      =  56325 ,  ///> 竞技场排行榜执政军团属性
        ID_MODULE_TOPARENA_RIVALEMBATTLE  =  56326 ,  ///> 竞技场对手阵法信息
        ID_MODULE_TOPARENA_RIVAL_UPGRADE  =  56327 ,  ///> 竞技场对手升级检测
        ID_MODULE_TOPARENA_SHOP           =  56328 ,  ///> 竞技场商店购买

        ID_MODULE_BUY_LOTTERY             =  852224 ,        ///> 特卖活动 大转盘

        ID_MODULE_SNOWMAN                 =  852226 ,        ///> 雪人挖矿

        ID_MODULE_ACTIVERECRUIT           =  852227 ,        ///> 专属招将活动
        ID_MODULE_ACTIVETABLE             =  852228 ,        ///> 战力大转盘活动
        ID_MODULE_GETSTAR                 =  852229 ,        ///> 摘星誓约
        ID_MODULE_GUILDPVE                =  852230 ,        ///> 幽冥战场


        /// <summary>
        /// This value, 55068, is below ID_MODULE_NEW_MINE (55808) even though it is declared after
        /// it; the same holds for ID_MODULE_ACTIVESHOP.
        /// </summary>
        ID_MODULE_PROMOTIONS_EBRI = 55068, /// 幽冥促销恶鬼

        ID_MODULE_GET_TALENTCHOOSE        =  56833 ,        ///> 进入天赋多选一
        ID_MODULE_ACTIVESHOP              =  55072 ,        ///> 神将商店
    }
    /// <summary>
    /// Brings the player back to the main scene with only the main window and overlay windows left
    /// open. The extra windows are closed right away, so a window opened after this call stays
    /// open. If the scene has to change, the loading fade-in is shown as well.
    /// </summary>
    public void ResetToMainScene()
    {
        // Set only when the main scene was not loaded. It decides whether the loading fade-in is
        // shown.
        bool isChangeScene = false;
        // This is checked before the window step, so the fade-in at the end runs only when this
        // call itself started the scene change; an already loaded main scene is left running.
        if ( !Game.GetScenesManager().IsSceneLoaded( MainScene.NAME ) )
        {
            isChangeScene = true;
            Game.GetScenesManager().ChangeScene( MainScene.NAME );
        }

        if ( !Game.GetUIManager().IsWndOpen( MainSceneWnd.NAME ) )
        {
            // The main window is opened only when missing, so an already open main window is not
            // opened a second time.
            Game.GetUIManager().OpenWnd( MainSceneWnd.NAME, false, false );
        }

        // Keeps the error, guide, loading and main windows and closes every other window, on
        // both paths.
        Game.GetUIManager().CloseAllWndExcept(new string[] { ErrorCodeWnd.NAME, GuideWnd.NAME, TopLoadingWnd.NAME, MainSceneWnd.NAME });
        if ( isChangeScene )
        {
            // The fade-in gets an empty handler, so nothing more runs when it is handled; the camp
            // cases in JumpToModule pass a scene-entry method here instead.
            Facade.Instance.SendNotification( NotifyDefine.FadeInSceneLoading,new TopLoadingWnd.SceneLoadingFadeInEnd(() => { }));
        }
    }

    /// <summary>
    /// The switch has no default case, so a value with no case, such as ID_MODULE_PET or
    /// ID_MODULE_GUILDPVE, returns having done nothing. Only some cases read userData, and they
    /// expect different types. ID_MODULE_PVEScene expects a numeric string and
    /// ID_MODULE_PVEGetReward a comma-separated string. ID_MODULE_SHOP and ID_VIP_GIFT expect a
    /// boxed int. ID_MODULE_HERO and ID_MODULE_EQUIP take any value through ToString.
    /// </summary>
    public void JumpToModule( MODULE moduleID, object userData = null )
    {
        // This proxy is fetched on every call, but only the two activity cases read it, to compare
        // the player's level.
        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        switch ( moduleID )
        {
        case MODULE.ID_MODULE_MAIN:
            {
                ResetToMainScene();
            }
            break;
        case MODULE.ID_MODULE_ARENA:
            {
                // Every case that resets must do so before calling OpenWnd. The reset closes all
                // windows except the overlay and main ones, so a window opened earlier would be
                // closed with them.
                ResetToMainScene();
                EmbattleProxy.SendHeroMatrixForm( EmbattleProxy.EmbattleType.kArenaFormId );
                Game.GetUIManager().OpenWnd( ArenaWnd.NAME, true, true );
            }
            break;
        case MODULE.ID_MODULE_CAMP_GRAIN:
            {
                PlayerProxy playerProxy = Facade.Instance.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
                CampProxy campProxy = Facade.Instance.RetrieveProxy( CampProxy.NAME ) as CampProxy;
                // The case is gated on IsOpenCampAct with its own activity number: 4 here, 3 for
                // mine, 2 for turn, 5 for battle and 1 for through. When that returns false, the
                // jump does nothing and shows no message.
                if ( campProxy.IsOpenCampAct( 4 ) )
                {
                    if ( campProxy != null )
                    {
                        // Camp data is requested before the camp id is checked, so the request
                        // goes out on both branches below.
                        campProxy.SendGetCampDatas();
                    }
                    PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
                    // A campID of 0 sends the player to PlayerCampWnd with mBianType cleared,
                    // instead of to the grain scene.
                    if ( playerBaseInfo.campID == 0 )
                    {
                        campProxy.mBianType = false;
                        Game.GetUIManager().OpenWnd( PlayerCampWnd.NAME, true, false );
                    }
                    else
                    {
                        // The handler is not called here. It is handed to the FadeInSceneLoading
                        // notification, so entering the grain scene is left to whatever handles
                        // that notification.
                        Facade.Instance.SendNotification( NotifyDefine.FadeInSceneLoading,new TopLoadingWnd.SceneLoadingFadeInEnd(ToCampGrainSceneFadeInSceneLoadingEnd)); //打开阵营战场镜头
                    }
                }
            }
            break;
        case MODULE.ID_MODULE_CAMP_MINE:
            {
                PlayerProxy playerProxy = Facade.Instance.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
                CampProxy campProxy = Facade.Instance.RetrieveProxy( CampProxy.NAME ) as CampProxy;
                if ( campProxy.IsOpenCampAct( 3 ) )
                {
                    if ( campProxy != null )
                    {
                        campProxy.SendGetCampDatas();
                    }
                    PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
                    if ( playerBaseInfo.campID == 0 )
                    {
                        campProxy.mBianType = false;
                        Game.GetUIManager().OpenWnd( PlayerCampWnd.NAME, true, false );
                    }
                    else
                    {
                        // This follows the same flow as the grain case, but the handler enters the
                        // camp resource scene.
                        Facade.Instance.SendNotification( NotifyDefine.FadeInSceneLoading,
                            new TopLoadingWnd.SceneLoadingFadeInEnd(ToCampResSceneFadeInSceneLoadingEnd)); //打开阵营战场镜头
                    }
                }
            }
            break;
        case MODULE.ID_MODULE_CAMP:
            {
                PlayerProxy playerProxy = Facade.Instance.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
                CampProxy campProxy = Facade.Instance.RetrieveProxy( CampProxy.NAME ) as CampProxy;
                // Unlike the other camp cases, there is no IsOpenCampAct gate. Camp data is
                // requested whenever the proxy exists, and one of the two camp windows opens
                // whatever the activity state.
                if ( campProxy != null )
                {
                    campProxy.SendGetCampDatas();
                }
                PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
                if ( playerBaseInfo.campID == 0 )
                {
                    campProxy.mBianType = false;
                    Game.GetUIManager().OpenWnd( PlayerCampWnd.NAME, true, false );
                }
                else
                {
                    Game.GetUIManager().OpenWnd( PlayerCampMainWnd.NAME, true, true );
                }
            }
            break;
        case MODULE.ID_MODULE_CAMP_TURN:
            {
                PlayerProxy playerProxy = Facade.Instance.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
                CampProxy campProxy = Facade.Instance.RetrieveProxy( CampProxy.NAME ) as CampProxy;
                if ( campProxy.IsOpenCampAct( 2 ) )
                {
                    if ( campProxy != null )
                    {
                        campProxy.SendGetCampDatas();
                    }
                    PlayerBaseInfo playerBaseInfo = playerProxy.playerBaseInfo;
                    if ( playerBaseInfo.campID == 0 )
                    {
                        campProxy.mBianType = false;
                        Game.GetUIManager().OpenWnd( PlayerCampWnd.NAME, true, false );
                    }
                    else
                    {
                        Game.GetUIManager().OpenWnd( PlayerCampMainWnd.NAME, true, true );
                        // Turn items are requested only for a player with a nonzero campID, and
                        // only after the camp main window has been opened.
                        campProxy.SendTurnItems();
                    }
                }
            }
            break;
        case MODULE.ID_MODULE_CAMP_BATTLE:
            {
                CampProxy campProxy = Facade.Instance.RetrieveProxy( CampProxy.NAME ) as CampProxy;
                PlayerProxy playerproxy = Facade.Instance.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
                PlayerBaseInfo playerBaseInfo = playerproxy.playerBaseInfo;
                // Here the camp id is read before the gate, and neither branch sends a camp data
                // request.
                if ( campProxy.IsOpenCampAct( 5 ) )
                {
                    if ( playerBaseInfo.campID == 0 )
                    {
                        campProxy.mBianType = false;
                        Game.GetUIManager().OpenWnd( PlayerCampWnd.NAME, true, false );
                    }
                    else
                    {
                        Game.GetUIManager().OpenWnd( PlayerCampBattleWnd.NAME, true, true );
                    }
                }
            }
            break;
        case MODULE.ID_MODULE_CAMP_THROUGH:
            {
                CampProxy campProxy = Facade.Instance.RetrieveProxy( CampProxy.NAME ) as CampProxy;
                PlayerProxy playerproxy = Facade.Instance.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
                PlayerBaseInfo playerBaseInfo = playerproxy.playerBaseInfo;
                if ( campProxy.IsOpenCampAct( 1 ) )
                {
                    if ( playerBaseInfo.campID == 0 )
                    {
                        // This zero-camp branch opens PlayerCampWnd without writing mBianType, so
                        // the flag keeps whatever value an earlier jump left in it.
                        Game.GetUIManager().OpenWnd( PlayerCampWnd.NAME, true, false );
                    }
                    else
                    {
                        Facade.Instance.SendNotification( NotifyDefine.FadeInSceneLoading,new TopLoadingWnd.SceneLoadingFadeInEnd(ToCampThroughFadeInSceneLoadingEnd)); //打开阵营战场镜头
                    }
                }
            }
            break;
        case MODULE.ID_MODULE_SKILL:
            {
                ResetToMainScene();
                SkillTreeProxy skillTreeProxy =  Facade.Instance.RetrieveProxy( SkillTreeProxy.NAME ) as SkillTreeProxy;
                if ( skillTreeProxy != null )
                {
                    // The bag, mail and shop cases repeat this step order: clear isRecvData on the
                    // proxy, then send the request. A missing proxy skips both steps, but the
                    // window still opens.
                    skillTreeProxy.isRecvData = false;
                    skillTreeProxy.SendReqRoleSkills();
                }
                Game.GetUIManager().OpenWnd( SkillTreeWnd.NAME, true, true );
            }
            break;
        case MODULE.ID_MODULE_RECRUIT:
            {
                ResetToMainScene();

                // Recruit info is requested through a static call after the reset, just before the
                // recruit window opens.
                HeroRecruitProxy.SendReqGetRecruitInfo();
                Game.GetUIManager().OpenWnd( HeroRecruitWnd.NAME, true, true );
            }
            break;
        case MODULE.ID_MODULE_BAG:
            {
                PlayerBagProxy proxy2 = Facade.Instance.RetrieveProxy(PlayerBagProxy.NAME) as PlayerBagProxy;
                if (proxy2 != null)
                {
                    proxy2.isRecvData = false;
                    proxy2.SendReqBagItems();
                }
                Game.GetUIManager().OpenWnd(PlayerBagWnd.NAME, true, true);
            }
            break;
        case MODULE.ID_MODULE_MAIL:
            {
                MailProxy mailProxy = Facade.Instance.RetrieveProxy(MailProxy.NAME) as MailProxy;
                if(mailProxy != null)
                {
                    mailProxy.isRecvData = false;
                    mailProxy.SendReqMailIDs();
                }

                Game.GetUIManager().OpenWnd(PlayerMailWnd.NAME, true, true);
            }
            break;
        
        case MODULE.ID_MODULE_PVEMu:
            {
                PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                // There is no ResetToMainScene here. The chapter list request goes out first, then
                // CloseAllWndExceptTop clears the other windows, and the scene is left as it is.
                pveProxy.SendReqChapterList( false );

                Game.GetUIManager().CloseAllWndExceptTop();

                Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false);
            }
            break;
        case MODULE.ID_MODULE_PVEScene:           ///< 点击通知进入某一关
            {
                HandleGoPVEScene(userData);
            }
            break;
        case MODULE.ID_MODULE_PVEGetReward:    ///< 点击通知获取关卡奖励
            {
                if ( userData != null )
                {
                    List<int> args = new List<int>();
                    // userData must be a string such as "12,3". It is split on commas into ints,
                    // giving args [12, 3]. A non-string userData makes the cast throw
                    // InvalidCastException.
                    CommonFunc.StringSplitListValue( (string)userData, args, ',' );
                    if ( args.Count > 0 )
                    {
                        int chapterID = args[0];
                        // An empty list, or a first value of 0 or below, ends the case with
                        // nothing sent and no window touched.
                        if ( chapterID > 0 )
                        {
                            PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
                            pveProxy.SendReqChapterList( false );
                            // showSceneWnd and willShowChap are written before any window work, so
                            // they are already set when the PVE window opens or refreshes. With
                            // "12,3", willShowChap.chapterID becomes 12.
                            pveProxy.showSceneWnd = false;
                            pveProxy.willShowChap = new NGTChapRecord();
                            pveProxy.willShowChap.chapterID = (uint)chapterID;

                            // If the PVE window is already open, it is refreshed in place with the
                            // second value (3 in the example) rather than reopened. With only one
                            // value, nothing is refreshed.
                            if ( Game.GetUIManager().IsWndOpen( PVEUIWnd.NAME ) )
                            {
                                PVEUIWnd pveWnd = Facade.Instance.RetrieveMediator( PVEUIWnd.NAME ) as PVEUIWnd;
                                if ( args.Count > 1 )
                                {
                                    pveWnd.Refresh( args[1] );
                                }
                            }
                            else
                            {
                                // Otherwise the windows below the top are closed and PVEUIWnd
                                // opens, taking the second value as its argument when there is
                                // one.
                                Game.GetUIManager().CloseAllWndExceptTop();
                                if ( args.Count > 1 )
                                {
                                    Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false, args[1] );
                                }
                                else
                                {
                                    Game.GetUIManager().OpenWnd(PVEUIWnd.NAME, true, false );
                                }
                            }
                        }
                    }
                }
            }
            break;
        case MODULE.ID_MODULE_EQUIP:
            {
                ResetToMainScene();
                if ( userData != null && userData != string.Empty )
                {
                    // A non-empty userData is appended after the forge page as an integer. This
                    // gives the number of PT_FORGE, a comma, then userData's text, for example
                    // "<PT_FORGE as int>,8" for userData 8.
                    string skill = string.Format( "{0},{1}", (int)EquipmentWnd.PageType.PT_FORGE, userData.ToString() );
                    Game.GetUIManager().OpenWnd( EquipmentWnd.NAME, true, true, skill );
                }
                else
                {
                    Game.GetUIManager().OpenWnd( EquipmentWnd.NAME, true, true );
                }
            }
            break;
        case MODULE.ID_MODULE_EMBATTLE:
            {
                ResetToMainScene();
                // The static mEmbattleType and the window's OpenEmbattleData are both set to
                // kMainFormId, so the proxy and the window hold the same formation type.
                EmbattleProxy.mEmbattleType = EmbattleProxy.EmbattleType.kMainFormId;
                EmbattleSceneWnd.OpenEmbattleData openEmbattleData = new EmbattleSceneWnd.OpenEmbattleData();
                openEmbattleData.embattleType = EmbattleProxy.EmbattleType.kMainFormId;
                Game.GetUIManager().OpenWnd( EmbattleSceneWnd.NAME, true, true, openEmbattleData );
            }
            break;
        case MODULE.ID_MODULE_HERO:
            {
                ResetToMainScene();
                if ( userData != null && userData != string.Empty )
                {
                    // Here the page enum has no int cast, so string.Format writes its name:
                    // userData 7 gives "PT_PROPERTY,7". Without userData, the hero list window
                    // opens with argument 0 instead of the hero detail window.
                    string pageID = string.Format( "{0},{1}", HeroPropertyPage.PageType.PT_PROPERTY, userData.ToString() );
                    Game.GetUIManager().OpenWnd( HeroSceneWnd.NAME, true, true, pageID );
                }
                else
                {
                    Game.GetUIManager().OpenWnd(AllHeroWnd.NAME, true, true, 0);
                }
            }
            break;
        case MODULE.ID_MODULE_MOUNT:
            {
                MountProxy mountProxy = Facade.Instance.RetrieveProxy( MountProxy.NAME ) as MountProxy;
                // There is no reset, so the mount window opens over whatever scene and windows are
                // current; the mount request is sent first.
                mountProxy.SendReqGetMount();
                Game.GetUIManager().OpenWnd( MountWnd.NAME, true, true );
            }
            break;
        case MODULE.ID_MODULE_TRIALS:
            {
                ResetToMainScene();

                // This relies on the reset having opened MainSceneWnd. Its mediator is then asked
                // to open the hero trial with no argument.
                MainSceneWnd wnd = Facade.Instance.RetrieveMediator( MainSceneWnd.NAME ) as MainSceneWnd;
                wnd.OpenHeroTrial( null );
            }
            break;

        case MODULE.ID_MODULE_LEAGUE:
            {
                PlayerProxy playerProxy = Facade.Instance.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
                GuildProxy guildProxy = Facade.Instance.RetrieveProxy( GuildProxy.NAME ) as GuildProxy;
                // A nonzero leagueID opens the guild lobby, while 0 opens GuildPreWnd and requests
                // the guild list. The monster and carbon cases below branch on the same test.
                if ( playerProxy.playerBaseInfo.leagueID != 0 )
                {
                    Game.GetUIManager().OpenWnd(GuildPreLobbyWnd.NAME, true, true);
                }
                else
                {
                    Game.GetUIManager().OpenWnd( GuildPreWnd.NAME, true, false);
                    guildProxy.SendReqProGuildList();
                }
            }
            break;

        case MODULE.ID_MODULE_LEAGUE_MONSTER:           ///< 帮会獒兽
            {
                PlayerProxy playerProxy = Facade.Instance.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
                GuildProxy guildProxy = Facade.Instance.RetrieveProxy( GuildProxy.NAME ) as GuildProxy;
                if ( playerProxy.playerBaseInfo.leagueID != 0 )
                {
                    // With a nonzero leagueID, the beast window opens first. Three requests follow
                    // in order: award state, main guild info, then the boss monster from the beast
                    // proxy.
                    Game.GetUIManager().OpenWnd( GuildBeastWnd.NAME, true, true );
                    guildProxy.SendReqHasAward();
                    guildProxy.SendReqMainGuildInfo();
                    GuildBeastProxy beastProxy = Facade.Instance.RetrieveProxy( GuildBeastProxy.NAME ) as GuildBeastProxy;
                    beastProxy.SendReqLeagueBossMonster();
                }
                else
                {
                    Game.GetUIManager().OpenWnd( GuildPreWnd.NAME, true, false );
                    guildProxy.SendReqProGuildList();
                }
            }
            break;
        case MODULE.ID_MODULE_LEAGUE_CARBON:            ///< 帮会副本
			{
                PlayerProxy playerProxy = Facade.Instance.RetrieveProxy( PlayerProxy.NAME ) as PlayerProxy;
                GuildProxy guildProxy = Facade.Instance.RetrieveProxy( GuildProxy.NAME ) as GuildProxy;
                if ( playerProxy.playerBaseInfo.leagueID != 0 )
                {
    				Game.GetUIManager().OpenWnd( PlayerGangWnd.NAME, true, true );
                }
                else
                {
                    Game.GetUIManager().OpenWnd( GuildPreWnd.NAME, true, false );
                    guildProxy.SendReqProGuildList();
                }
			}
            break;
        case MODULE.ID_MODULE_SHOP1:
            {
                // Shop cases open the window first, then set mTypeSign and send the request.
                // mTypeSign is a static shared by every shop jump. If the proxy is missing, it is
                // not written and keeps the value the previous shop jump left.
                Game.GetUIManager().OpenWnd( PlayerShopWnd.NAME, true, true );
                MallProxy proxy2 = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
                if (proxy2 != null)
                {
                    proxy2.isRecvData = false;
                    PlayerShopWnd.mTypeSign = ( (int)PlayerShopWnd.E_S_SignType.ET_S_S_FREE );
                    proxy2.SendShopDatasItems();
                }
            }
            break;
        case MODULE.ID_MODULE_SHOP2:
            {
                Game.GetUIManager().OpenWnd( PlayerShopWnd.NAME, true, true );
                MallProxy proxy2 = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
                if (proxy2 != null)
                {
                    proxy2.isRecvData = false;
                    PlayerShopWnd.mTypeSign = ( (int)PlayerShopWnd.E_S_SignType.ET_S_S_GWEB );
                    proxy2.SendShopDatasItems();
                }
            }
            break;
        case MODULE.ID_MODULE_SHOP3:
            {
                Game.GetUIManager().OpenWnd( PlayerShopWnd.NAME, true, true );
                MallProxy proxy2 = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
                if (proxy2 != null)
                {
                    proxy2.isRecvData = false;
                    PlayerShopWnd.mTypeSign = ( (int)PlayerShopWnd.E_S_SignType.ET_S_S_ARENA );
                    proxy2.SendShopDatasItems();
                }
            }
            break;
        case MODULE.ID_MODULE_SHOP4:
            {
                Game.GetUIManager().OpenWnd( PlayerShopWnd.NAME, true, true );
                MallProxy proxy2 = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
                if (proxy2 != null)
                {
                    proxy2.isRecvData = false;
                    PlayerShopWnd.mTypeSign = ( (int)PlayerShopWnd.E_S_SignType.ET_S_S_VIPWEB );
                    proxy2.SendShopDatasItems();
                }
            }
            break;
        case MODULE.ID_MODULE_SHOP5:
            {
                Game.GetUIManager().OpenWnd( PlayerShopWnd.NAME, true, true );
                MallProxy proxy2 = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
                if (proxy2 != null)
                {
                    proxy2.isRecvData = false;
                    PlayerShopWnd.mTypeSign = ( (int)PlayerShopWnd.E_S_SignType.ET_S_S_CAMP );
                    proxy2.SendShopDatasItems();
                }
            }
            break;
        case MODULE.ID_MODULE_SHOP6:
            {
                Game.GetUIManager().OpenWnd( PlayerShopWnd.NAME, true, true );
                MallProxy proxy2 = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
                if (proxy2 != null)
                {
                    proxy2.isRecvData = false;
                    PlayerShopWnd.mTypeSign = ( (int)PlayerShopWnd.E_S_SignType.ET_S_S_CHIP );
                    proxy2.SendShopDatasItems();
                }
            }
            break;
        case MODULE.ID_MODULE_SHOP:
            {
                Game.GetUIManager().OpenWnd( PlayerShopWnd.NAME, true, true );
                MallProxy proxy2 = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
                if (proxy2 != null)
                {
                    proxy2.isRecvData = false;
                    // userData must be a boxed int here. Null or any other type makes the unboxing
                    // cast throw after isRecvData has already been cleared, and before the request
                    // is sent.
                    PlayerShopWnd.mTypeSign = (int)userData;
                    proxy2.SendShopDatasItems();
                }
            }
            break;

        case MODULE.ID_ACTIVITY_ACTIVITY:
            {
                // The open level comes from the function-open table in DBStore. A player below it
                // gets nothing and no message: with OpenLevel 20, a level-19 player skips the
                // whole case.
                int level =DBStore.instance.getFunctionOpen( E_MODULE_SWITCH.FUNCTION_ACTIVITY ).OpenLevel;
                if ( proxy.level >= level )
                {
                    Game.GetUIManager().OpenWnd( ActivityWnd.NAME, true, true );
                    // ActivityWnd is shared with the material case; only the ActType sent in the
                    // list request differs.
                    ActivityProxy.SendReqActivityList( ActivityProxy.ActType._ACTIVITY );
                }
            }
            break;
        case MODULE.ID_ACTIVITY_MATERIAL:
            {
                int level =DBStore.instance.getFunctionOpen( E_MODULE_SWITCH.FUNCTION_MATERIAL ).OpenLevel;
                if ( proxy.level >= level )
                {
                    Game.GetUIManager().OpenWnd( ActivityWnd.NAME, true, true );
                    ActivityProxy.SendReqActivityList( ActivityProxy.ActType._MATERIAL );
                }
            }
            break;
        case MODULE.ID_VIP_PAY:
            {
                VIPProxy.mPanelRechargeSign = true; //充值界面打开
                Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, false);
            }
            break;
        case MODULE.ID_VIP_GIFT:
            {
                // userData must be a boxed int. It is passed to PlayerVIPWnd as the window
                // argument after the recharge flag is cleared.
                int chargeIndex = (int)userData;
                VIPProxy.mPanelRechargeSign = false; ///礼包界面打开
                Game.GetUIManager().OpenWnd(PlayerVIPWnd.NAME, true, false, chargeIndex);
            }
            break;
        case MODULE.ID_DAY_PAY_GIFT:
            {
                VIPProxy.mOpenAct = 2; ///直接打开首充
                Game.GetUIManager().OpenWnd(PlayerFirstWnd.NAME, true, false);
            }
            break;

        case MODULE.ID_MODULE_TOPARENA:
            {
                Game.GetUIManager().OpenWnd(TopArenaMainWnd.NAME, true, true);
                TopArenaProxy.SendReqTopArenaSelfInfo();
            }
            break;
        case MODULE.ID_MODULE_TOPARENA_SHOP:
            {
                Game.GetUIManager().OpenWnd( PlayerShopWnd.NAME, true, true );
                MallProxy proxy2 = Facade.Instance.RetrieveProxy(MallProxy.NAME) as MallProxy;
                if (proxy2 != null)
                {
                    proxy2.isRecvData = false;
                    // The arena shop reuses the general shop flow, with the GLORYARENA sign type
                    // written into mTypeSign.
                    PlayerShopWnd.mTypeSign = ( (int)PlayerShopWnd.E_S_SignType.ET_S_S_GLORYARENA );
                    proxy2.SendShopDatasItems();
                }
            }
            break;
        case MODULE.ID_MODULE_BUY_LOTTERY:
            {
                LotteryProxy.SendReqGetRecruitInfo();
                Game.GetUIManager().OpenWnd( LotteryWnd.NAME, true, false );
            }
            break;
        case MODULE.ID_MODULE_SNOWMAN:
            {
                SnowManProxy.SendReqSnowBaseInfo();
                Game.GetUIManager().OpenWnd( SnowManWnd.NAME, true ,true);
            }
            break;
        case MODULE.ID_MODULE_ACTIVERECRUIT:
            {
                // This reuses the regular recruit window without a reset, and asks for the active
                // recruit info rather than the regular recruit info.
                Game.GetUIManager().OpenWnd( HeroRecruitWnd.NAME, true, true );
                HeroRecruitProxy.SendReqActiveRecruitInfo();
            }
            break;
        case MODULE.ID_MODULE_ACTIVETABLE:
            {
                Game.GetUIManager().OpenWnd( PlayerTurntableWnd.NAME, true, false);
            }
            break;
        case MODULE.ID_MODULE_GETSTAR:
            {
                GetStarProxy getStarProxy = Facade.Instance.RetrieveProxy( GetStarProxy.NAME ) as GetStarProxy;
                // The shown floor is set to 0 before the get-star view opens. No reset runs first,
                // so MainSceneWnd's mediator must already be registered for OpenGetStar to be
                // reached.
                getStarProxy.mGetStarNowFloorShow = 0;
                MainSceneWnd wnd = Facade.Instance.RetrieveMediator(MainSceneWnd.NAME) as MainSceneWnd;
                wnd.OpenGetStar(null);
            }
            break;
        case MODULE.ID_MODULE_ACTIVESHOP:
            // The request is sent before the window opens, the reverse of the shop cases' order.
            ActiveShopProxy.SendReqShopInfo();
            Game.GetUIManager().OpenWnd( ActiveShopWnd.NAME, true, true );
            break;
        case MODULE.ID_MODULE_GET_TALENTCHOOSE:
            {
                // The lambda runs only when the FadeInSceneLoading handler invokes it. It sets
                // MainSceneWnd.IsFromJump before entering the talent choice scene.
                Facade.Instance.SendNotification(NotifyDefine.FadeInSceneLoading, new TopLoadingWnd.SceneLoadingFadeInEnd(() => 
                {
                    MainSceneWnd.IsFromJump = true;
                    MagicalBoxScene magicScene = Game.GetScenesManager().GetMagicalBoxScene();
                    TalentChooseCardScene talentChooseScene =
                        Game.GetScenesManager().GetTalentChooseCardScene();
                    talentChooseScene.EnterScene(TalentChooseCardScene.NAME);
                }));
            }
            break;
        }
    } 

    /**
     * @brief 目标为战场场景效果
    */
    public void ToCampThroughFadeInSceneLoadingEnd()
    {
        // This is the camp-through case's fade-in handler. After entering the scene, it closes the
        // windows below the top and opens NewCampThroughWnd; the resource and grain handlers do
        // neither.
        CampThroughScene campThroughScene = Game.GetScenesManager().GetCampThroughScene();
        campThroughScene.EnterScene( CampThroughScene.NAME );
        Game.GetUIManager().CloseAllWndExceptTop();

        Game.GetUIManager().OpenWnd(NewCampThroughWnd.NAME, true, true);
    }

    public void ToCampResSceneFadeInSceneLoadingEnd()
    {
        // This is the camp mine case's handler. It only enters the resource scene and leaves the
        // open windows as they are.
        CampResScene campResScene = Game.GetScenesManager().GetCampResScene();
        campResScene.EnterScene( CampResScene.NAME );
    }

    public void ToCampGrainSceneFadeInSceneLoadingEnd()
    {
        // This is the camp grain case's handler, the same as the resource handler but entering the
        // grain scene.
        CampGrainScene campGrainScene = Game.GetScenesManager().GetCampGrainScene();
        campGrainScene.EnterScene( CampGrainScene.NAME );
    }

	/// <summary>
	/// fromGuide is written to the PVE proxy before any check, so it is set even when no window
	/// opens. A null strSceneID does nothing; any other value must be a string, or the cast throws.
	/// </summary>
	public static void HandleGoPVEScene(object strSceneID,bool fromGuide = false)
	{
		if(strSceneID != null)
		{
			int sceneID = 1;
			string sceneid = (string)strSceneID;
			// TryParse writes 0 into sceneID when the text is not a whole number, so "abc" yields
			// scene 0, not the initial 1.
			int.TryParse(sceneid, out sceneID);
			PVEProxy pveProxy = Facade.Instance.RetrieveProxy(PVEProxy.NAME) as PVEProxy;
            pveProxy.pveSceneFromGuide = fromGuide;
			// Only scenes found in sceneToChapterDic are level-checked. An unmapped scene, or a
			// chapter id with no DBStore record, leaves this flag true and the jump continues.
			bool passLevelEnough = true;
			///< 判断章节是否开启
			if (pveProxy.sceneToChapterDic.ContainsKey (sceneID) )
			{
				int chapterID = pveProxy.sceneToChapterDic [sceneID];
                SanGuo.DB.Chapter chapter = DBStore.instance.getChapter( chapterID );
                // PlayerInfoCheck compares the player's level with the chapter's OpenLv, and a
                // false result blocks the jump; this method then shows nothing itself. For
                // example, "105" mapped to chapter 3 is checked against chapter 3's OpenLv.
                if (chapter != null && ErrorCodeWnd.PlayerInfoCheck(PlayerProxy.RoleAttrType.RA_LEVEL, chapter.OpenLv, false) == false)
				{
					passLevelEnough = false;
				}
			}

			if (passLevelEnough == true)
			{
				PVEProxy.ChapterScene chapScene = pveProxy.GetSceneBySceneID(sceneID);
				// Any open state other than CLOSE opens the scene window with the ChapterScene as
				// its argument. CLOSE shows the text for language key TaskDes00001 as an error
				// tip.
				if (chapScene.openSate != PVEProxy.ChapterScene.OpenSate.CLOSE)
				{
					if ( Game.GetUIManager().IsWndOpen(PVESceneWnd.NAME) )
					{
						 // An already open scene window is closed first and then opened again with
						 // the new ChapterScene.
						 Game.GetUIManager().CloseWnd(PVESceneWnd.NAME,false);
					}
					Game.GetUIManager().OpenWnd(PVESceneWnd.NAME, true, true, chapScene);
				}
				else
				{
					Facade.Instance.SendNotification(NotifyDefine.ShowErrTipCode, Game.GetLanguageByKey("TaskDes00001"));
				}
			}
		}
	}

}
