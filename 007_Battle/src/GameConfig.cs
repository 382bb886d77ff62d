/*
 * Picks a graphics performance mode, stores it in PlayerPrefs and applies it through
 * QualitySettings. Init must be called first. It reads the stored mode, or on first run computes
 * one from device information and stores it, and it applies the mode in either case. The property
 * setter writes and reapplies the mode only when the value changes, and Save flushes PlayerPrefs
 * to storage.
 */
using System;
using UnityEngine;

public class GameConfig
{
    public const string PLAYER_PREFS_KEY_GRAPHIC_PERFORMANCE_MODE = "GraphicPerformanceMode";
    public enum GraphicPerformanceMode
    {
        Perfect = 0,    // 完美
        Smooth = 1,     // 流畅
    }

    /// <summary>
    /// Holds Perfect, the enum's zero value, until Init runs.
    /// </summary>
    private GraphicPerformanceMode mGraphicPerformanceMode;

    private GameConfig()
    {
    }

    #region 单例

    private static GameConfig msInstance = null;

    public static GameConfig Instance
    {
        get
        {
            if (msInstance == null)
            {
                msInstance = new GameConfig();
            }

            return msInstance;
        }
    }

    #endregion

    public void Init()
    {
        InitGraphicPerformanceMode();
    }

    public void Save()
    {
        PlayerPrefs.Save();
    }

    private void InitGraphicPerformanceMode()
    {
        if (PlayerPrefs.HasKey(PLAYER_PREFS_KEY_GRAPHIC_PERFORMANCE_MODE))
        {
            int v = PlayerPrefs.GetInt(PLAYER_PREFS_KEY_GRAPHIC_PERFORMANCE_MODE);
            // The stored int is cast without a range check. A value outside the enum matches no
            // case in TakeEffect_GraphicPerformanceMode, so the quality level is left unchanged.
            mGraphicPerformanceMode = (GraphicPerformanceMode)v;
        }
        else
        {
            mGraphicPerformanceMode = CalculateAutoGraphicPerformanceMode();
            // Storing the computed mode means later launches skip device scoring.
            PlayerPrefs.SetInt(PLAYER_PREFS_KEY_GRAPHIC_PERFORMANCE_MODE, (int)mGraphicPerformanceMode);
        }

        TakeEffect_GraphicPerformanceMode();
    }

    /// <summary>
    /// 图形性能模式
    /// </summary>
    public GraphicPerformanceMode graphicPerformanceMode
    {
        get { return mGraphicPerformanceMode; }
        set
        {
            if (mGraphicPerformanceMode != value)
            {
                mGraphicPerformanceMode = value;
                PlayerPrefs.SetInt(PLAYER_PREFS_KEY_GRAPHIC_PERFORMANCE_MODE, (int)value);

                TakeEffect_GraphicPerformanceMode();
            }
        }
    }

    private void TakeEffect_GraphicPerformanceMode()
    {
        switch (mGraphicPerformanceMode)
        {
            case GraphicPerformanceMode.Perfect:
                QualitySettings.SetQualityLevel(1);
                break;
            case GraphicPerformanceMode.Smooth:
                QualitySettings.SetQualityLevel(1);
                break;
        }
    }

    /// <summary>
    /// 进行得分计算
    /// </summary>
    /// <returns></returns>
    private GraphicPerformanceMode CalculateAutoGraphicPerformanceMode()
    {
        // 苹果设备极其特殊, 而且机型信息有获初始化差别, 所以特殊对待
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            string deviceModelStr = SystemInfo.deviceModel;
            string[] tempArr = deviceModelStr.Split(',');
            if (
                (tempArr[0].CompareTo("iPhone1") == 0)
                ||
                (tempArr[0].CompareTo("iPhone2") == 0)
                ||
                (tempArr[0].CompareTo("iPhone3") == 0)
                ||
                (tempArr[0].CompareTo("iPhone4") == 0)
                ||
                (tempArr[0].CompareTo("iPad1") == 0)
                ||
                (tempArr[0].CompareTo("iPad2") == 0)
            )
            {
                Debug.LogError("Smooth!!");
                return GraphicPerformanceMode.Smooth;
            }
            else
            {
                Debug.LogError("Perfect!!");
                return GraphicPerformanceMode.Perfect;
            }
        }

        // 此打分不是科学的打分, 只是启发式打分
        float cpuScore = 100.0f;
        float memoryScore = 100.0f;
        float graphicShaderLevelScore = 100.0f;
        float graphicMemoryScore = 100.0f;

        // CPU
        int processorCount = SystemInfo.processorCount;
        if (processorCount == 1)
        {
            cpuScore = 0.0f;
        }
        else if (processorCount > 1 && processorCount <= 2)
        {
            cpuScore = 40.0f;
        }
        else if (processorCount > 2 && processorCount <= 4)
        {
            cpuScore = 70.0f;
        }
        else if (processorCount > 4)
        {
            cpuScore = 100.0f;
        }

        // 内存大小
        int systemMemorySize = SystemInfo.systemMemorySize;
        // systemMemorySize is in megabytes.
        if (systemMemorySize < 900)     // 1GB = 1024MB
        {
            memoryScore = 0.0f;
        }
        else if (systemMemorySize >= 900 && systemMemorySize <= 1024)
        {
            memoryScore = 60.0f;
        }
        else if (systemMemorySize > 1024)
        {
            memoryScore = 100.0f;
        }

        // 图形API
        int gsl = SystemInfo.graphicsShaderLevel;
        // graphicsShaderLevel 30 corresponds to shader model 3.0.
        if (gsl < 30)
        {
            graphicShaderLevelScore = 0.0f;
        }
        else
        {
            graphicShaderLevelScore = 100.0f;
        }

        // 显存
        int graphicMemorySize = SystemInfo.graphicsMemorySize;
        if (graphicMemorySize < 128)
        {
            graphicMemoryScore = 0.0f;
        }
        else if (graphicMemorySize >= 128 && graphicMemorySize < 256)
        {
            graphicMemoryScore = 40.0f;
        }
        else if (graphicMemorySize >= 256 && graphicMemorySize < 512)
        {
            graphicMemoryScore = 70.0f;
        }
        else if (graphicMemorySize >= 512)
        {
            graphicMemoryScore = 100.0f;
        }

        // 综合得分
        float totalScore = cpuScore * 0.3f + memoryScore * 0.2f + graphicShaderLevelScore * 0.2f + graphicMemoryScore * 0.3f;

        // A total of exactly 60 gives Smooth.
        if (totalScore > 60.0f)
        {
            return GraphicPerformanceMode.Perfect;
        }
        else
        {
            return GraphicPerformanceMode.Smooth;
        }
    }
}
