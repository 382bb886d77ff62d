/*
 * Opens the artifact-selection window from a comma-separated argument string
 * "npcid,index,num,exitId". Missing trailing fields stay 0. For example, "12,3" gives npcid 12,
 * index 3, num 0 and exitId 0, which are passed to the component's InitSelectArtifact. If the root
 * has no ArtifactSelectWnd component, the window root is hidden instead.
 */
using System;
public class SelectArtifactWnd : BaseWnd
{
    public ArtifactSelectWnd mArtifactSelect = null;
    public SelectArtifactWnd():base(NAME)
    {
    }
    public static string NAME = "SelectArtifactWnd";

    protected override void OnOpen(object transData)
    {
        base.OnOpen(transData);
        mArtifactSelect = WndRootGameobject.GetComponent<ArtifactSelectWnd>();
        if (mArtifactSelect != null)
        {
            if (transData != null)
            {
                // A non-numeric field makes Int32.Parse or UInt64.Parse throw FormatException, so
                // every field that is present must be numeric.
                string[] datas = transData.ToString().Split(',');
                int npcid = 0;
                int index = 0;
                int num = 0;
                ulong exitId = 0;
                if (datas.Length > 0)
                {
                    npcid = Int32.Parse(datas[0]);
                    if (datas.Length > 1)
                    {
                        index = Int32.Parse(datas[1]);
                    }
                    if (datas.Length > 2)
                    {
                        num = Int32.Parse(datas[2]);
                    }
                    if (datas.Length > 3)
                    {
                        exitId = UInt64.Parse(datas[3]);
                    }
                }
                // The root is activated only when arguments were supplied. With null transData,
                // the root's active state is left as it was.
                WndRootGameobject.SetActive(true);
                mArtifactSelect.InitSelectArtifact(npcid, index, num, exitId);
            }
        }
        else
        {
            WndRootGameobject.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
    }
}
