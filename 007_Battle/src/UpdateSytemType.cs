using UnityEngine;
using CALNEREN.Net;


public enum UpdateSytemType
{
    UP_HERO=0,                                  //英雄
    UP_EMBATTLE=1,                              //布阵
    UP_EQUIP=2,                                 //装备
    UP_SKILL = 3,                               //技能
    UP_BAG = 4,                                 //背包
    Up_RELICS = 5,                              //奇缘
    UP_BOUND = 6,						    	//羁绊
    UP_TASK = 7,                                 //任务
    /// <summary>
    /// Keep these numbers fixed, since they are likely matched against unlock data from outside the
    /// client.
    /// </summary>
    UP_NEWEQUIP = 56576,                        //装备系统
    UP_NEWEQUIP_BOX = 56577,                    //装备盒子
    UI_HERO_TALENT = 56578,                    //英雄天赋
    UP_RECYCLE = 56579, //回收商店
    UP_SHOP = 56580,                //商店

    UP_PVP = 56581, //竞技场
    UP_RECRUIT = 56582, //招募
	UP_PVE = 56583, //挑战赛
    UP_TTAIL = 56584,//英雄试炼
    UP_GUILD = 56585,//公会
    UP_CAMP = 56586,        //阵营
    UP_MOUNT = 56587,   //坐骑
    UP_MAIL = 56588,//邮件
    UP_DAILYTASK = 56589,//每日任务
    UP_PROMOTIONS = 56590, //充值
    UP_VIP = 56591, // vip 专属
    UI_FIRSTCHARGR = 56592, // 首冲
    UI_FIRSTCHARGRDAY = 56593, // 每日首冲
    UI_WARE_FARE =56594,  //福利

    UI_ACTIVERECRUIT = 56595, //限时招募

    UI_BACKREWARD = 56596, //回归福利

    UI_SEVENTASK = 56597, //七日奖励

    UI_MAGICALBOX = 56598, //每日祈愿

    UI_TalentChooseCard = 56599,
}
