/*
 * Opens the artifact wash-save window. On open it finds the ArtifactWashSaveWnd component on the
 * window root, splits the passed data into an artifact ID and a wash index on commas, and passes
 * both to that component's Init.
 */
using System;
using UnityEngine;

public class HeroArtifactSaveWashWnd : BaseWnd
{
    public static String NAME = "HeroArtifactSaveWashWnd";

    private ArtifactWashSaveWnd m_washSaveWnd;

    public HeroArtifactSaveWashWnd()
        : base(NAME)
    {
    }

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);

        m_washSaveWnd = WndRootGameobject.GetComponent<ArtifactWashSaveWnd>();
        if (m_washSaveWnd != null && transData != null)
        {
            String[] idWashindex = transData.ToString().Split(new char[] { ',' });

            ulong ArtifactID = 0;
            // The default of 1 only applies when there is no second field. A second field that
            // fails to parse makes TryParse write 0, so "5,x" gives 0.
            uint washIndex = 1;
            if (idWashindex.Length > 0)
            {
                // If the ID text doesn't parse, ArtifactID becomes 0 and Init still runs with it.
                ulong.TryParse(idWashindex[0], out ArtifactID);
                if (idWashindex.Length > 1)
                {
                    uint.TryParse(idWashindex[1], out washIndex);
                }
            }
            m_washSaveWnd.Init(ArtifactID, (int)washIndex);
        }
    }
}
