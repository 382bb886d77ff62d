/*
 * Converts a run of request messages to and from a byte stream, with one static Write and Read
 * pair per message type. Each pair moves the message's fields through ProtoWriter and ProtoReader
 * in a fixed order, with no field markers between them. A Write method first rejects any subclass
 * of its exact message type, then writes each field. A Read method creates and registers an
 * instance when none is passed in, then reads the fields in the same order and assigns them.
 * Because nothing on the wire names a field, a Write method and its Read method must keep an
 * identical order, so adding, removing or reordering a field means changing both sides together.
 */
namespace SanGuo.Protocol
{
  using System.Collections.Generic;

  using OneBuf;
  using OneBuf.Meta;

  public sealed partial class ProtocolSerializer : TypeModel
  {
    /// <summary>
    /// Fills a, or a new instance when a is null, with a 32-bit leagueID followed by a single byte
    /// operation, and returns that object. For example, if the first value reads as 7 and the next
    /// byte as 2, the result has leagueID 7 and operation 2.
    /// </summary>
    private static NGReqLeagueMemberOP ReadNGReqLeagueMemberOP(NGReqLeagueMemberOP a, ProtoReader b)
    {
      // When the caller passes no object, a new one is created and registered with the reader
      // through NoteObject before any field is read.
      if(a == null)
      {
        NGReqLeagueMemberOP c = new NGReqLeagueMemberOP();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqLeagueMemberOP d = new NGReqLeagueMemberOP();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      // leagueID is read as an unsigned 32-bit value and operation as one byte. Swapping these two
      // reads would shift every later read onto the wrong bytes.
      uint num = b.ReadUInt32();
      a.leagueID = num;
      if(a == null)
      {
        NGReqLeagueMemberOP d = new NGReqLeagueMemberOP();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      byte num2 = b.ReadByte();
      a.operation = num2;
      if(a == null)
      {
        NGReqLeagueMemberOP d = new NGReqLeagueMemberOP();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes nothing beyond the type check, so the encoded body of NGReqLeaguePveList is empty. a
    /// must be non-null, because calling a.GetType() on null throws NullReferenceException.
    /// </summary>
    private static void WriteNGReqLeaguePveList(NGReqLeaguePveList a, ProtoWriter b)
    {
      // Only the exact type is accepted. An instance of any subclass goes to
      // ThrowUnexpectedSubtype, which receives the expected type and then the actual type.
      if(a.GetType() != typeof(NGReqLeaguePveList))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqLeaguePveList), a.GetType());
      }
    }

    /// <summary>
    /// Reads no fields, matching the empty write side. Its only effect is to supply and register an
    /// instance when a is null, or to return the given instance unchanged.
    /// </summary>
    private static NGReqLeaguePveList ReadNGReqLeaguePveList(NGReqLeaguePveList a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqLeaguePveList c = new NGReqLeaguePveList();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqLeaguePveList d = new NGReqLeaguePveList();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes the single string field broad. When broad is null the method returns before
    /// WriteString, so no bytes are written for this message.
    /// </summary>
    private static void WriteNGReqLeagueSetBroad(NGReqLeagueSetBroad a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqLeagueSetBroad))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqLeagueSetBroad), a.GetType());
      }
      string text = a.broad;
      if(text == null)
      {
        return;
      }
      ProtoWriter.WriteString(text, b);
    }

    /// <summary>
    /// Mirror of WriteNGReqLeagueSetBroad that reads one string into broad.
    /// </summary>
    private static NGReqLeagueSetBroad ReadNGReqLeagueSetBroad(NGReqLeagueSetBroad a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqLeagueSetBroad c = new NGReqLeagueSetBroad();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqLeagueSetBroad d = new NGReqLeagueSetBroad();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      // broad is overwritten only when ReadString returns a non-null value. A null result leaves
      // whatever broad already held on a reused instance.
      string text = b.ReadString();
      if(text != null)
      {
        a.broad = text;
      }
      if(a == null)
      {
        NGReqLeagueSetBroad d = new NGReqLeagueSetBroad();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes three unsigned 32-bit values in the order dwUserId, dwGoodsId, dwGoodsCount.
    /// ReadNGReqLeagueStoreDistribute reads them back in this same order.
    /// </summary>
    private static void WriteNGReqLeagueStoreDistribute(NGReqLeagueStoreDistribute a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqLeagueStoreDistribute))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqLeagueStoreDistribute), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.dwUserId, b);
      ProtoWriter.WriteUInt32(a.dwGoodsId, b);
      ProtoWriter.WriteUInt32(a.dwGoodsCount, b);
    }

    /// <summary>
    /// Returns the instance it was given when a is non-null, so a caller can pass an existing
    /// object to be filled in place.
    /// </summary>
    private static NGReqLeagueStoreDistribute ReadNGReqLeagueStoreDistribute(NGReqLeagueStoreDistribute a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqLeagueStoreDistribute c = new NGReqLeagueStoreDistribute();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqLeagueStoreDistribute d = new NGReqLeagueStoreDistribute();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      // The single local num is reused for all three reads. Each value is stored in its field
      // before the next read overwrites num.
      uint num = b.ReadUInt32();
      a.dwUserId = num;
      if(a == null)
      {
        NGReqLeagueStoreDistribute d = new NGReqLeagueStoreDistribute();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      num = b.ReadUInt32();
      a.dwGoodsId = num;
      if(a == null)
      {
        NGReqLeagueStoreDistribute d = new NGReqLeagueStoreDistribute();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      num = b.ReadUInt32();
      a.dwGoodsCount = num;
      if(a == null)
      {
        NGReqLeagueStoreDistribute d = new NGReqLeagueStoreDistribute();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes only dwID, as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqLimitChargeAward(NGReqLimitChargeAward a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqLimitChargeAward))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqLimitChargeAward), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.dwID, b);
    }

    /// <summary>
    /// Reads dwID back as the one unsigned 32-bit value that WriteNGReqLimitChargeAward writes.
    /// </summary>
    private static NGReqLimitChargeAward ReadNGReqLimitChargeAward(NGReqLimitChargeAward a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqLimitChargeAward c = new NGReqLimitChargeAward();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqLimitChargeAward d = new NGReqLimitChargeAward();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.dwID = num;
      if(a == null)
      {
        NGReqLimitChargeAward d = new NGReqLimitChargeAward();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes userID, sessionID and userKey as three unsigned 32-bit values in that order. No
    /// lengths or markers separate them, so the reader depends on this order alone.
    /// </summary>
    private static void WriteNGReqLoginGame(NGReqLoginGame a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqLoginGame))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqLoginGame), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.userID, b);
      ProtoWriter.WriteUInt32(a.sessionID, b);
      ProtoWriter.WriteUInt32(a.userKey, b);
    }

    /// <summary>
    /// Reads userID, sessionID and userKey back in the order that WriteNGReqLoginGame writes them.
    /// </summary>
    private static NGReqLoginGame ReadNGReqLoginGame(NGReqLoginGame a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqLoginGame c = new NGReqLoginGame();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqLoginGame d = new NGReqLoginGame();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.userID = num;
      if(a == null)
      {
        NGReqLoginGame d = new NGReqLoginGame();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      num = b.ReadUInt32();
      a.sessionID = num;
      if(a == null)
      {
        NGReqLoginGame d = new NGReqLoginGame();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      num = b.ReadUInt32();
      a.userKey = num;
      if(a == null)
      {
        NGReqLoginGame d = new NGReqLoginGame();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes two single bytes, first type and then useItem.
    /// </summary>
    private static void WriteNGReqMagicalBox(NGReqMagicalBox a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqMagicalBox))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqMagicalBox), a.GetType());
      }
      ProtoWriter.WriteByte(a.type, b);
      ProtoWriter.WriteByte(a.useItem, b);
    }

    /// <summary>
    /// Reads type first and useItem second, each as one byte, to match the write order.
    /// </summary>
    private static NGReqMagicalBox ReadNGReqMagicalBox(NGReqMagicalBox a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqMagicalBox c = new NGReqMagicalBox();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqMagicalBox d = new NGReqMagicalBox();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      byte num = b.ReadByte();
      a.type = num;
      if(a == null)
      {
        NGReqMagicalBox d = new NGReqMagicalBox();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      num = b.ReadByte();
      a.useItem = num;
      if(a == null)
      {
        NGReqMagicalBox d = new NGReqMagicalBox();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes mailsID as a 16-bit element count followed by each id as an unsigned 64-bit value, in
    /// list order. When the list is null, neither the count nor any element is written.
    /// </summary>
    private static void WriteNGReqMailInfo(NGReqMailInfo a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqMailInfo))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqMailInfo), a.GetType());
      }
      List<ulong> list = a.mailsID;
      if(list == null)
      {
        return;
      }
      List<ulong> list2 = list;
      int count = list2.Count;
      // The cast to ushort keeps only the low 16 bits of Count. A list of 3 ids writes 3, and the
      // reader uses this value to decide how many 64-bit ids to read.
      ProtoWriter.WriteUInt16((ushort)count, b);
      // The list's struct enumerator is walked by hand and disposed in finally, the same steps a
      // foreach over List<ulong> takes.
      List<ulong>.Enumerator enumerator = list2.GetEnumerator();
      try
      {
        while(enumerator.MoveNext())
        {
          ulong num = enumerator.Current;
          ProtoWriter.WriteUInt64(num, b);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }

    /// <summary>
    /// Reads a 16-bit count and then that many unsigned 64-bit ids, adding each one to a list.
    /// </summary>
    private static NGReqMailInfo ReadNGReqMailInfo(NGReqMailInfo a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqMailInfo c = new NGReqMailInfo();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqMailInfo d = new NGReqMailInfo();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      // Starts from the instance's existing mailsID when it is present, so the ids read here are
      // appended after any it already holds. When mailsID is null, a new List<ulong> is created
      // for the loop.
      List<ulong> list = a.mailsID;
      if(list == null)
      {
        list = new List<ulong>();
      }
      ushort num = b.ReadUInt16();
      // The post-decrement loop runs exactly num times. For num = 3 the tests see 3, 2 and 1 and
      // read three ids, then 0 ends the loop; a count of 0 reads no ids.
      while(num -- != 0) 
      {
        ulong num2 = b.ReadUInt64();
        list.Add(num2);
      }
      if(a == null)
      {
        NGReqMailInfo d = new NGReqMailInfo();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes dwType as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqMatrixFrom(NGReqMatrixFrom a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqMatrixFrom))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqMatrixFrom), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.dwType, b);
    }

    /// <summary>
    /// Reads dwType back as one unsigned 32-bit value and returns the given or newly created
    /// instance.
    /// </summary>
    private static NGReqMatrixFrom ReadNGReqMatrixFrom(NGReqMatrixFrom a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqMatrixFrom c = new NGReqMatrixFrom();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqMatrixFrom d = new NGReqMatrixFrom();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.dwType = num;
      if(a == null)
      {
        NGReqMatrixFrom d = new NGReqMatrixFrom();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes newName as a string. A null newName returns early, so nothing is written.
    /// </summary>
    private static void WriteNGReqModNick(NGReqModNick a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqModNick))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqModNick), a.GetType());
      }
      string text = a.newName;
      if(text == null)
      {
        return;
      }
      ProtoWriter.WriteString(text, b);
    }

    private static NGReqModNick ReadNGReqModNick(NGReqModNick a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqModNick c = new NGReqModNick();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqModNick d = new NGReqModNick();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      // newName is set only when a non-null string is read; otherwise any previous value stays.
      string text = b.ReadString();
      if(text != null)
      {
        a.newName = text;
      }
      if(a == null)
      {
        NGReqModNick d = new NGReqModNick();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes tid as one unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqModPic(NGReqModPic a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqModPic))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqModPic), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.tid, b);
    }

    private static NGReqModPic ReadNGReqModPic(NGReqModPic a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqModPic c = new NGReqModPic();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqModPic d = new NGReqModPic();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.tid = num;
      if(a == null)
      {
        NGReqModPic d = new NGReqModPic();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes userID alone, as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqMsgLogoutGame(NGReqMsgLogoutGame a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqMsgLogoutGame))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqMsgLogoutGame), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.userID, b);
    }

    /// <summary>
    /// Reads userID back as the single 32-bit field of the logout request.
    /// </summary>
    private static NGReqMsgLogoutGame ReadNGReqMsgLogoutGame(NGReqMsgLogoutGame a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqMsgLogoutGame c = new NGReqMsgLogoutGame();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqMsgLogoutGame d = new NGReqMsgLogoutGame();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.userID = num;
      if(a == null)
      {
        NGReqMsgLogoutGame d = new NGReqMsgLogoutGame();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes version as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqNewArenaMatchList(NGReqNewArenaMatchList a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqNewArenaMatchList))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqNewArenaMatchList), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.version, b);
    }

    private static NGReqNewArenaMatchList ReadNGReqNewArenaMatchList(NGReqNewArenaMatchList a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqNewArenaMatchList c = new NGReqNewArenaMatchList();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqNewArenaMatchList d = new NGReqNewArenaMatchList();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.version = num;
      if(a == null)
      {
        NGReqNewArenaMatchList d = new NGReqNewArenaMatchList();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes zoneId and then version, both as unsigned 32-bit values. The reader takes them in the
    /// same order.
    /// </summary>
    private static void WriteNGReqNewArenaZoneRanks(NGReqNewArenaZoneRanks a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqNewArenaZoneRanks))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqNewArenaZoneRanks), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.zoneId, b);
      ProtoWriter.WriteUInt32(a.version, b);
    }

    private static NGReqNewArenaZoneRanks ReadNGReqNewArenaZoneRanks(NGReqNewArenaZoneRanks a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqNewArenaZoneRanks c = new NGReqNewArenaZoneRanks();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqNewArenaZoneRanks d = new NGReqNewArenaZoneRanks();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      // zoneId must be read before version, matching the write order above.
      uint num = b.ReadUInt32();
      a.zoneId = num;
      if(a == null)
      {
        NGReqNewArenaZoneRanks d = new NGReqNewArenaZoneRanks();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      num = b.ReadUInt32();
      a.version = num;
      if(a == null)
      {
        NGReqNewArenaZoneRanks d = new NGReqNewArenaZoneRanks();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes costType as a single byte.
    /// </summary>
    private static void WriteNGReqOnceMoreNum(NGReqOnceMoreNum a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqOnceMoreNum))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqOnceMoreNum), a.GetType());
      }
      ProtoWriter.WriteByte(a.costType, b);
    }

    private static NGReqOnceMoreNum ReadNGReqOnceMoreNum(NGReqOnceMoreNum a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqOnceMoreNum c = new NGReqOnceMoreNum();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqOnceMoreNum d = new NGReqOnceMoreNum();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      byte num = b.ReadByte();
      a.costType = num;
      if(a == null)
      {
        NGReqOnceMoreNum d = new NGReqOnceMoreNum();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes unPveID as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqOnLeaguePveBattleGround(NGReqOnLeaguePveBattleGround a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqOnLeaguePveBattleGround))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqOnLeaguePveBattleGround), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.unPveID, b);
    }

    private static NGReqOnLeaguePveBattleGround ReadNGReqOnLeaguePveBattleGround(NGReqOnLeaguePveBattleGround a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqOnLeaguePveBattleGround c = new NGReqOnLeaguePveBattleGround();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqOnLeaguePveBattleGround d = new NGReqOnLeaguePveBattleGround();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.unPveID = num;
      if(a == null)
      {
        NGReqOnLeaguePveBattleGround d = new NGReqOnLeaguePveBattleGround();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes unPveID as 32 bits, then bufLen as 16 bits, then the bytes of cBattleBuf. bufLen is
    /// written from a.bufLen and is not computed here from the array, so the caller sets it. A null
    /// cBattleBuf ends the message right after bufLen, with no bytes written for the array.
    /// </summary>
    private static void WriteNGReqOnLeaguePveBattleSubmit(NGReqOnLeaguePveBattleSubmit a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqOnLeaguePveBattleSubmit))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqOnLeaguePveBattleSubmit), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.unPveID, b);
      ProtoWriter.WriteUInt16(a.bufLen, b);
      byte[] array = a.cBattleBuf;
      if(array == null)
      {
        return;
      }
      ProtoWriter.WriteBytes(array, b);
    }

    /// <summary>
    /// Reads unPveID, then bufLen, then the battle bytes, in the order
    /// WriteNGReqOnLeaguePveBattleSubmit writes them.
    /// </summary>
    private static NGReqOnLeaguePveBattleSubmit ReadNGReqOnLeaguePveBattleSubmit(NGReqOnLeaguePveBattleSubmit a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqOnLeaguePveBattleSubmit c = new NGReqOnLeaguePveBattleSubmit();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqOnLeaguePveBattleSubmit d = new NGReqOnLeaguePveBattleSubmit();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.unPveID = num;
      if(a == null)
      {
        NGReqOnLeaguePveBattleSubmit d = new NGReqOnLeaguePveBattleSubmit();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      ushort num2 = b.ReadUInt16();
      a.bufLen = num2;
      if(a == null)
      {
        NGReqOnLeaguePveBattleSubmit d = new NGReqOnLeaguePveBattleSubmit();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      // AppendBytes receives the existing cBattleBuf together with the reader. Its result replaces
      // cBattleBuf only when that result is non-null.
      byte[] array = ProtoReader.AppendBytes(a.cBattleBuf, b);
      if(array != null)
      {
        a.cBattleBuf = array;
      }
      if(a == null)
      {
        NGReqOnLeaguePveBattleSubmit d = new NGReqOnLeaguePveBattleSubmit();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes type and then npram, each as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqOPBackAll(NGReqOPBackAll a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqOPBackAll))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqOPBackAll), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.type, b);
      ProtoWriter.WriteUInt32(a.npram, b);
    }

    private static NGReqOPBackAll ReadNGReqOPBackAll(NGReqOPBackAll a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqOPBackAll c = new NGReqOPBackAll();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqOPBackAll d = new NGReqOPBackAll();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      // type and npram share the local num and are read in the order they are written.
      uint num = b.ReadUInt32();
      a.type = num;
      if(a == null)
      {
        NGReqOPBackAll d = new NGReqOPBackAll();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      num = b.ReadUInt32();
      a.npram = num;
      if(a == null)
      {
        NGReqOPBackAll d = new NGReqOPBackAll();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes unBoxID as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqOpenBox(NGReqOpenBox a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqOpenBox))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqOpenBox), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.unBoxID, b);
    }

    private static NGReqOpenBox ReadNGReqOpenBox(NGReqOpenBox a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqOpenBox c = new NGReqOpenBox();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqOpenBox d = new NGReqOpenBox();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.unBoxID = num;
      if(a == null)
      {
        NGReqOpenBox d = new NGReqOpenBox();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes boxID as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqOpenChapterBox(NGReqOpenChapterBox a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqOpenChapterBox))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqOpenChapterBox), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.boxID, b);
    }

    private static NGReqOpenChapterBox ReadNGReqOpenChapterBox(NGReqOpenChapterBox a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqOpenChapterBox c = new NGReqOpenChapterBox();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqOpenChapterBox d = new NGReqOpenChapterBox();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.boxID = num;
      if(a == null)
      {
        NGReqOpenChapterBox d = new NGReqOpenChapterBox();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes unPveID as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqOpenLeaguePve(NGReqOpenLeaguePve a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqOpenLeaguePve))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqOpenLeaguePve), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.unPveID, b);
    }

    private static NGReqOpenLeaguePve ReadNGReqOpenLeaguePve(NGReqOpenLeaguePve a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqOpenLeaguePve c = new NGReqOpenLeaguePve();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqOpenLeaguePve d = new NGReqOpenLeaguePve();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.unPveID = num;
      if(a == null)
      {
        NGReqOpenLeaguePve d = new NGReqOpenLeaguePve();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes pvebosslv as an unsigned 32-bit value.
    /// </summary>
    private static void WriteNGReqOpenPveboss(NGReqOpenPveboss a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqOpenPveboss))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqOpenPveboss), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.pvebosslv, b);
    }

    private static NGReqOpenPveboss ReadNGReqOpenPveboss(NGReqOpenPveboss a, ProtoReader b)
    {
      if(a == null)
      {
        NGReqOpenPveboss c = new NGReqOpenPveboss();
        ProtoReader.NoteObject(c, b);
        a = c;
      }
      if(a == null)
      {
        NGReqOpenPveboss d = new NGReqOpenPveboss();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      uint num = b.ReadUInt32();
      a.pvebosslv = num;
      if(a == null)
      {
        NGReqOpenPveboss d = new NGReqOpenPveboss();
        ProtoReader.NoteObject(d, b);
        a = d;
      }
      return a;
    }

    /// <summary>
    /// Writes operation as an unsigned 32-bit value, then mails as a 16-bit count followed by each
    /// id as an unsigned 64-bit value. operation is written in every case, and a null mails list
    /// ends the message right after it.
    /// </summary>
    private static void WriteNGReqOperateMail(NGReqOperateMail a, ProtoWriter b)
    {
      if(a.GetType() != typeof(NGReqOperateMail))
      {
        TypeModel.ThrowUnexpectedSubtype(typeof(NGReqOperateMail), a.GetType());
      }
      ProtoWriter.WriteUInt32(a.operation, b);
      List<ulong> list = a.mails;
      if(list == null)
      {
        return;
      }
      List<ulong> list2 = list;
      int count = list2.Count;
      // Uses the same ushort cast as WriteNGReqMailInfo, so only the low 16 bits of Count are
      // written.
      ProtoWriter.WriteUInt16((ushort)count, b);
      List<ulong>.Enumerator enumerator = list2.GetEnumerator();
      try
      {
        while(enumerator.MoveNext())
        {
          ulong num = enumerator.Current;
          ProtoWriter.WriteUInt64(num, b);
        }
      }
      finally
      {
        // Dispose runs in finally, so the enumerator is released even if a write throws partway
        // through the list.
        enumerator.Dispose();
      }
    }
  }
}
