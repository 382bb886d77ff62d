/*
 * Tests how DBStoreEx loads its tables, both from the shipped XML and from a packed binary asset.
 * NewStore installs a fresh store as the global DBStore.instance before each fact and leaves it
 * there. The packed-asset fact uses Pack to write a header and table blobs, reads that header back
 * the same way the resource loader does, and then turns XML loading off.
 */
using System.Collections.Generic;
using System.IO;
using SanGuo.DB;
using UnityEngine;
using Xunit;

[Collection("client")] // DBStore.instance is shared with the client tests
public class DBStoreTests
{
    static DBStoreEx NewStore()
    {
        // Installing the store globally means lookups that go through DBStore.instance see this
        // store.
        DBStoreEx store = new DBStoreEx();
        DBStore.instance = store;
        return store;
    }

    [Fact]
    public void LoadsHeroTableFromShippedXml()
    {
        DBStoreEx store = NewStore();

        Hero hero = store.getHero(1003);

        Assert.NotNull(hero);
        Assert.Equal("HeroName1003", hero.NameID);
        Assert.Equal(1500, hero.HP);
        Assert.Equal(6, hero.Equips.Count);
        Assert.Equal(0.5f, hero.Delay[0]);
        Assert.Equal(2, hero.TalentSkill.Count);
        Assert.Equal(2, hero.TalentSkill[1].id);
        Assert.Empty(store.getHero(1004).SoulSkill); // "null" leaves a list empty
        Assert.Equal(6, store.HeroDic().Count);
    }

    [Fact]
    public void MissingIdGivesNull()
    {
        DBStoreEx store = NewStore();

        // A missing id returns null instead of throwing.
        Assert.Null(store.getItem(424242));
        Assert.NotNull(store.getItem(50001));
    }

    [Fact]
    public void LanguageOutsideTheListFallsBackToTheFirstConfiguredOne()
    {
        DBStoreEx store = NewStore();
        store.languages = new List<SystemLanguage> { SystemLanguage.English };

        // With English as the only configured language, the lookup returns the English text.
        Assert.Equal("Please choose a server.", store.getLanguage("LoginUI0010").Value);
    }

    [Fact]
    public void CommonFontWithNoFontForTheLanguageStillLoadsTheLanguage()
    {
        DBStoreEx store = NewStore();
        UIFont common = new GameObject("Common").AddComponent<UIFont>();
        store.commonFont = common;

        // A common font with no font for the language must not stop the language's text from
        // loading, and it leaves the font's replacement unset.
        Assert.Equal("请选择服务器", store.getLanguage("LoginUI0010").Value);
        Assert.Null(common.replacement);
    }

    [Fact]
    public void PackedAssetHeaderAndSerializedTablesAreRead()
    {
        MemoryStream heroBlob = new MemoryStream();
        new DBSerializer().Serialize(heroBlob, new List<Hero> { new Hero { HeroID = 7, Model = "m7", HP = 70 } });
        MemoryStream itemBlob = new MemoryStream();
        new DBSerializer().Serialize(itemBlob, new List<Item> { new Item { ItemID = 8, ItemIcon = "i8" } });
        byte[] packed = Pack(new[] { "Hero", "Item" }, new[] { heroBlob.ToArray(), itemBlob.ToArray() });

        // The header is read as ResourceManager.AfterLoad does for the "DB/xmlData" asset.
        DBStoreEx store = NewStore();
        // The offsets in the header are positions in this array, so the whole pack is kept as
        // dbBytes.
        store.dbBytes = packed;
        ByteBuffer bf = new ByteBuffer(packed);
        int len = bf.ReadInt();
        for (int i = 0; i < len; i++)
        {
            DBStore.XMLProtoInfo info = new DBStore.XMLProtoInfo();
            info.xmlName = bf.ReadString();
            info.offset = bf.ReadInt();
            info.size = bf.ReadInt();
            store.xmlProtoInfos.Add(info.xmlName, info);
        }
        bf.Close();
        // Turning XML loading off makes the getters read from the pack.
        store.loadFromXML = false;

        Assert.Equal(70, store.getHero(7).HP);
        Assert.Equal("i8", store.getItem(8).ItemIcon);
        Assert.Null(store.getRoleBase(41)); // not in the pack: the table stays empty
    }

    // count, then name/offset/size per table, then the tables; offsets count from the start.
    static byte[] Pack(string[] names, byte[][] blobs)
    {
        // The offsets depend on the header's length, which depends on the name strings. The first
        // pass writes offsets starting at 0 only to measure the header; the second pass writes the
        // real offsets. BinaryWriter writes fixed 4-byte ints, so the header is the same length in
        // both passes. For "Hero" and "Item" the header is 4 + 2 × (1 + 4 + 4 + 4) = 30, so the
        // Hero table starts at 30.
        int headerSize = 0;
        for (int pass = 0; pass < 2; pass++)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(names.Length);
            int offset = headerSize;
            for (int i = 0; i < names.Length; i++)
            {
                w.Write(names[i]);
                w.Write(offset);
                w.Write(blobs[i].Length);
                offset += blobs[i].Length;
            }
            w.Flush();
            headerSize = (int)ms.Length;
            if (pass == 1)
            {
                foreach (byte[] blob in blobs) w.Write(blob);
                return ms.ToArray();
            }
        }
        return null;
    }
}
