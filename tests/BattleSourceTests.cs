/*
 * Checks the battle code outside a fight: Buffer frames serialized messages the way
 * BattleSourceImpl reads them, and the first test pulls actions out of such a buffer and hands the
 * first one to InterCmdCtrl's private ParseAction to see the event chain it builds. The other
 * tests drive the camera's focus change, a story quit with no steps, and the skill icon list's
 * grow and shrink directly. Private fields and methods are reached by reflection, and static
 * battle state is set before use and put back afterwards, so the tests do not depend on their
 * order.
 */
using System.IO;
using System.Reflection;
using System.Text;
using Battle;
using SanGuo.Battle;
using UnityEngine;
using Xunit;
using FightAction = SanGuo.Battle.Action;

/// <summary>
/// Being in the "client" collection keeps these tests from running alongside the other client
/// tests, which share the same statics such as BattleGlobal.RoundIndex.
/// </summary>
[Collection("client")]
public class BattleSourceTests
{
    // The native stand-in's framing (stubs/SanGuoBattle/SanGuoBattle.c): "SGBT", u32 version, then
    // entries of u8 kind, u32 length, payload.
    static byte[] Buffer(uint version, params (int kind, object msg)[] entries)
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // BinaryWriter writes the u32 fields little-endian, so the version 1 becomes the bytes 01
        // 00 00 00 after the four magic letters.
        w.Write(Encoding.ASCII.GetBytes("SGBT"));
        w.Write(version);
        foreach (var (kind, msg) in entries)
        {
            MemoryStream body = new MemoryStream();
            new BattleSerializer().Serialize(body, msg);
            w.Write((byte)kind);
            // The length is the payload's serialized byte count, so a reader can cut each entry
            // out without knowing its message type.
            w.Write((uint)body.Length);
            w.Write(body.ToArray());
        }
        return ms.ToArray();
    }

    [Fact]
    public void TwoActionsComeOutInOrderAndTheFirstBecomesItsActionTree()
    {
        FightAction check = new FightAction { type = FightAction.eType.Check };
        check.checks.Add(new Check { unit = 7, hp = 90, anger = 2 });
        byte[] buf = Buffer(1, (1, new GroundInfo { scene_id = 5 }),
            (4, new FightAction { type = FightAction.eType.Round }), (4, check));

        // The first argument is the version the source expects; it matches the buffer's 1 here and
        // does not match the 2 in the refusal test.
        BattleSourceImpl source = new BattleSourceImpl(1, buf);
        Assert.True(source.CheckVersion());

        object first, second, third;
        Assert.Equal(NextActionType.kNextActionType_Action, source.TryGetNextAction(out first));
        Assert.Equal(NextActionType.kNextActionType_Action, source.TryGetNextAction(out second));
        // The ground entry never comes out as an action, and reaching the end of the buffer gives
        // kNull with no error recorded.
        Assert.Equal(NextActionType.kNull, source.TryGetNextAction(out third));
        Assert.Null(source.GetLastErr());
        Assert.Equal(FightAction.eType.Round, ((FightAction)first).type);
        Assert.Equal(90u, ((FightAction)second).checks[0].hp);
        Assert.Null(third);

        // RoundIndex is static and ParseAction advances it, so it starts at 0 for the assertion
        // below to read 1.
        BattleGlobal.RoundIndex = 0;
        InterCmdCtrl ctrl = new GameObject("InterCmdCtrl").AddComponent<InterCmdCtrl>();
        Battle.Event root = new EmptyAction().GetEndEvent();
        // ParseAction hangs the action's steps off root and returns the last event in the chain,
        // which is why end is compared with the star estimate's end event.
        Battle.Event end = (Battle.Event)typeof(InterCmdCtrl)
            .GetMethod("ParseAction", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(ctrl, new object[] { root, first });

        ChangeRoundHudAction round = Assert.IsType<ChangeRoundHudAction>(Assert.Single(root.triggeredActionList));
        Assert.Equal(1, BattleGlobal.RoundIndex);
        Assert.Equal(0, round.curRound); // the first three rounds show as round 0
        ChangeStarEstimate star = Assert.IsType<ChangeStarEstimate>(Assert.Single(round.GetEndEvent().triggeredActionList));
        Assert.Same(star.GetEndEvent(), end);
        Object.DestroyImmediate(ctrl.gameObject);
    }

    [Fact]
    public void CheckVersionRefusesAnotherEngineVersion()
    {
        BattleSourceImpl source = new BattleSourceImpl(1, Buffer(2, (4, new FightAction())));

        Assert.False(source.CheckVersion());
        BattleSourceErr err = source.GetLastErr();
        Assert.Equal(1, err.type);
        Assert.Contains("another engine version", (string)err.data);
    }

    [Fact]
    public void PointFocusAskedDuringASwitchEndsThatSwitchAndAppliesTheNewPoint()
    {
        BattleCamera cam = new GameObject("BattleCamera").AddComponent<BattleCamera>();
        // These private fields are filled in by hand so that ChangeFocus has a camera transform, a
        // temporary focus and special mode to work with.
        foreach (var (field, value) in new (string, object)[] { ("mCachedTrans", cam.transform), ("mTempFocusTrans", new GameObject("Focus").transform), ("mIsInSpecialMode", true) })
            typeof(BattleCamera).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(cam, value);
        int first = 0, second = 0;

        cam.ChangeFocus(new Vector3(5, 0, 0), false, 1f, BattleCameraChangeFocusMode.Constant, () => first++);
        // This immediate change arrives while the one-second switch is still running; that switch
        // must finish, firing its callback once, before the new point applies.
        cam.ChangeFocus(new Vector3(0, 0, 5), true, 0f, BattleCameraChangeFocusMode.Constant, () => second++);

        Assert.Equal(1, first);
        Assert.Equal(1, second); // the focus action waiting on it ends
        Assert.Equal(new Vector3(0, 0, 5), ((Transform)typeof(BattleCamera).GetField("mFocusTrans", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cam)).position);
        Object.DestroyImmediate(cam.gameObject);
    }

    [Fact]
    public void QuittingAStoryBeforeAnyStepEndsQuietly()
    {
        BattleGlobal.Init();
        Battle.Action.isInTraditionalMode = true; // as InterCmdCtrl sets it before it makes the story
        InterCmdActionStory story = new InterCmdActionStory(null, null);
        // The test passes if QuitExecution throws nothing; the finally block clears the static
        // mode flag so later tests do not inherit it.
        try { story.QuitExecution(); }
        finally { story.Release(); Battle.Action.isInTraditionalMode = false; }
    }

    [Fact]
    public void SkillIconMovedOnAgainMidChangeSnapsAndTheNextChangeFinishesAfterBothItsScales()
    {
        SkillIconList list = new GameObject("SkillIconList").AddComponent<SkillIconList>();
        list.skillIconList = new System.Collections.Generic.List<SkillIcon>();
        for (int i = 0; i < 3; i++)
        {
            SkillIcon icon = new GameObject("SkillIcon" + i).AddComponent<SkillIcon>();
            icon.transform.parent = list.transform;
            icon.bkgSprite = icon.gameObject.AddComponent<UISprite>();
            list.skillIconList.Add(icon);
        }
        list.bigScale = 1.5f;
        list.changeTime = 0.55f;
        int finished = 0;
        list.changeToBigFinishDel += () => finished++;
        // Init has to come before SetActiveCount and MoveToNext; changeTime and bigScale are set
        // before it.
        list.Init();
        list.SetActiveCount(3);

        for (int i = 0; i < 2; i++)
        {
            list.MoveToNext(); // first icon 0 grows; then icon 1 shrinks and icon 2 grows
            Player.Run(3);
            list.MoveToNext(); // at once again: the icons snap, icon 1 and then icon 0 big, with no finish
            Player.Run(30);
        }
        list.MoveToNext(); // icon 0 shrinks, icon 1 grows
        Player.Run(30);
        // Only the last, uninterrupted change reports a finish, because a change that is cut short
        // snaps into place without one.
        Assert.Equal(1, finished);
        Assert.Equal(new[] { 1f, 1.5f, 1f }, list.skillIconList.ConvertAll(i => i.transform.localScale.x));
        // With a 100-wide icon grown to 150, each neighbour sits 75 + 50 = 125 away from the
        // centred big icon.
        Assert.Equal(new[] { -125f, 0f, 125f }, list.skillIconList.ConvertAll(i => i.transform.localPosition.x)); // aligned at the final widths 100, 150, 100
        Object.DestroyImmediate(list.gameObject);
    }
}
