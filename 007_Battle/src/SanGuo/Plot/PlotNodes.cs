/*
 * Turns a plot XML resource into a graph of flow nodes and gives each node kind a way to read and
 * copy itself. OnePlot.Load parses the root and reads the start id. For each element it asks
 * CreateNode for a node matching the Class string, lets that node fill its own fields through
 * LoadXml, appends the ids listed in Children, and files the node under its ID. Nodes refer to
 * each other only by id, through childrenID and the nodeDic lookup, never by object reference.
 * Every attribute read goes through CommonFunc.XmlGetValue with a fallback value passed in, and
 * Clone copies a node either field by field or with MemberwiseClone.
 */
using System;
using System.Collections.Generic;
using System.Security;
using UnityEngine;

// The story-line graph that StoryLine plays: a plot file (resource "DB/Plot/<id>", XML) holds
// <Plot Start="id"> with one <Node ID="" Class="" Children="id,id"/> per node; each node class reads
// its own attributes in LoadXml, in the way TipsNode does.
namespace SanGuo.Plot
{
    /// <summary>
    /// Clone returns the interface, so callers cast the copy back to its concrete node type.
    /// </summary>
    public interface IFlowNode
    {
        IFlowNode Clone();
    }

    /// <summary>
    /// Each constructor sets mClassName to the same string that CreateNode switches on. childrenID
    /// is filled by OnePlot.Load after LoadXml returns, never by LoadXml itself.
    /// </summary>
    public abstract class LogicBaseFNode : IFlowNode
    {
        public string mClassName = string.Empty;
        public List<int> childrenID = new List<int>();

        public string className { get { return mClassName; } }

        /// <summary>
        /// LoadXml reads only the element's own attributes, except that InitNode also reads child
        /// elements. Returning false makes OnePlot.Load abandon the whole plot, though every
        /// override shown returns true.
        /// </summary>
        public abstract bool LoadXml(SecurityElement xmlElem);
        public virtual void DrawInspector() { }
        /// <summary>
        /// Clones built with new start with an empty childrenID. Clones made by MemberwiseClone
        /// share the original's childrenID list and its other reference fields.
        /// </summary>
        public abstract IFlowNode Clone();

        /// <summary>
        /// The key is used as a prefix: "WorldPos" reads WorldPosX, WorldPosY and WorldPosZ, and
        /// any axis that is absent falls back to 0.
        /// </summary>
        protected static Vector3 XmlGetVector3(SecurityElement xmlElem, string key)
        {
            return new Vector3(CommonFunc.XmlGetValue<float>(xmlElem, key + "X", 0f),
                CommonFunc.XmlGetValue<float>(xmlElem, key + "Y", 0f),
                CommonFunc.XmlGetValue<float>(xmlElem, key + "Z", 0f));
        }
    }

    public class BattlePos
    {
        public enum Camp { Self, Enemy }
        public Camp camp;
        public int gridIndex;

        public void LoadXML(SecurityElement xmlElem)
        {
            // The int is cast to Camp without a range check: 0 gives Self, 1 gives Enemy, and any
            // other number becomes an unnamed Camp value.
            camp = (Camp)CommonFunc.XmlGetValue<int>(xmlElem, "Camp", 0);
            gridIndex = CommonFunc.XmlGetValue<int>(xmlElem, "Grid", 0);
        }

        public BattlePos Clone() { return new BattlePos { camp = camp, gridIndex = gridIndex }; }
    }

    /// <summary>A role in a plot: a battle position, or an extern id (0 is the main actor).</summary>
    public class RoleID
    {
        public enum Mode { Battle, Extern }
        public Mode mode;
        public BattlePos battlePos = new BattlePos();
        public int externID;

