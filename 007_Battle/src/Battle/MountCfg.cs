/*
 * A Unity component whose public fields hold the actor mesh placement point, dummy root and mesh
 * transforms.
 */
using UnityEngine;

namespace Battle {
    //挂点配置
    public class MountCfg : MonoBehaviour {
        public Transform actorMeshPosPoint;//单位模型放置点，必须是rotPoint的父对象
        public Transform dummyRoot;
        public Transform mesh;
    }
}
