using System.Security.Cryptography;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// 定义一些公共类型
/// </summary>
public static class CommonDef
{
    /// <summary>
    /// 主要是为了保留小数点后5位，所以乘以100000;
    /// </summary>
    public static int MODEL_SCALE = 100000;
}