        /// <summary>
        /// RoleMode, Camp, Grid and ExternID are read from the same element the node is loaded
        /// from. A node that also has its own target position must therefore use other names, as
        /// MoveNode and RolePosNode do with PosCamp and PosGrid. Both battlePos and externID are
        /// read whatever the mode.
        /// </summary>
        public void LoadXML(SecurityElement xmlElem)
        {
            mode = (Mode)CommonFunc.XmlGetValue<int>(xmlElem, "RoleMode", 0);
            battlePos.LoadXML(xmlElem);
            externID = CommonFunc.XmlGetValue<int>(xmlElem, "ExternID", 0);
        }

        public RoleID Clone() { return new RoleID { mode = mode, battlePos = battlePos.Clone(), externID = externID }; }
    }

    public class StartFNode : LogicBaseFNode
    {
        public StartFNode() { mClassName = "StartFNode"; }
        /// <summary>
        /// There are no attributes to read, so loading always succeeds and the node holds only its
        /// childrenID.
        /// </summary>
        public override bool LoadXml(SecurityElement xmlElem) { return true; }
        public override IFlowNode Clone() { return new StartFNode(); }
    }

    /// <summary>
    /// This is not a flow node. Each child element of InitNode becomes one RolePosNode, naming a
    /// role through RoleID, a place through PosCamp/PosGrid or WorldPosX/Y/Z as PosMode picks, and
    /// a facing Angle.
    /// </summary>
    public class RolePosNode
    {
        public enum PosMode { BattlePos, WorldPos }
        public RoleID id = new RoleID();
        public PosMode posMode;
        public BattlePos battlePos = new BattlePos();
        public Vector3 worldPos;
        public float angle;

        public void LoadXML(SecurityElement xmlElem)
        {
            id.LoadXML(xmlElem);
            posMode = (PosMode)CommonFunc.XmlGetValue<int>(xmlElem, "PosMode", 0);
            battlePos.camp = (BattlePos.Camp)CommonFunc.XmlGetValue<int>(xmlElem, "PosCamp", 0);
            battlePos.gridIndex = CommonFunc.XmlGetValue<int>(xmlElem, "PosGrid", 0);
            worldPos = new Vector3(CommonFunc.XmlGetValue<float>(xmlElem, "WorldPosX", 0f),
                CommonFunc.XmlGetValue<float>(xmlElem, "WorldPosY", 0f), CommonFunc.XmlGetValue<float>(xmlElem, "WorldPosZ", 0f));
            angle = CommonFunc.XmlGetValue<float>(xmlElem, "Angle", 0f);
        }
    }

    /// <summary>Where every role stands when the plot starts; its &lt;Role&gt; children are the targetList.</summary>
    public class InitNode : LogicBaseFNode
    {
        public List<RolePosNode> targetList = new List<RolePosNode>();
        public int initPos;
        /// <summary>
        /// sayTipTimeFactor starts at 1 and also falls back to 1 when the attribute is absent,
        /// unlike the zero defaults of the other numbers.
        /// </summary>
        public float sayTipTimeFactor = 1f;
        public bool initRun;
        public bool fadeWhenEnd;
        public bool willChangeLightMap;
        public int destLightMapIdx;
        public string destSkyBoxName = string.Empty;
        public string cameraResID = string.Empty;

        public InitNode() { mClassName = "InitNode"; }

        public override bool LoadXml(SecurityElement xmlElem)
        {
            initPos = CommonFunc.XmlGetValue<int>(xmlElem, "InitPos", 0);
            sayTipTimeFactor = CommonFunc.XmlGetValue<float>(xmlElem, "SayTipTimeFactor", 1f);
            initRun = CommonFunc.XmlGetValue<bool>(xmlElem, "InitRun", false);
            fadeWhenEnd = CommonFunc.XmlGetValue<bool>(xmlElem, "FadeWhenEnd", false);
            willChangeLightMap = CommonFunc.XmlGetValue<bool>(xmlElem, "WillChangeLightMap", false);
            destLightMapIdx = CommonFunc.XmlGetValue<int>(xmlElem, "DestLightMapIdx", 0);
            destSkyBoxName = CommonFunc.XmlGetValue<string>(xmlElem, "DestSkyBoxName", string.Empty);
            cameraResID = CommonFunc.XmlGetValue<string>(xmlElem, "CameraResID", string.Empty);
            // Every child element becomes a RolePosNode whatever its tag. The list is appended to
            // and never cleared, so loading the same node twice doubles targetList.
            if (xmlElem.Children != null)
            {
                foreach (SecurityElement child in xmlElem.Children)
                {
                    RolePosNode rolePos = new RolePosNode();
                    rolePos.LoadXML(child);
                    targetList.Add(rolePos);
                }
            }
            return true;
        }

