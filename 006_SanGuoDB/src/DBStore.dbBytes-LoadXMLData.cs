/*
 * Supplies lazily loaded config tables keyed by integer id, and the generic loaders that fill
 * them. Each getX call treats an empty dictionary as "not loaded yet", calls the matching LoadX,
 * then looks the id up and logs a warning on a miss. LoadCommon builds objects from the "row"
 * elements of an XML file by reflection, appending each to a list and keying it by the property
 * whose ProtoMember tag is 1. LoadXMLData instead deserializes a protobuf-net list from a slice of
 * the shared dbBytes buffer, located through xmlProtoInfos, and GenDicFromList keys such a list by
 * the same tag-1 rule. InitDicDic then regroups a keyed table into a two-level dictionary by two
 * named properties.
 */
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf;
using ProtoBuf.Meta;

namespace SanGuo.DB
{
    public partial class DBStore
	{
		/// <summary>
		/// One buffer holding every table's serialized bytes back to back; LoadXMLData reads it
		/// through the static instance and copies out the range an XMLProtoInfo describes.
		/// </summary>
		public byte[] dbBytes;
       /// <summary>
       /// Locates one table inside dbBytes: offset is the first byte index and size the byte count,
       /// so a table at offset 100 with size 40 occupies bytes 100 to 139.
       /// </summary>
       public class XMLProtoInfo
		{
			public string xmlName;
			public int offset;
			public int size;
			public XMLProtoInfo()
			{
			}
		}


