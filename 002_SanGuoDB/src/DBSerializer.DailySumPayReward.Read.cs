/*
 * Deserializes a DailySumPayReward from a protobuf stream by reading field headers in a loop and
 * dispatching on the field number. Fields 1 to 4 are 32-bit integers stored in Id, Day, Index and
 * PaySum, and field 5 holds repeated IDCount sub-messages read through the IDCount overload of
 * Read. The object is created lazily on the first field and registered with the reader through
 * NoteObject.
 */
namespace SanGuo.DB {

public sealed partial class DBSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// A caller may pass an existing instance to merge into; when it is null, one is created on
    /// demand, so an empty message still yields a default object.
    /// </summary>
    private static global::SanGuo.DB.DailySumPayReward Read(global::SanGuo.DB.DailySumPayReward instance, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::SanGuo.DB.DailySumPayReward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int obj0 = source.ReadInt32();
                    instance.Id = obj0;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::SanGuo.DB.DailySumPayReward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int obj1 = source.ReadInt32();
                    instance.Day = obj1;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        instance = new global::SanGuo.DB.DailySumPayReward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int obj2 = source.ReadInt32();
                    instance.Index = obj2;
                    continue;
                }
                case 4: {
                    if (instance == null) {
                        instance = new global::SanGuo.DB.DailySumPayReward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int obj3 = source.ReadInt32();
                    instance.PaySum = obj3;
                    continue;
                }
                case 5: {
                    if (instance == null) {
                        instance = new global::SanGuo.DB.DailySumPayReward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::System.Collections.Generic.List<global::SanGuo.DB.IDCount> list = instance.ItemReward;
                    if (list == null) {
                        list = new global::System.Collections.Generic.List<global::SanGuo.DB.IDCount>();
                    }
                    // Repeated entries arrive as consecutive headers with the same field number;
                    // TryReadFieldHeader keeps the loop going while the next header is still 5, so
                    // a run of three entries yields three items in one pass.
                    do {
                        // StartSubItem limits the reader to this entry's bytes and EndSubItem
                        // restores the outer position, so the two calls must stay paired.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::SanGuo.DB.IDCount item = Read(default(global::SanGuo.DB.IDCount), source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(num));
                    continue;
                }
            }
            // Field numbers other than 1 to 5 reach this point and are kept as extension data
            // instead of being skipped.
            if (instance == null) {
                instance = new global::SanGuo.DB.DailySumPayReward();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // Reached when the message contains no fields at all.
        if (instance == null) {
            instance = new global::SanGuo.DB.DailySumPayReward();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
}