        /// <summary>
        /// With MemberwiseClone the copy and the original share one targetList and the same
        /// RolePosNode objects.
        /// </summary>
        public override IFlowNode Clone() { return MemberwiseClone() as IFlowNode; }
    }

    public class AnimationNode : LogicBaseFNode
    {
        public RoleID id = new RoleID();
        public string anim = string.Empty;
        public AnimationNode() { mClassName = "AnimationNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            id.LoadXML(xmlElem);
            anim = CommonFunc.XmlGetValue<string>(xmlElem, "Anim", string.Empty);
            return true;
        }
        public override IFlowNode Clone() { return new AnimationNode { id = id.Clone(), anim = anim }; }
    }

    public class MoveNode : LogicBaseFNode
    {
        public enum MoveMode { Flash, Run }
        public enum PosMode { BattlePos, WorldPos }
        public RoleID id = new RoleID();
        public MoveMode moveMode;
        public PosMode posMode;
        public BattlePos battlePos = new BattlePos();
        public Vector3 worldPos;
        public float speed;

        public MoveNode() { mClassName = "MoveNode"; }
        /// <summary>
        /// The role attributes (RoleMode, Camp, Grid, ExternID) name who moves. PosCamp and
        /// PosGrid, or WorldPosX/Y/Z, give the destination, and PosMode picks between them.
        /// </summary>
        public override bool LoadXml(SecurityElement xmlElem)
        {
            id.LoadXML(xmlElem);
            moveMode = (MoveMode)CommonFunc.XmlGetValue<int>(xmlElem, "MoveMode", 0);
            posMode = (PosMode)CommonFunc.XmlGetValue<int>(xmlElem, "PosMode", 0);
            battlePos.camp = (BattlePos.Camp)CommonFunc.XmlGetValue<int>(xmlElem, "PosCamp", 0);
            battlePos.gridIndex = CommonFunc.XmlGetValue<int>(xmlElem, "PosGrid", 0);
            worldPos = XmlGetVector3(xmlElem, "WorldPos");
            speed = CommonFunc.XmlGetValue<float>(xmlElem, "Speed", 0f);
            return true;
        }
        /// <summary>
        /// This is a shallow copy: id and battlePos stay the original's own objects, whereas
        /// AnimationNode and RotationNode clone their id.
        /// </summary>
        public override IFlowNode Clone() { return MemberwiseClone() as IFlowNode; }
    }

    public class RotationNode : LogicBaseFNode
    {
        public RoleID id = new RoleID();
        public float angle;
        public bool smooth;
        public RotationNode() { mClassName = "RotationNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            id.LoadXML(xmlElem);
            angle = CommonFunc.XmlGetValue<float>(xmlElem, "Angle", 0f);
            smooth = CommonFunc.XmlGetValue<bool>(xmlElem, "Smooth", false);
            return true;
        }
        public override IFlowNode Clone() { return new RotationNode { id = id.Clone(), angle = angle, smooth = smooth }; }
    }

    public class TimeDelayNode : LogicBaseFNode
    {
        public float delayTime;
        public TimeDelayNode() { mClassName = "TimeDelayNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            delayTime = CommonFunc.XmlGetValue<float>(xmlElem, "DelayTime", 0f);
            return true;
        }
        public override IFlowNode Clone() { return new TimeDelayNode { delayTime = delayTime }; }
    }