       /// <summary>
       /// Returns null after logging a warning when the id is absent. If the load leaves the
       /// dictionary empty, every later call attempts the load again, because emptiness is the only
       /// "not loaded" marker.
       /// </summary>
       public Tower getTower(int id)
		{
			Tower it = null;
			if (mTowerDic.Count == 0)
			{
				LoadTower();
			}
			// On a miss TryGetValue sets it to null, which drives the warning below.
			mTowerDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in Tower", id));
			}
			return it;
		}
		public TowerAward getTowerAward(int id)
		{
			TowerAward it = null;
			if (mTowerAwardDic.Count == 0)
			{
				LoadTowerAward();
			}
			mTowerAwardDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in TowerAward", id));
			}
			return it;
		}
		public TowerNormalAward getTowerNormalAward(int id)
		{
			TowerNormalAward it = null;
			if (mTowerNormalAwardDic.Count == 0)
			{
				LoadTowerNormalAward();
			}
			mTowerNormalAwardDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in TowerNormalAward", id));
			}
			return it;
		}
		public TrialBase getTrialBase(int id)
		{
			TrialBase it = null;
			if (mTrialBaseDic.Count == 0)
			{
				LoadTrialBase();
			}
			mTrialBaseDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in TrialBase", id));
			}
			return it;
		}
		public Trialmove getTrialmove(int id)
		{
			Trialmove it = null;
			if (mTrialmoveDic.Count == 0)
			{
				LoadTrialmove();
			}
			mTrialmoveDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in Trialmove", id));
			}
			return it;
		}
		public Upgrade getUpgrade(int id)
		{
			Upgrade it = null;
			if (mUpgradeDic.Count == 0)
			{
				LoadUpgrade();
			}
			mUpgradeDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in Upgrade", id));
			}
			return it;
		}
		public Vip getVip(int id)
		{
			Vip it = null;
			if (mVipDic.Count == 0)
			{
				LoadVip();
			}
			mVipDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in Vip", id));
			}
			return it;
		}
		public VipBase getVipBase(int id)
		{
			VipBase it = null;
			if (mVipBaseDic.Count == 0)
			{
				LoadVipBase();
			}
			mVipBaseDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in VipBase", id));
			}
			return it;
		}
		public VipCount getVipCount(int id)
		{
			VipCount it = null;
			if (mVipCountDic.Count == 0)
			{
				LoadVipCount();
			}
			mVipCountDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in VipCount", id));
			}
			return it;
		}
		public VipFunction getVipFunction(int id)
		{
			VipFunction it = null;
			if (mVipFunctionDic.Count == 0)
			{
				LoadVipFunction();
			}
			mVipFunctionDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in VipFunction", id));
			}
			return it;
		}
		public VipGift getVipGift(int id)
		{
			VipGift it = null;
			if (mVipGiftDic.Count == 0)
			{
				LoadVipGift();
			}
			mVipGiftDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in VipGift", id));
			}
			return it;
		}
		public VipMounts getVipMounts(int id)
		{
			VipMounts it = null;
			if (mVipMountsDic.Count == 0)
			{
				LoadVipMounts();
			}
			mVipMountsDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in VipMounts", id));
			}
			return it;
		}
		public VipShow getVipShow(int id)
		{
			VipShow it = null;
			if (mVipShowDic.Count == 0)
			{
				LoadVipShow();
			}
			mVipShowDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in VipShow", id));
			}
			return it;
		}
		public WelfareBase getWelfareBase(int id)
		{
			WelfareBase it = null;
			if (mWelfareBaseDic.Count == 0)
			{
				LoadWelfareBase();
			}
			mWelfareBaseDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in WelfareBase", id));
			}
			return it;
		}
		/// <summary>
		/// Follows the same lazy-load and warn-on-miss pattern as the getters above, with the table
		/// name in lower case.
		/// </summary>
		public relics getrelics(int id)
		{
			relics it = null;
			if (mrelicsDic.Count == 0)
			{
				Loadrelics();
			}
			mrelicsDic.TryGetValue(id, out it);
			if(it == null)
			{
                UnityEngine.Debug.LogWarning(string.Format("Not find id = {0}  in relics", id));
			}
			return it;
		}
       /// <summary>
       /// Keys an already filled list into t1 by the property tagged ProtoMember 1; since this scan
       /// does not break, the last such property wins. On duplicate keys the first item stays. Any
       /// exception, such as a key value that is not a T1, is logged and ends the pass over the
       /// remaining items, yet the method still returns true.
       /// </summary>
       protected bool GenDicFromList<T1, T2>(Dictionary<T1, T2> t1, List<T2> t2list, Type itemType)
       {
           PropertyInfo[] vPropetys = itemType.GetProperties();
           PropertyInfo pInfo = null;

           for (int j = 0; j < vPropetys.Length; ++j)
           {
               PropertyInfo p = vPropetys[j];

               object[] attr = p.GetCustomAttributes(typeof(ProtoMemberAttribute), false);
               ProtoMemberAttribute protoMember = attr.Length > 0 ? (ProtoMemberAttribute)attr[0] : null;
               // Properties without a ProtoMember attribute cannot be the key and are skipped with
               // a log line each.
               if (protoMember == null) { UnityEngine.Debug.Log("protoMember == null"); continue; }

               if (protoMember.Tag == 1)
               {
                   pInfo = p;
               }
           }

            try
            {
                if (pInfo != null)
                {
                    for (int i = 0; i < t2list.Count; i++)
                    {
                        MethodInfo getMethod = pInfo.GetGetMethod();
                        T1 vKey = (T1)getMethod.Invoke(t2list[i], null);
                        // Keeps the first item for a key; later duplicates stay only in the list.
                        if (!t1.ContainsKey(vKey))
                            t1.Add(vKey, t2list[i]);
                    }
                }

            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError(e.Message);
            }
            return true;
       }
       /// <summary>
       /// Returns false only when the XML root cannot be read; every other problem is logged and
       /// loading continues. Each "row" becomes one itemType instance whose properties are filled
       /// from attributes named exactly like the properties.
       /// </summary>
       protected bool LoadCommon<T1, T2>(string file, Dictionary<T1, T2> t1, List<T2> t2list, Type itemType)
       {
           SecurityElement node = CXmlRead.GetRootElement(file);
           int row = 0;
           if (node == null)
           {
               UnityEngine.Debug.Log("config xml file=" + file + " not find");
               return false;
           }
           PropertyInfo[] vPropetys = itemType.GetProperties();
           PropertyInfo pInfo = null;

           // Unlike GenDicFromList, this scan stops at the first property tagged 1.
           for (int j = 0; j < vPropetys.Length; ++j)
           {
               PropertyInfo p = vPropetys[j];

               object[] attr = p.GetCustomAttributes(typeof(ProtoMemberAttribute), false);
               ProtoMemberAttribute protoMember = attr.Length > 0 ? (ProtoMemberAttribute)attr[0] : null;
               if (protoMember == null) { UnityEngine.Debug.Log("protoMember == null"); continue; }

               if (protoMember.Tag == 1)
               {
                   pInfo = p;
                   break;
               }
           }

           // Only children tagged "row" are read; row counts them from 1 and exists only to locate
           // bad values in log messages.
           for (int i = 0; i < node.Children.Count; i++)
           {
               SecurityElement subNode = (SecurityElement)node.Children[i];
               if (subNode.Tag == "row")
               {
                   row++;
                   // Requires itemType to have a public parameterless constructor.
                   object item = Activator.CreateInstance(itemType);

                   for (int j = 0; j < vPropetys.Length; ++j)
                   {
                       PropertyInfo p = vPropetys[j];

                       string value = subNode.Attribute(p.Name);
                       // A missing or empty attribute is logged and the property keeps the value
                       // the constructor gave it.
                       if (value != string.Empty && value != null)
                       {
                           // A "0x" prefix is parsed as hex, so "0x1F" becomes 31; "null" in any
                           // case gives 0; other text that does not parse is logged and stored as
                           // 0. Hex text that is not valid throws here, outside the try below, and
                           // leaves LoadCommon.
                           if (p.PropertyType.FullName.Equals(typeof(Int32).FullName))
                           {
                               int val = 0;
                               if (value.ToLower().StartsWith("0x"))
                               {
                                   val = Convert.ToInt32(value, 16);
                               }
                               else if (String.Compare(value.ToLower(), "null") != 0)
                               {
                                   bool isTryPares = Int32.TryParse(value, out val);
                                   if (!isTryPares)
                                   {
                                       UnityEngine.Debug.Log("wrong config xml format file=" + file + "key=" + p.Name + "  row=" + row);
                                   }
                               }
                               MethodInfo setMethod = p.GetSetMethod();
                               setMethod.Invoke(item, new object[] { val });
                           }

                           // Parsed with the invariant culture, so "1,234.5" reads as 1234.5
                           // regardless of device locale; failures, including "null", are logged
                           // and store 0.
                           if (p.PropertyType.FullName.Equals(typeof(float).FullName))
                           {
                               float val = 0;
                               if (!float.TryParse(value, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out val))
                               {
                                   UnityEngine.Debug.Log("wrong config xml format file=" + file + "key=" + p.Name + "  row=" + row);
                               }
                               MethodInfo setMethod = p.GetSetMethod();
                               setMethod.Invoke(item, new object[] { val });
                           }

                           // List properties are not replaced: values are appended to the list the
                           // getter returns, so the item's own list instance receives them, and
                           // "null" leaves it as constructed.
                           if (p.PropertyType.FullName.Equals(typeof(List<float>).FullName))
                           {
                               MethodInfo getMethod = p.GetGetMethod();
                               List<float> val = (List<float>)getMethod.Invoke(item, null);
                               if (string.Compare(value.ToLower(), "null") != 0)
                               {
                                   CommonFunc.StringSplitListValue(value, val);
                               }
                           }

                           // The literal "null" is stored as an empty string rather than as text.
                           if (p.PropertyType.FullName.Equals(typeof(String).FullName))
                           {
                               if (String.Compare(value.ToLower(), "null") == 0)
                               {
                                   value = string.Empty;
                               }
                               MethodInfo setMethod = p.GetSetMethod();
                               setMethod.Invoke(item, new object[] { value });
                           }

                           if (p.PropertyType.FullName.Equals(typeof(List<int>).FullName))
                           {
                               MethodInfo getMethod = p.GetGetMethod();
                               List<int> val = (List<int>)getMethod.Invoke(item, null);
                               if (string.Compare(value.ToLower(), "null") != 0)
                               {
                                   CommonFunc.StringSplitListValue(value, val);
                               }
                           }

                           if (p.PropertyType.FullName.Equals(typeof(List<string>).FullName))
                           {
                               MethodInfo getMethod = p.GetGetMethod();
                               List<string> val = (List<string>)getMethod.Invoke(item, null);
                               if (string.Compare(value.ToLower(), "null") != 0)
                               {
                                   CommonFunc.StringSplitListValue(value, val);
                               }
                           }

                           // IDCount lists use the id:count format parsed by
                           // StringSplitIDCountListValue. Property types not matched by any of
                           // these checks are left untouched.
                           if (p.PropertyType.FullName.Equals(typeof(List<IDCount>).FullName))
                           {
                               MethodInfo getMethod = p.GetGetMethod();
                               List<IDCount> val = (List<IDCount>)getMethod.Invoke(item, null);
                               if (string.Compare(value.ToLower(), "null") != 0)
                               {
                                   StringSplitIDCountListValue(value, val);
                               }
                           }
                       }
                       else
                       {
                           UnityEngine.Debug.Log("wrong config xml format file=" + file + " key=" + p.Name + "  row=" + row);
                       }
                   }

                   // The item is added to the list before keying, so a row whose key fails is
                   // logged but still kept in t2list.
                   try
                   {
                       t2list.Add((T2)item);

                       if (pInfo != null)
                       {
                           MethodInfo getMethod = pInfo.GetGetMethod();
                           T1 vKey = (T1)getMethod.Invoke(item, null);
                           if (!t1.ContainsKey(vKey))
                               t1.Add(vKey, (T2)item);
                       }
                   }
                   catch (Exception e)
                   {
                       UnityEngine.Debug.LogError(e.Message);
                   }
               }
           }
           node = null;
           return true;
       }


       /// <summary>
       /// The single value "0" and the empty string add nothing. The text is first split into
       /// entries by CommonFunc.StringSplitListValue, then each entry is split on a space or a
       /// colon and must yield exactly two parts. For example "0x10:5" adds id 16, count 5, and "7
       /// 3" adds id 7, count 3. Entries with any other number of parts are skipped silently.
       /// </summary>
       public static void StringSplitIDCountListValue(string val, List<IDCount> values)
       {
           if (val.Length > 0)
           {
               // 特殊情况
               if (val == "0")
               {
                   return;
               }
               List<string> restSplit = new List<string>();
               CommonFunc.StringSplitListValue(val, restSplit);

               for (int i = 0; i < restSplit.Count; i++)
               {
                   string tmpStr = restSplit[i];
                   string[] outvalues = tmpStr.Split(' ', ':');
                   if (outvalues.Length == 2)
                   {
                       try
                       {
                           IDCount tmpValue = new IDCount();
                           // The id accepts hex like the Int32 columns, but the count is decimal
                           // only.
                           if (outvalues[0].ToLower().StartsWith("0x"))
                           {
                               tmpValue.id = Convert.ToInt32(outvalues[0], 16);
                           }
                           else
                           {
                               tmpValue.id = int.Parse(outvalues[0]);
                           }
                           tmpValue.count = int.Parse(outvalues[1]);
                           values.Add(tmpValue);
                       }
                       catch (System.Exception)
                       {
                           UnityEngine.Debug.LogError(val);
                       }
                   }
               }
           }
       }

       /// <summary>
       /// Groups dic's values as outDic[key1][key2] using the properties named strKey1 and strKey2.
       /// If either name matches no property, outDic is left unchanged. Both property values are
       /// unboxed to T1, so both properties must have exactly that type. For each key pair the
       /// first value met in dic.Values order is kept. Always returns true.
       /// </summary>
       private bool InitDicDic<T1, T2>(string strKey1, string strKey2, Dictionary<T1, T2> dic, Dictionary<T1, Dictionary<T1, T2>> outDic)
       {
           Type dataType = typeof(T2);
           if (dic.Values != null)
           {
               PropertyInfo[] arrInfo = dataType.GetProperties();
               PropertyInfo key1Info = null;
               PropertyInfo key2Info = null;
               for (int i = 0; i < arrInfo.Length; i++)
               {
                   PropertyInfo tmpInfo = arrInfo[i];
                   if (tmpInfo.Name == strKey1)
                   {
                       key1Info = tmpInfo;
                   }

                   if (tmpInfo.Name == strKey2)
                   {
                       key2Info = tmpInfo;
                   }
               }

               if (key1Info != null && key2Info != null)
               {
                   foreach (T2 vv in dic.Values)
                   {
                       T1 key1 = (T1)key1Info.GetValue(vv, null);
                       T1 key2 = (T1)key2Info.GetValue(vv, null);
                       // Inner dictionaries are created on demand, one per distinct key1.
                       if (!outDic.ContainsKey(key1))
                       {
                           outDic.Add(key1, new Dictionary<T1, T2>());
                       }

                       if (!outDic[key1].ContainsKey(key2))
                       {
                           outDic[key1].Add(key2, vv);
                       }
                   }
               }
           }
           return true;
       }


        /// <summary>
        /// Returns the Z_DBTemp folder under Application.dataPath, creating it first if it does not
        /// exist.
        /// </summary>
        public string CheckDBTempDir()
        {
            string strPath = UnityEngine.Application.dataPath + "/Z_DBTemp";
            if (!Directory.Exists(strPath))
            {
                //如果不存在这个目录，则建立一个  
                Directory.CreateDirectory(strPath);
            }
            
            return strPath;
        }
		
		/// <summary>
		/// Appends to t1list without clearing it, so calling twice with the same list duplicates
		/// the rows. An unknown xmlName adds nothing and still returns true.
		/// </summary>
		public bool LoadXMLData<T1>(string xmlName, List<T1> t1list)
        {
            if (xmlProtoInfos.ContainsKey(xmlName))
			{
				XMLProtoInfo tmpInfo = xmlProtoInfos[xmlName];

				byte[] destArray = new byte[tmpInfo.size];
				// Reads from instance.dbBytes, not this object's own field, and BlockCopy throws
				// if offset plus size runs past the buffer's end.
				Buffer.BlockCopy(instance.dbBytes, tmpInfo.offset, destArray, 0, tmpInfo.size);



				// The stream wraps the copied slice read-only, so deserializing cannot alter
				// dbBytes.
				MemoryStream mfile = new MemoryStream(destArray, false);


			mfile.Seek(0, System.IO.SeekOrigin.Begin);
			//desrealize
			DBSerializer standardSerializer = new DBSerializer();
				// DBSerializer is used through protobuf-net's TypeModel, and the whole slice must
				// hold one serialized List of T1.
				List<T1> resultList = ((TypeModel)standardSerializer).Deserialize(mfile, null, typeof(List<T1>)) as List<T1>;
			t1list.AddRange(resultList);

			// Closing releases the stream; the copied array becomes garbage once this block ends.
			mfile.Close();
			mfile = null;

		}
		return true;
	}
	}
}
