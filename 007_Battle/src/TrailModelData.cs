/*
 * Holds data for one displayed character: its id, slot, model, mount, shadow and label objects, a
 * failure flag and three transform vectors. Start and Update are empty, so other scripts set and
 * read these fields.
 */
using UnityEngine;

public class TrailModelData : MonoBehaviour
{
    [HideInInspector]
    public ulong uid;//角色的ID
    [HideInInspector]
    public GameObject heroModel;//角色的3D实例

    [HideInInspector]
    public GameObject label;

    [HideInInspector]
    public GameObject mountModel;//坐骑的3D实例


    [HideInInspector]
    public GameObject shadowModel;//阴影的3D实例

    [HideInInspector]
    public bool IsBattle;//标记是否主角

    [HideInInspector]
    public int pos;//位置的ID
    [HideInInspector]
    public bool failure;

    public Vector3 rotate;
    public Vector3 movePos;
    public Vector3 position;

    void Start ()
    {

    }

    void Update ()
    {

    }
}
