/*
 * Turns a league lobby reply from the server into the local player's view of it: whether they hold
 * the leader ID, whether they appear among the tleaders, the list of tleader IDs, and one
 * permission flag per power-set entry.
 */
using UnityEngine;
using System.Collections.Generic;
using SanGuo.Protocol;
using CALNEREN.Patterns;
using SanGuo.DB;

public class GuildLobbyData
{
    public bool colonel;
    public bool tleader;
    public List<uint> tleaderS = new List<uint>();
    public Dictionary<uint, bool> tleaderPermissionDic = new Dictionary<uint, bool>();

    public NGAckLeagueLobbyInfo serverInfo;
    public GuildLobbyData(NGAckLeagueLobbyInfo info)
    {
        tleaderPermissionDic = new Dictionary<uint, bool>();
        serverInfo = info;
        PlayerProxy pp = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;

        tleader = false;
        tleaderS = new List<uint>();

        for (int i = 0; i < info.tleaders.Count; i++)
        {
            tleaderS.Add(info.tleaders[i].tuid);
        }

        // Compares against the current player's ID from PlayerProxy, so the result depends on that
        // proxy holding player info before construction.
        if (pp.playerBaseInfo.userID == info.leaderID)
        {
            colonel = true;
        }
        else
        {
            colonel = false;
        }

        for (int i = 0; i < info.tleaders.Count; i++)
        {
            if (pp.playerBaseInfo.userID == info.tleaders[i].tuid)
            {
                tleader = true;
                break;
            }
        }


        // Each power-set key minus one gives the flag tested against info.rights, while the
        // unshifted key is what gets stored.
        foreach (var group in DBStore.instance.PowerSetDic())
        {
            long flag = CommonDefine.GetBinPower(group.Key - 1);
            tleaderPermissionDic.Add((uint)group.Key,CommonDefine.IsHasAuth(info.rights,flag));
        }
    }
}
