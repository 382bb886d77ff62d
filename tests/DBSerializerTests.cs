/*
 * Checks DBSerializer on lists of table rows. RoundTrip serializes a value to a memory stream,
 * rewinds it and deserializes it as the same type. The tests cover scalar fields, including a
 * negative one, strings, repeated int and float members, nested IDCount entries and a row left at
 * its defaults. A string member that was never set must read back as null, and a list never filled
 * must read back empty. A row whose runtime type derives from the declared row type is refused
 * with an error naming that type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SanGuo.DB;
using Xunit;

public class DBSerializerTests
{
    static T RoundTrip<T>(T value)
    {
        var serializer = new DBSerializer();
        var stream = new MemoryStream();
        serializer.Serialize(stream, value);
        // Without the rewind, the read would start at the end of what was just written.
        stream.Position = 0;
        return (T)serializer.Deserialize(stream, null, typeof(T));
    }

    [Fact]
    public void HeroListKeepsScalarsStringsAndRepeatedMembers()
    {
        var hero = new Hero { HeroID = 1001, Model = "guanyu", HP = 350, Atk = -4 };
        hero.Equips.AddRange(new[] { 11, 12 });
        hero.Delay.Add(0.25f);
        var rows = new List<Hero> { hero, new Hero { HeroID = 1002 } };

        var read = RoundTrip(rows);

        Assert.Equal(2, read.Count);
        Assert.Equal(1001, read[0].HeroID);
        Assert.Equal("guanyu", read[0].Model);
        Assert.Equal(350, read[0].HP);
        Assert.Equal(-4, read[0].Atk);
        Assert.Equal(new List<int> { 11, 12 }, read[0].Equips);
        Assert.Equal(new List<float> { 0.25f }, read[0].Delay);
        Assert.Equal(1002, read[1].HeroID);
        Assert.Empty(read[1].Equips);
    }

    [Fact]
    public void NewSkinRowKeepsFloatListsAndNestedIdCounts()
    {
        var skin = new Skin { ID = 7, Model = "horse_7", Delay = 1.5f };
        skin.Sample.AddRange(new[] { 0.1f, -2f, 3f });
        skin.Open.Add(new IDCount { id = 1, count = 30 });

        var read = RoundTrip(new List<Skin> { skin })[0];

        Assert.Equal(7, read.ID);
        Assert.Equal("horse_7", read.Model);
        Assert.Null(read.Name);
        Assert.Equal(1.5f, read.Delay);
        Assert.Equal(new List<float> { 0.1f, -2f, 3f }, read.Sample);
        var open = Assert.Single(read.Open);
        Assert.Equal(1, open.id);
        Assert.Equal(30, open.count);
    }

    class DerivedHero : Hero { }

    [Fact]
    public void RowOfDerivedTypeIsRefused()
    {
        // The list is declared as Hero, but its row is a DerivedHero, so the refusal is on the
        // row's runtime type.
        var rows = new List<Hero> { new DerivedHero { HeroID = 5 } };

        var error = Assert.Throws<InvalidOperationException>(() => new DBSerializer().Serialize(new MemoryStream(), rows));
        Assert.Contains("DerivedHero", error.Message);
    }
}
