/*
 * Opens the tower formation window. After the base open it takes the root's
 * TowerEmbattleWndComponent and shows the root. When data is passed, it splits the text on ':' and
 * hands the second field as team type and the first as extra, each 0 if unparsable.
 */
using System;
using SanGuo.DB;
using UnityEngine;

public class TowerEmbattleWnd : BaseWnd {

    public TowerEmbattleWndComponent mTowerWndCom;

    public TowerEmbattleWnd() : base(NAME) {
    }

    public static string NAME = "TowerEmbattleWnd";

    protected override void OnOpen(object transData) {
        base.OnOpen(transData);

        mTowerWndCom = WndRootGameobject.GetComponent<TowerEmbattleWndComponent>();

        if (null != WndRootGameobject && null != mTowerWndCom) {

            WndRootGameobject.SetActive(true);
            if (null != transData) {
                string[] towerData = transData.ToString().Split(new char[] { ':' });
                uint teamType = 0;
                uint.TryParse(towerData[1], out teamType);
                uint teamExtra = 0;
                uint.TryParse(towerData[0], out teamExtra);
                mTowerWndCom.TowerEmbattleData(teamType, teamExtra);
            }
        }
    }
}
