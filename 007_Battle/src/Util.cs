/*
 * Static helpers used by the battle code. They turn objects on or off and look them up by name
 * across Transform trees, compare vectors within a tolerance and solve quadratics. They also read
 * and write vectors and quaternions in binary, convert a world position to centred UI coordinates,
 * and hold a shared random generator. Only the reused Vector2 buffer and the generator keep state
 * between calls.
 */
using System.IO;


using System;

using UnityEngine;

/// <summary>
/// 通用工具
/// </summary>
public static class Util
{
    public static void SetActiveRecursively(Transform trans, bool active)
    {
        // Each object is set directly, parent first, so each child's own active flag is
        // overwritten and not just hidden by its parent.
        trans.gameObject.SetActive(active);
        int count = trans.childCount;
        for (int i = 0; i < count; i++)
        {
            SetActiveRecursively(trans.GetChild(i), active);
        }
    }

    /// <summary>
    /// 零向量
    /// </summary>
    private static Vector3 mZeroVec3 = Vector3.zero;

    /// <summary>
    /// 长度为1的向量
    /// </summary>
    private static Vector3 mOneVec3 = Vector3.one;

    /// <summary>
    /// 零向量
    /// </summary>
    public static Vector3 zeroVec3 { get { return mZeroVec3; } }

    /// <summary>
    /// 长度为1的向量
    /// </summary>
    public static Vector3 oneVec3 { get { return mOneVec3; } }

    /// <summary>
    /// 向上的向量
    /// </summary>
    private static Vector3 mUpVec3 = Vector3.up;

    /// <summary>
    /// 向上的向量
    /// </summary>
    public static Vector3 upVec3 { get { return mUpVec3; } }

    /// <summary>
    /// 一个极远的点
    /// </summary>
    private static Vector3 mFarPoint = new Vector3(-99999.0f, 99999.0f, -99999.0f);

    /// <summary>
    /// Vector3 and Quaternion are structs, so these getters return copies and callers cannot change
    /// the stored values.
    /// </summary>
    public static Vector3 FarPoint
    {
        get { return mFarPoint; }
    }

    private static Quaternion mIdentityQuaternion = Quaternion.identity;

    public static Quaternion indentityQuaternion
    {
        get { return mIdentityQuaternion; }
    }

    /**
    * 递归查找transform.
    */
    public static Transform FindTransformByName(Transform root, string name)
    {
        // Searches depth-first and checks each node before its children, so the first match in
        // that order wins and the root itself can match. string.Compare is case-sensitive and
        // culture-based, and null is returned when nothing matches.
        if (0 == string.Compare(root.name, name))
        {
            return root;
        }

        {
            Transform temp = null;
            for (int i = 0, count = root.childCount; i < count; ++i)
            {
                temp = FindTransformByName(root.GetChild(i), name);
                if (null != temp)
                {
                    return temp;
                }
            }
        }

        return null;
    }

    public static bool IsEqualVector3(Vector3 vec1, Vector3 vec2, float threshold)
    {
        float temp;

        temp = vec1.x - vec2.x;
        // Each axis is checked on its own, and a difference exactly equal to threshold still
        // counts as equal, such as 0.1 apart with threshold 0.1.
        if (temp < -threshold || temp > threshold)
        {
            return false;
        }

        temp = vec1.y - vec2.y;
        if (temp < -threshold || temp > threshold)
        {
            return false;
        }

        temp = vec1.z - vec2.z;
        if (temp < -threshold || temp > threshold)
        {
            return false;
        }

        return true;
    }

    public static bool SolveQuadraticEquation(float a, float b, float c, out float x1, out float x2)
    {
        // A negative discriminant returns false with both roots set to 0, and a must not be zero
        // for the roots to be finite. For example, a=1, b=-3, c=2 gives d=1, so x1=(3+1)/2=2 and
        // x2=(3-1)/2=1.
        float d = b * b - 4 * a * c;
        if (d < 0)
        {
            x1 = 0;
            x2 = 0;
            return false;
        }

        float sqrtD = Mathf.Sqrt(d);
        d = 1.0f / (2 * a);

        // x1 takes the plus root, so x1 >= x2 when a > 0.
        x1 = (-b + sqrtD) * d;
        x2 = (-b - sqrtD) * d;

        return true;
    }

    public static void WriteVec3(Vector3 vec3, BinaryWriter bw)
    {
        // Writes three 4-byte floats in the order x, y, z, and ReadVec3 must read them in that
        // order.
        bw.Write(vec3.x);
        bw.Write(vec3.y);
        bw.Write(vec3.z);
    }

    public static Vector3 ReadVec3(BinaryReader br)
    {
        Vector3 temp = new Vector3();

        temp.x = br.ReadSingle();
        temp.y = br.ReadSingle();
        temp.z = br.ReadSingle();

        return temp;
    }

    public static void WriteQuaternion(Quaternion quat, BinaryWriter bw)
    {
        // The order is x, y, z, w, matched by ReadQuaternion.
        bw.Write(quat.x);
        bw.Write(quat.y);
        bw.Write(quat.z);
        bw.Write(quat.w);
    }

    public static Quaternion ReadQuaternion(BinaryReader br)
    {
        Quaternion temp = new Quaternion();

        temp.x = br.ReadSingle();
        temp.y = br.ReadSingle();
        temp.z = br.ReadSingle();
        temp.w = br.ReadSingle();

        return temp;
    }

    private static Vector2 msTmpNguiPos = new Vector2();

    public static Vector2 CaculateNguiPos(Camera cam, Transform followTrans, Vector2 offset, 
        float fixedNguiScreenHeight = 640.0f)
    {
        // A null target gives (0,0) without adding the offset.
        if (null == followTrans)
        {
            msTmpNguiPos.Set(0, 0);
        }
        else
        {
            Vector3 viewportPos = cam.WorldToViewportPoint(followTrans.position);

            // Coordinates are centred on the screen at a fixed UI height. With height 640 and
            // aspect 1.5 the width is 960, so viewport (0.75, 0.5) maps to (240, 0) before the
            // offset and the rounding.
            float fixedNguiScreenWidth = fixedNguiScreenHeight * cam.aspect;

            msTmpNguiPos.x = viewportPos.x * fixedNguiScreenWidth - fixedNguiScreenWidth * 0.5f;
            msTmpNguiPos.y = viewportPos.y * fixedNguiScreenHeight - fixedNguiScreenHeight * 0.5f;

            msTmpNguiPos.x += offset.x;
            msTmpNguiPos.y += offset.y;

            msTmpNguiPos.x = UnityEngine.Mathf.RoundToInt(msTmpNguiPos.x);
            msTmpNguiPos.y = UnityEngine.Mathf.RoundToInt(msTmpNguiPos.y);
        }

        // The static buffer is reused across calls, but Vector2 is a struct, so each caller gets
        // its own copy.
        return msTmpNguiPos;
    }

    /// <summary>
    /// 这里主要是为了避免Error: Random number generator is missing a call to nativeMethodsBridge.Init(), 
    /// which will happen when spawning new instances of RandomNumberGenerator outside Unity's main thread. 
    /// To be able to successfully spawn RandomNumberGenerator instances from another thread, 
    /// make sure that the very first call to RandomNumberGenerator code is coming from the main thread.
    /// </summary>
    private static System.Random msRand = new System.Random((int)DateTime.Now.Ticks);

    /// <summary>
    /// One generator is shared by all callers, seeded once from the clock ticks cast to int when
    /// Util's static fields are initialised.
    /// </summary>
    public static System.Random rand
    {
        get { return msRand; }
    }

}
