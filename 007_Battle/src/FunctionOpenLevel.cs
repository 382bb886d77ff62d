/*
 * Reports the player level at which a module unlocks, and opens a module only once the player has
 * reached that level. Both methods share a static cache keyed by module enum. The cache is filled
 * once, on first use, from the Function table by parsing each row's Key as a MODULE member name,
 * and is not refreshed afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class FunctionOpenLevel : MonoBehaviour
{
    private static Dictionary<ModuleJumpManager.MODULE,SanGuo.DB.Function> dicOpen = null;


    public static int GetFunctionOpenLV(ModuleJumpManager.MODULE funKey)
    {
        #region 第一次加表
        if (dicOpen == null)
        {
            dicOpen = new Dictionary<ModuleJumpManager.MODULE, SanGuo.DB.Function>();
            foreach (SanGuo.DB.Function cell in DBStore.instance.FunctionDic().Values)
            {
                ModuleJumpManager.MODULE fType = ModuleJumpManager.MODULE.ID_MODULE_EQUIP;
                // Enum.Parse throws if a Key names no MODULE member; rows that parse to the same
                // key overwrite earlier ones.
                fType = (ModuleJumpManager.MODULE)System.Enum.Parse(typeof(ModuleJumpManager.MODULE), cell.Key);
                dicOpen[fType] = cell;
                
            }

        }
        #endregion
        // Modules absent from the table report 0, so they have no level requirement.
        int needLv = 0;
        if (dicOpen.ContainsKey(funKey))
        {
            needLv =dicOpen[funKey].OpenLevel;
        }
        return needLv;

    }
	
	public static bool JumpToModule(ModuleJumpManager.MODULE funKey,object data = null)
	{
		#region 第一次加表
		if (dicOpen == null)
		{
			dicOpen = new Dictionary<ModuleJumpManager.MODULE, SanGuo.DB.Function>();
			foreach (SanGuo.DB.Function cell in DBStore.instance.FunctionDic().Values)
			{
				ModuleJumpManager.MODULE fType = ModuleJumpManager.MODULE.ID_MODULE_EQUIP;
				fType = (ModuleJumpManager.MODULE)System.Enum.Parse(typeof(ModuleJumpManager.MODULE), cell.Key);
				dicOpen[fType] = cell;
				
			}
			
		}
		#endregion
		int need = 0;
		// An unknown module returns false with no message. A known module below the required level
		// instead posts a localized lock message built from the level and the module name.
		if (dicOpen.ContainsKey(funKey))
		{
			need =dicOpen[funKey].OpenLevel;
			PlayerProxy player = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
			if (player.level >= need)
			{
				Game.GetModuleJumpManager().JumpToModule(funKey,data);
				return true;
			}
			else
			{
				
				Facade.Instance.SendNotification(NOTIFICATION.SERVER_SNED_RETURN_ERROR_MSG,
					string.Format(Game.GetLanguageByKey("SystemLockCode1000001"),
					              need,
					              Game.GetLanguageByKey(dicOpen[funKey].Name))
				             );
				return false;
			}
		}
		return false;
		
	}
}