    public class CameraNode : LogicBaseFNode
    {
        public string cameraResID = string.Empty;
        public CameraNode() { mClassName = "CameraNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            cameraResID = CommonFunc.XmlGetValue<string>(xmlElem, "CameraResID", string.Empty);
            return true;
        }
        public override IFlowNode Clone() { return new CameraNode { cameraResID = cameraResID }; }
    }

    public class EffectNode : LogicBaseFNode
    {
        public RoleID personID = new RoleID();
        public string effectName = string.Empty;
        public Vector3 worldPos;
        public EffectNode() { mClassName = "EffectNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            // The role attributes and the WorldPosX/Y/Z attributes are both read, so the node
            // carries a role and a world position at the same time.
            personID.LoadXML(xmlElem);
            effectName = CommonFunc.XmlGetValue<string>(xmlElem, "EffectName", string.Empty);
            worldPos = XmlGetVector3(xmlElem, "WorldPos");
            return true;
        }
        public override IFlowNode Clone() { return new EffectNode { personID = personID.Clone(), effectName = effectName, worldPos = worldPos }; }
    }

    public class StopEffectNode : LogicBaseFNode
    {
        public RoleID personID = new RoleID();
        public string actorEffectId = string.Empty;
        public StopEffectNode() { mClassName = "StopEffectNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            personID.LoadXML(xmlElem);
            actorEffectId = CommonFunc.XmlGetValue<string>(xmlElem, "ActorEffectId", string.Empty);
            return true;
        }
        public override IFlowNode Clone() { return new StopEffectNode { personID = personID.Clone(), actorEffectId = actorEffectId }; }
    }

    public class ChangeScreenNode : LogicBaseFNode
    {
        public bool toBlack;
        public float durTime;
        public ChangeScreenNode() { mClassName = "ChangeScreenNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            toBlack = CommonFunc.XmlGetValue<bool>(xmlElem, "ToBlack", false);
            durTime = CommonFunc.XmlGetValue<float>(xmlElem, "DurTime", 0f);
            return true;
        }
        public override IFlowNode Clone() { return new ChangeScreenNode { toBlack = toBlack, durTime = durTime }; }
    }

    public class ChangeLightMapNode : LogicBaseFNode
    {
        public int lightMapIndex;
        public string skyBoxName = string.Empty;
        public ChangeLightMapNode() { mClassName = "ChangeLightMapNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            lightMapIndex = CommonFunc.XmlGetValue<int>(xmlElem, "LightMapIndex", 0);
            skyBoxName = CommonFunc.XmlGetValue<string>(xmlElem, "SkyBoxName", string.Empty);
            return true;
        }
        public override IFlowNode Clone() { return new ChangeLightMapNode { lightMapIndex = lightMapIndex, skyBoxName = skyBoxName }; }
    }

    public class BkgMusicNode : LogicBaseFNode
    {
        public int musicId;
        public BkgMusicNode() { mClassName = "BkgMusicNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            musicId = CommonFunc.XmlGetValue<int>(xmlElem, "MusicId", 0);
            return true;
        }
        public override IFlowNode Clone() { return new BkgMusicNode { musicId = musicId }; }
    }

    public class SoundNode : LogicBaseFNode
    {
        public int soundId;
        public bool is3D;
        /// <summary>
        /// volume defaults to 1 both here and when the Volume attribute is absent. The other
        /// numeric fields fall back to 0.
        /// </summary>
        public float volume = 1f;
        public int channel;
        public float delay;
        public SoundNode() { mClassName = "SoundNode"; }
        public override bool LoadXml(SecurityElement xmlElem)
        {
            soundId = CommonFunc.XmlGetValue<int>(xmlElem, "SoundId", 0);
            is3D = CommonFunc.XmlGetValue<bool>(xmlElem, "Is3D", false);
            volume = CommonFunc.XmlGetValue<float>(xmlElem, "Volume", 1f);
            channel = CommonFunc.XmlGetValue<int>(xmlElem, "Channel", 0);
            delay = CommonFunc.XmlGetValue<float>(xmlElem, "Delay", 0f);
            return true;
        }
        /// <summary>
        /// All of SoundNode's own fields are value types or strings, so this shallow copy differs
        /// from a field-by-field one only in sharing childrenID.
        /// </summary>
        public override IFlowNode Clone() { return MemberwiseClone() as IFlowNode; }
    }

