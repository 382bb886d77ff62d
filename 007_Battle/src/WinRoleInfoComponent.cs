using UnityEngine;

/// <summary>
/// pve提示玩家角色特效面板
/// </summary>
public class WinRoleInfoComponent : MonoBehaviour
{
    public UISprite roleIcon;       //头像
    public UISprite roleBackgroud;  //头像背景
    public UISprite roleFrame;      //头像框子
    public UISprite roleUp;         //头像上显示的器械图
    public UILabel roleExp;         //经验值
    public UISlider roleSlider;     //经验条
    public UILabel roleLevel;       //等级

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShowRoleInfo(PVEProxy.BattleResultInfo.HeroInfo info)
    {
        if(null == info)
        {
            return;
        }
    }
}
