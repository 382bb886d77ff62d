/*
 * A plot flow node holding a role id, a LanID string and a show time, which it reads from XML
 * attributes and duplicates through Clone.
 */
namespace SanGuo.Plot {
    using System.Security;
    using UnityEngine;

    public class TipsNode : LogicBaseFNode {
        public RoleID id = new RoleID();
        public string lanID = string.Empty;
        public float showTime = 3f;

        public TipsNode() {
            mClassName = "TipsNode";
        }

        public override bool LoadXml(SecurityElement xmlElem) {
            id.LoadXML(xmlElem);
            lanID = CommonFunc.XmlGetValue<string>(xmlElem, "LanID", string.Empty);
            // When the ShowTime attribute is absent, this yields 0.5 rather than the field's
            // initial value of 3.
            showTime = CommonFunc.XmlGetValue<float>(xmlElem, "ShowTime", 0.5f);
            return true;
        }

        public override void DrawInspector() {
        }

        public override IFlowNode Clone() {
            // The id is copied through its own Clone, while the string and the float are assigned
            // directly.
            var result = new TipsNode {
                id = id.Clone(),
                lanID = lanID,
                showTime = showTime,
            };

            return result;
        }
    }
}
