/*
 * Holds NGUI color tags and maps two kinds of keys onto them: the eFontColor enum and a numeric
 * color-or-rank level. Each tag is a bracketed hex RGB code that NGUI applies to the text after
 * it. The class also has a lazily created single instance, though both lookups are static.
 */
using UnityEngine;
using CALNEREN.Interfaces;

public class FontMgr
{
	#region 实现
	private static FontMgr instance;

	public static FontMgr Instance()
	{
		if (instance == null)
		{
			instance = new FontMgr();
		}

		return instance;
	}

	#endregion

	public enum eFontColor
	{
		DarkBrown,
		LightYellow,
		Yellow,
		White,
		Red,
		Green,
	}

	public static string FontColor_DarkBrown = "[4A1C08]";
	public static string FontColor_LightYellow = "[ffebd4]";
    public static string FontColor_Yellow = "[cecd55]";
	public static string FontColor_LightBlue = "[a5fffc]";
	public static string FontColor_White = "[ffffff]";
	public static string FontColor_Black = "[000000]";
	public static string FontColor_Red = "[ee2f5c]";
	public static string FontColor_Green = "[57da34]";
	public static string FontColor_Blue = "[5cdeff]";
    public static string FontColor_Blue1 = "[55ceca]";
    public static string FontColor_Blue2 = "[66e8ff]";
	public static string FontColor_Purple = "[a0009b]";
	public static string FontColor_Gold = "[d3bb37]";
	public static string FontColor_Grey = "[8E8E8E]";
	public static string FontColor_EggGold = "[FFD700]";
    public static string FontColor_Silver = "[C8FFFF]";
    public static string FontColor_Copper = "[CD4F39]";
    public static string FontColor_Blue_OutLine = "[1c377a]";

	//根据字体颜色枚举获取颜色字符串
	public static string GetFontColorStr(FontMgr.eFontColor fontColor)
	{
		// Each of the six enum members has its own tag. Only a value outside the enum, such as one
		// cast from an int, reaches the empty-string default.
		switch(fontColor)
		{
			case FontMgr.eFontColor.DarkBrown:
			{
				return FontColor_DarkBrown;
			}
			case FontMgr.eFontColor.LightYellow:
			{
				return FontColor_LightYellow;
			}
            case FontMgr.eFontColor.Yellow:
            {
                return FontColor_Yellow;
            }
			case FontMgr.eFontColor.White:
			{
				return FontColor_White;
			}
			case FontMgr.eFontColor.Red:
			{
				return FontColor_Red;
			}
			case FontMgr.eFontColor.Green:
			{
				return FontColor_Green;
			}
			default:
			{
				return string.Empty;
			}
		}
	}    
	//根据色阶ColorOrRank获取颜色字符串
	public static string GetFontColorByColorOrRank(int ColorOrRank)
	{
		// Levels 0 to 5 run white, green, blue, purple, gold and red, so 3 gives "[a0009b]".
		// Negative or larger levels fall back to white.
		switch (ColorOrRank)
		{
			case 0:
				{
					return FontColor_White;
				}
			case 1:
				{
					return FontColor_Green;
				}
			case 2:
				{
					return FontColor_Blue;
				}
			case 3:
				{
					return FontColor_Purple;
				}
			case 4:
				{
					return FontColor_Gold;
				}
			case 5:
				{
					return FontColor_Red;
				}
			default:
				return FontColor_White;
		}
	}
}
