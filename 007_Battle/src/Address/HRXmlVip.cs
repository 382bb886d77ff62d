/*
 * Loads Pay.xml from streaming assets as an XmlDocument and hands out a shared static map of int
 * keys to Pay entries.
 */
using System.Collections.Generic;
using UnityEngine;
using SanGuo.DB;
using System.Xml;

namespace Address 
{
	public class HRXmlVip : MonoBehaviour 
	{
		public HRXmlVip (){}
		public static Dictionary<int,Pay> allProvinceName = new Dictionary<int,Pay>();
		public static string localUrl = Application.streamingAssetsPath + "/Pay.xml";

        //读取XML文档
        /// <summary>
        /// 读取XML文档
        /// </summary>
        /// <returns></returns>
        public static XmlDocument ReadAndLoadXml()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(localUrl);
            return doc;
        }

        //拿到所有的省名
        /// <summary>
        /// 拿到所有的省名 
        /// </summary>
        /// <returns></returns>
        public static Dictionary<int , Pay> GetAllProvinceName()
        {
            Dictionary<int, Pay> pt = new Dictionary<int, Pay>();
            // Callers get the shared static dictionary itself, so their changes reach every other
            // caller.
            pt = allProvinceName;
            if (pt.Count <= 0)
            {
                // An empty map is still returned, not null.
                Debug.LogWarning("读取的xml为空");
            }
            return pt;
        }
    }
}
