/*
 * Round-trips the whole table set through its serialized form. One store loads the tables and
 * writes them to its temp directory. A second store is given those files packed back to back with
 * their offsets and sizes. Both stores must agree on the hero keys, a hero's equips and talent, an
 * item's icon and the role base count. DBStore.instance is switched to each store before its
 * LoadAll, and finally deletes the directory and installs a fresh store.
 */
using System.Collections.Generic;
using System.IO;
using SanGuo.DB;
using UnityEngine;
using Xunit;

/// <summary>The tool job: SerializeAll writes every loaded table to Z_DBTemp/&lt;Table&gt;.pro; packed into dbBytes, LoadXMLData reads them back.</summary>
[Collection("client")] // DBStore.instance is shared with the client tests
public class DBSerializeAllTests
{
    [Fact]
    public void EveryTableWrittenBySerializeAllLoadsBackEqual()
    {
        DBStoreEx written = new DBStoreEx();
        DBStore.instance = written;
        written.LoadAll();
        string dir = written.CheckDBTempDir();
        try
        {
            written.SerializeAll();

            DBStoreEx read = new DBStoreEx();
            MemoryStream packed = new MemoryStream();
            // Each file's offset is the packed length before it is written; for files of 100 and
            // 40 bytes, the offsets are 0 and 100.
            foreach (string file in Directory.GetFiles(dir, "*.pro"))
            {
                byte[] blob = File.ReadAllBytes(file);
                read.xmlProtoInfos.Add(Path.GetFileNameWithoutExtension(file), new DBStore.XMLProtoInfo { xmlName = Path.GetFileNameWithoutExtension(file), offset = (int)packed.Length, size = blob.Length });
                packed.Write(blob, 0, blob.Length);
            }
            read.dbBytes = packed.ToArray();
            // With loadFromXML off, the second store reads its tables from dbBytes rather than
            // from the XML files.
            read.loadFromXML = false;
            DBStore.instance = read;
            read.LoadAll();

            Assert.Equal(written.HeroDic().Keys, read.HeroDic().Keys);
            Assert.Equal(written.getHero(1003).Equips, read.getHero(1003).Equips);
            Assert.Equal(written.getHero(1003).TalentSkill[1].id, read.getHero(1003).TalentSkill[1].id);
            Assert.Equal(written.getItem(50001).ItemIcon, read.getItem(50001).ItemIcon);
            Assert.Equal(written.dbStoreList.listRoleBase.Count, read.dbStoreList.listRoleBase.Count);
        }
        finally
        {
            Directory.Delete(dir, true);
            DBStore.instance = new DBStoreEx();
        }
    }
}
