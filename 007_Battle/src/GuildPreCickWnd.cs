using SanGuo.DB;
using UnityEngine;
using CALNEREN.Patterns;

/// <summary>
/// Guild Pre CickWnd Controller.
/// </summary>
public class GuildPreCickWnd : MonoBehaviour
{
    /// <summary>
    /// The text.
    /// </summary>
    public UILabel text;

    /// <summary>
    /// The confirm BTN.
    /// </summary>
    public GameObject confirmBtn;

    /// <summary>
    /// The cancel BTN.
    /// </summary>
    public GameObject cancelBtn;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Shows the cick wnd.
    /// </summary>
    /// <param name="value">Value.</param>
    public void ShowCickWnd(int value)
    {
        GuildMember member = DBStore.instance.getGuildMember(value);
        // The kick cost is read from the position row of the member being expelled; a missing
        // position id makes member null and this line throws.
        text.text = string.Format("该玩家的官职为{0}，将他提出军团会扣除{1}军团资金", Game.GetLanguageByKey(member.PositionName), member.KickCost);
        gameObject.SetActive(true);
    }
}
