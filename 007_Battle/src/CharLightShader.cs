/*
 * Feeds up to three scene lights to the character's custom shader as material properties. Start
 * caches each light's transform, its starting position and its height offset from the root bone,
 * then pushes every light property once. Each frame, when that bone is set, the lights are moved
 * vertically to follow it, and if any light drifted past the tolerance since the last push, only
 * the positions are pushed again. UpdateAlpha is a separate entry point that writes a fade value
 * into the same renderers' materials.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 人物光效设置（延迟显示的最后一帧灯光会有偏差为解决此问题而设计）
/// </summary>
public class CharLightShader : MonoBehaviour
{
    public Light light1;
    public Light light2;
    public Light light3;

    /// <summary>
    /// When set, Update moves all three light transforms vertically so each keeps its Start height
    /// offset from this bone.
    /// </summary>
    public Transform rootBoneWhichHasJump;

    public List<Renderer> rendererList = new List<Renderer>();

    Transform mLightTrans1;
    Transform mLightTrans2;
    Transform mLightTrans3;

    /// <summary>
    /// Positions last sent to the shader, used to decide whether another push is needed.
    /// </summary>
    Vector3 mPreLightPos1;
    Vector3 mPreLightPos2;
    Vector3 mPreLightPos3;

    Battle.BattleActor battleActor;

    /// <summary>
    /// Bone height minus light height, captured once in Start. Example: bone at 1.0 and light at
    /// 3.0 gives -2.0, so a bone that rises to 1.5 puts the light at 3.5.
    /// </summary>
    float mBoneMinusLightPosY1;
    float mBoneMinusLightPosY2;
    float mBoneMinusLightPosY3;

    /// <summary>
    /// Scratch copy, because Transform.position returns a value copy whose y cannot be set in
    /// place.
    /// </summary>
    Vector3 mTmpVec;

    // Use this for initialization
    void Start()
    {
        battleActor = gameObject.GetComponent<Battle.BattleActor>();
        if (light1 != null)
        {
            mLightTrans1 = light1.transform;
            if (rootBoneWhichHasJump != null)
            {
                mBoneMinusLightPosY1 = rootBoneWhichHasJump.position.y - mLightTrans1.position.y;
            }
            mPreLightPos1 = mLightTrans1.position;
        }

        if (light2 != null)
        {
            mLightTrans2 = light2.transform;
            if (rootBoneWhichHasJump != null)
            {
                mBoneMinusLightPosY2 = rootBoneWhichHasJump.position.y - mLightTrans2.position.y;
            }
            mPreLightPos2 = mLightTrans2.position;
        }

        if (light3 != null)
        {
            mLightTrans3 = light3.transform;
            if (rootBoneWhichHasJump != null)
            {
                mBoneMinusLightPosY3 = rootBoneWhichHasJump.position.y - mLightTrans3.position.y;
            }
            mPreLightPos3 = mLightTrans3.position;
        }
        // Full light setup is pushed once here. Later frames only refresh the positions through
        // UpdateShaderLightPos.
        SetCharLight();
    }

    // Update is called once per frame
    void Update()
    {
        // Becomes true as soon as any light differs from its last pushed position. The following
        // checks stop at the first difference.
        bool opPos = false;

        if (rootBoneWhichHasJump != null)
        {
            mTmpVec = mLightTrans1.position;
            mTmpVec.y = rootBoneWhichHasJump.position.y - mBoneMinusLightPosY1;
            mLightTrans1.position = mTmpVec;

            mTmpVec = mLightTrans2.position;
            mTmpVec.y = rootBoneWhichHasJump.position.y - mBoneMinusLightPosY2;
            mLightTrans2.position = mTmpVec;

            mTmpVec = mLightTrans3.position;
            mTmpVec.y = rootBoneWhichHasJump.position.y - mBoneMinusLightPosY3;
            mLightTrans3.position = mTmpVec;

            // Positions are compared with Util.IsEqualVector3 at a tolerance of 0.0001.
            opPos = !Util.IsEqualVector3(mLightTrans1.position, mPreLightPos1, 0.0001f);
        }

        if (!opPos && light1 != null)
        {
            opPos = !Util.IsEqualVector3(mLightTrans1.position, mPreLightPos1, 0.0001f);
        }

        if (!opPos && light2 != null)
        {
            opPos = !Util.IsEqualVector3(mLightTrans2.position, mPreLightPos2, 0.0001f);
        }

        if (!opPos && light3 != null)
        {
            opPos = !Util.IsEqualVector3(mLightTrans3.position, mPreLightPos3, 0.0001f);
        }

        // The previous positions are refreshed only after a push. Small per-frame drifts below the
        // tolerance therefore add up and trigger a push once the total exceeds it.
        if (opPos)
        {
            UpdateShaderLightPos();
            if (light1 != null) mPreLightPos1 = mLightTrans1.position;
            if (light2 != null) mPreLightPos2 = mLightTrans2.position;
            if (light3 != null) mPreLightPos3 = mLightTrans3.position;
        }
    }

    /// <summary>
    /// 更新渐隐效果
    /// </summary>
    /// <param name="alpha"></param>
    public void UpdateAlpha(float alpha)
    {
        // Accessing renderer.material gives each renderer its own material instance, so the fade
        // does not touch the shared asset. Null entries in the list are skipped.
        foreach (Renderer renderer in rendererList)
        {
            if (renderer != null)
            {
                renderer.material.SetFloat("_Alpha", alpha);
            }
        }
    }

    /// <summary>
    /// Updates only the three position properties. Direction, spot angle, range, intensity and
    /// colour keep the values written by SetCharLight.
    /// </summary>
    public void UpdateShaderLightPos()
    {
        foreach (Renderer renderer in rendererList)
        {
            if (renderer != null)
            {
                if (light1 != null)
                {
                    renderer.material.SetVector("_Light1Pos", mLightTrans1.position);
                }
                if (light2 != null)
                {
                    renderer.material.SetVector("_Light2Pos", mLightTrans2.position);
                }
                if (light3 != null)
                {
                    renderer.material.SetVector("_Light3Pos", mLightTrans3.position);
                }
            }
        }
    }

    /// <summary>
    /// 设置光效
    /// </summary>
    void SetCharLight()
    {
        // Reads each present light's position, forward direction, spot angle, range, intensity and
        // colour once and writes them under numbered property names. An absent light leaves its
        // properties unset.
        foreach (Renderer renderer in rendererList)
        {
            if (renderer != null)
            {
                if (light1 != null)
                {
                    renderer.material.SetVector("_Light1Pos", light1.transform.position);
                    renderer.material.SetVector("_Light1Dir", light1.transform.forward);
                    renderer.material.SetFloat("_Light1Angle", light1.spotAngle);
                    renderer.material.SetFloat("_Light1Range", light1.range);
                    renderer.material.SetFloat("_Light1Intensity", light1.intensity);
                    renderer.material.SetColor("_Light1Color", light1.color);
                }

                if (light2 != null)
                {
                    renderer.material.SetVector("_Light2Pos", light2.transform.position);
                    renderer.material.SetVector("_Light2Dir", light2.transform.forward);
                    renderer.material.SetFloat("_Light2Angle", light2.spotAngle);
                    renderer.material.SetFloat("_Light2Range", light2.range);
                    renderer.material.SetFloat("_Light2Intensity", light2.intensity);
                    renderer.material.SetColor("_Light2Color", light2.color);
                }

                if (light3 != null)
                {
                    renderer.material.SetVector("_Light3Pos", light3.transform.position);
                    renderer.material.SetVector("_Light3Dir", light3.transform.forward);
                    renderer.material.SetFloat("_Light3Angle", light3.spotAngle);
                    renderer.material.SetFloat("_Light3Range", light3.range);
                    renderer.material.SetFloat("_Light3Intensity", light3.intensity);
                    renderer.material.SetColor("_Light3Color", light3.color);
                }
            }
        }
    }
}