    /// <summary>One plot file: its nodes by id and the id of the node it starts from.</summary>
    public class OnePlot
    {
        /// <summary>
        /// fileName is set before any check, so after a failed Load it still names the path that
        /// was tried.
        /// </summary>
        public string fileName = string.Empty;
        public int startNodeID;
        public Dictionary<int, LogicBaseFNode> nodeDic = new Dictionary<int, LogicBaseFNode>();

        public bool Load(string path)
        {
            fileName = path;
            // Resources.Load gives null for a missing resource, and the as cast gives null for an
            // asset that is not a TextAsset. Either case, like empty text, makes Load return
            // false.
            TextAsset text = Resources.Load(path) as TextAsset;
            if (text == null || string.IsNullOrEmpty(text.text))
            {
                return false;
            }
            SecurityElement root = SecurityElement.FromString(text.text);
            if (root == null)
            {
                return false;
            }
            startNodeID = CommonFunc.XmlGetValue<int>(root, "Start", 0);
            // Clear runs only after the root parses, so the early returns above leave previously
            // loaded nodes in place. The returns below leave the dictionary cleared or only partly
            // filled.
            nodeDic.Clear();
            if (root.Children == null)
            {
                return false;
            }
            foreach (SecurityElement elem in root.Children)
            {
                // An element without a Class attribute yields the empty string, which CreateNode
                // maps to null.
                LogicBaseFNode node = CreateNode(CommonFunc.XmlGetValue<string>(elem, "Class", string.Empty));
                // One unknown class or one failed LoadXml aborts the whole plot, and the nodes
                // filed before it stay in nodeDic.
                if (node == null || !node.LoadXml(elem))
                {
                    Debug.LogError(string.Format("plot {0}: bad node {1}", path, elem.Attribute("ID")));
                    return false;
                }
                string children = CommonFunc.XmlGetValue<string>(elem, "Children", string.Empty);
                // For example, Children="3, 5,,7" yields 3, 5 and 7: empty entries are dropped and
                // spaces trimmed. A non-numeric entry makes int.Parse throw, and Load does not
                // catch it.
                foreach (string child in children.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    node.childrenID.Add(int.Parse(child.Trim()));
                }
                // A missing ID files the node under 0, and a repeated ID replaces the earlier node
                // without any message.
                nodeDic[CommonFunc.XmlGetValue<int>(elem, "ID", 0)] = node;
            }
            // Success needs only the start node to exist. Child ids are not checked against
            // nodeDic, so an id that names no node loads without error.
            return nodeDic.ContainsKey(startNodeID);
        }

        /// <summary>
        /// Each case string equals the mClassName set by that class's constructor. A new node class
        /// must be added here, or its elements make Load fail.
        /// </summary>
        static LogicBaseFNode CreateNode(string className)
        {
            switch (className)
            {
                case "StartFNode": return new StartFNode();
                case "InitNode": return new InitNode();
                case "TipsNode": return new TipsNode();
                case "AnimationNode": return new AnimationNode();
                case "MoveNode": return new MoveNode();
                case "RotationNode": return new RotationNode();
                case "TimeDelayNode": return new TimeDelayNode();
                case "CameraNode": return new CameraNode();
                case "EffectNode": return new EffectNode();
                case "StopEffectNode": return new StopEffectNode();
                case "ChangeScreenNode": return new ChangeScreenNode();
                case "ChangeLightMapNode": return new ChangeLightMapNode();
                case "BkgMusicNode": return new BkgMusicNode();
                case "SoundNode": return new SoundNode();
                default: return null;
            }
        }
    }
}
