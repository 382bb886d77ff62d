/*
 * Wraps a native battle library behind IBattleSource and passes data across the boundary as
 * serialized byte buffers. The constructor hands an initial buffer to the library and keeps the
 * returned handle; every later call passes that handle back, and the finalizer deletes it. Each
 * query allocates an unmanaged BattleBuffer slot and lets the native side fill in a data pointer
 * and size. It then copies the bytes into a managed array and either deserializes them with
 * BattleSerializer or returns them raw. Each native call returns a null pointer on success or a
 * pointer to an ANSI error string, which setStringError stores for GetLastErr to hand out once.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using SanGuo.Battle;
using SanGuo.Protocol;
using ProtoBuf;
using OneBuf;

namespace Battle
{
/// <summary>
/// Error record built by setStringError; each failed native call replaces the previous one.
/// </summary>
public class BattleSourceErr
{
	public int type;
	public object data; // 错误类型1：data是string，要强制转换
}

public class BattleSourceImpl : IBattleSource
{
	/// <summary>
	/// Name of the native library that every DllImport below binds to.
	/// </summary>
	const string kDllName = "SanGuoBattle";
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_CreateSource(uint type, IntPtr buffer);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_GetGroundInfo(IntPtr source, IntPtr buffer);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_GetSelfForm(IntPtr source, IntPtr buffer);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_GetEnemyForm(IntPtr source, IntPtr buffer);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_GetNextAction(IntPtr source, IntPtr type, IntPtr buffer);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_SetSelfForm(IntPtr source, IntPtr buffer);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_SelectSkill(IntPtr source, uint unit, uint skill);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_SetManual(IntPtr source, uint unit);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_Rewind(IntPtr source);
	[DllImport(kDllName)]
	static extern void DJ_SanGuo_Battle_DeleteSource(IntPtr source);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_GetRecord(IntPtr source, IntPtr buffer);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_GetReport(IntPtr source, IntPtr buffer);
	[DllImport(kDllName)]
	static extern IntPtr DJ_SanGuo_Battle_GetStats(IntPtr source, IntPtr buffer);
    [DllImport(kDllName)]
    static extern IntPtr DJ_SanGuo_Battle_CheckVersion(IntPtr source);

	/// <summary>
	/// Layout passed to the native side: a data pointer followed by a 64-bit byte count, marshalled
	/// field by field in this order.
	/// </summary>
	struct BattleBuffer
	{
		public IntPtr data;
		public UInt64 size;
	};

	/// <summary>
	/// Native handle from CreateSource; it is the first argument of every other native call and is
	/// released only by the finalizer.
	/// </summary>
	private IntPtr _source;

	private BattleSourceErr _err;

	public BattleSourceImpl(uint type, byte[] buf)
	{
		// 构造一个buffer
		BattleBuffer buffer;
		buffer.data = Marshal.AllocHGlobal(buf.Length);
		buffer.size = (UInt64)buf.Length;
		// The managed bytes are copied into unmanaged memory because the native call takes a raw
		// pointer, not a managed array.
		Marshal.Copy(buf, 0, buffer.data, buf.Length);

		IntPtr struct_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(buffer));
		Marshal.StructureToPtr(buffer, struct_ptr, false);

		_source = DJ_SanGuo_Battle_CreateSource(type, struct_ptr);

		// Both blocks are freed right after CreateSource returns, so the native side can read them
		// only during the call.
		Marshal.FreeHGlobal(struct_ptr);
		Marshal.FreeHGlobal(buffer.data);
	}

	~BattleSourceImpl()
	{
		// Runs on the garbage collector's finalizer thread at an unspecified time, so the native
		// source lives until this object is collected.
		DJ_SanGuo_Battle_DeleteSource(_source);
	}

    public static void Log(IntPtr strPtr)
    {
        string str = Marshal.PtrToStringAnsi(strPtr);
        // Text longer than 256 characters goes to TestLog.txt under Application.dataPath instead
        // of the console, replacing any earlier content.
        if (str.Length > 256)
        {
            string path = UnityEngine.Application.dataPath + "/TestLog.txt";
            System.IO.File.WriteAllText(path, str);
        }
        else
        {
            UnityEngine.Debug.Log(str);
        }
    }

	public GroundInfo GetGroundInfo()
	{
		// Room is allocated only for the BattleBuffer struct; the native call fills in its data
		// pointer and size.
		IntPtr struct_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BattleBuffer)));

		IntPtr errptr = DJ_SanGuo_Battle_GetGroundInfo(_source, struct_ptr);
		// should be nullptr
		if( errptr != IntPtr.Zero )
		{
			string err = Marshal.PtrToStringAnsi(errptr);
            setStringError(err);

			Marshal.FreeHGlobal(struct_ptr);

			// On error the slot is freed and null is returned; the message is available from
			// GetLastErr.
			return null;
		}

		BattleBuffer buffer = (BattleBuffer)Marshal.PtrToStructure(struct_ptr, typeof(BattleBuffer));

		byte[] Buffer = new byte[buffer.size];
		// Copies the native bytes into a managed array; this method frees only struct_ptr, not the
		// block that buffer.data points to.
		Marshal.Copy(buffer.data, Buffer, 0, (int)buffer.size);

		Marshal.FreeHGlobal(struct_ptr);

		MemoryStream mTestStream = new MemoryStream(Buffer);
		SanGuo.Battle.BattleSerializer mst = new SanGuo.Battle.BattleSerializer();

		// Returns null if the deserialized object is not a GroundInfo.
		return mst.Deserialize(mTestStream, null, typeof(GroundInfo)) as GroundInfo;
	}

	/// <summary>
	/// Same pattern as GetGroundInfo, reading the self formation as a Form.
	/// </summary>
	public Form GetSelfForm()
	{
		IntPtr struct_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BattleBuffer)));

		IntPtr errptr = DJ_SanGuo_Battle_GetSelfForm(_source, struct_ptr);
		if( errptr != IntPtr.Zero )
		{
			string err = Marshal.PtrToStringAnsi(errptr);
            setStringError(err);

			Marshal.FreeHGlobal(struct_ptr);

			return null;
		}

		BattleBuffer buffer = (BattleBuffer)Marshal.PtrToStructure(struct_ptr, typeof(BattleBuffer));

		byte[] Buffer = new byte[buffer.size];
		Marshal.Copy(buffer.data, Buffer, 0, (int)buffer.size);

		Marshal.FreeHGlobal(struct_ptr);

		MemoryStream mTestStream = new MemoryStream(Buffer);
		SanGuo.Battle.BattleSerializer mst = new SanGuo.Battle.BattleSerializer();

		return mst.Deserialize(mTestStream, null, typeof(Form)) as Form;
	}

    /// <summary>
    /// Returns the raw bytes without deserializing them, or null on a native error.
    /// </summary>
    public byte[] GetRecord()
    {
        IntPtr struct_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BattleBuffer)));
        IntPtr errptr = DJ_SanGuo_Battle_GetRecord(_source, struct_ptr);
        if (errptr != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(struct_ptr);
            setStringError(Marshal.PtrToStringAnsi(errptr));
            return null;
        }
        BattleBuffer buffer = (BattleBuffer)Marshal.PtrToStructure(struct_ptr, typeof(BattleBuffer));
        byte[] Buffer = new byte[buffer.size];
        Marshal.Copy(buffer.data, Buffer, 0, (int)buffer.size);
        Marshal.FreeHGlobal(struct_ptr);
        return Buffer;
    }

    /// <summary>
    /// Same as GetRecord, but for the report buffer.
    /// </summary>
    public byte[] GetReport() 
    {
        IntPtr struct_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BattleBuffer)));
        IntPtr errptr = DJ_SanGuo_Battle_GetReport(_source, struct_ptr);
        if (errptr != IntPtr.Zero)
        {
            Marshal.FreeHGlobal(struct_ptr);
            setStringError(Marshal.PtrToStringAnsi(errptr));
            return null;
        }
        BattleBuffer buffer = (BattleBuffer)Marshal.PtrToStructure(struct_ptr, typeof(BattleBuffer));
        byte[] Buffer = new byte[buffer.size];
        Marshal.Copy(buffer.data, Buffer, 0, (int)buffer.size);
        Marshal.FreeHGlobal(struct_ptr);
        return Buffer;
    }

	/// <summary>
	/// Same pattern as GetSelfForm, but reads the enemy formation.
	/// </summary>
	public Form GetEnemyForm()
	{
		IntPtr struct_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BattleBuffer)));

		IntPtr errptr = DJ_SanGuo_Battle_GetEnemyForm(_source, struct_ptr);
		if( errptr != IntPtr.Zero )
		{
			string err = Marshal.PtrToStringAnsi(errptr);
            setStringError(err);

			Marshal.FreeHGlobal(struct_ptr);

			return null;
		}

		BattleBuffer buffer = (BattleBuffer)Marshal.PtrToStructure(struct_ptr, typeof(BattleBuffer));

		byte[] Buffer = new byte[buffer.size];
		Marshal.Copy(buffer.data, Buffer, 0, (int)buffer.size);

		Marshal.FreeHGlobal(struct_ptr);

		MemoryStream mTestStream = new MemoryStream(Buffer);
		SanGuo.Battle.BattleSerializer mst = new SanGuo.Battle.BattleSerializer();

		return mst.Deserialize(mTestStream, null, typeof(Form)) as Form;
	}

	/// <summary>
	/// The native side writes the NextActionType into type and the message into buffer: an Action
	/// for kNextActionType_Action, a FightEnd for the two fight ends, nothing for WaitSkill and kNull.
	/// </summary>
	public NextActionType TryGetNextAction(out object data)
	{
		data = null;
		// The native side writes a 32-bit action type here, and ReadInt32 reads it back below.
		IntPtr type_ptr = Marshal.AllocHGlobal(sizeof(int));
		IntPtr struct_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BattleBuffer)));

		IntPtr errptr = DJ_SanGuo_Battle_GetNextAction(_source, type_ptr, struct_ptr);
		if( errptr != IntPtr.Zero )
		{
			setStringError(Marshal.PtrToStringAnsi(errptr));
			Marshal.FreeHGlobal(type_ptr);
			Marshal.FreeHGlobal(struct_ptr);
			// kNull is also the error result; GetLastErr tells the two cases apart.
			return NextActionType.kNull;
		}

		NextActionType type = (NextActionType)Marshal.ReadInt32(type_ptr);
		BattleBuffer buffer = (BattleBuffer)Marshal.PtrToStructure(struct_ptr, typeof(BattleBuffer));
		byte[] Buffer = new byte[buffer.size];
		// A zero size skips the copy, so buffer.data is not read and the array stays empty.
		if (buffer.size > 0)
		{
			Marshal.Copy(buffer.data, Buffer, 0, (int)buffer.size);
		}
		Marshal.FreeHGlobal(type_ptr);
		Marshal.FreeHGlobal(struct_ptr);

		SanGuo.Battle.BattleSerializer mst = new SanGuo.Battle.BattleSerializer();
		// Only Action and the two fight-end types are deserialized; for any other type the method
		// returns with data still null.
		if (NextActionType.kNextActionType_Action == type)
		{
			data = mst.Deserialize(new MemoryStream(Buffer), null, typeof(SanGuo.Battle.Action));
		}
		else if (NextActionType.kNextActionType_OneFightEnd == type || NextActionType.kNextActionType_AllFightEnd == type)
		{
			data = mst.Deserialize(new MemoryStream(Buffer), null, typeof(FightEnd));
		}
		return type;
	}

    public void SetManual(uint unitId)
    {
        // Errors are only recorded, because the method has no return value to signal them.
        IntPtr errptr = DJ_SanGuo_Battle_SetManual(_source, unitId);
        if( errptr != IntPtr.Zero )
        {
            string err = Marshal.PtrToStringAnsi(errptr);
            setStringError(err);
            return;
        }
    }

	/// <summary>
	/// Passes the unit and skill ids straight to the native side; a failure is recorded for
	/// GetLastErr like the other calls.
	/// </summary>
	public void SelectSkill(uint unitId, uint skillId)
	{
		IntPtr errptr = DJ_SanGuo_Battle_SelectSkill(_source, unitId, skillId);
		if (errptr != IntPtr.Zero)
		{
			string err = Marshal.PtrToStringAnsi(errptr);
            setStringError(err);

            return;
		}
	}

	public void SetSelfForm(Form form)
	{
		MemoryStream writeStream = new MemoryStream();
		ProtocolSerializer ps = new ProtocolSerializer();
		// The form is serialized with ProtocolSerializer here, while the getters read with
		// BattleSerializer.
		ps.Serialize(writeStream, form);
		byte[] bf = new byte[writeStream.Length];
		// After writing, the stream position is at the end, so it is rewound before the bytes are
		// read back.
		writeStream.Seek(0, SeekOrigin.Begin);
		writeStream.Read(bf, 0, bf.Length);

		// 构造一个buffer
		BattleBuffer buffer;
		// Builds the unmanaged buffer the same way as the constructor; both blocks are freed on
		// the error path and the success path alike.
		buffer.data = Marshal.AllocHGlobal(bf.Length);
		buffer.size = (UInt64)bf.Length;
		Marshal.Copy(bf, 0, buffer.data, bf.Length);

		IntPtr struct_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(buffer));
		Marshal.StructureToPtr(buffer, struct_ptr, false);

		IntPtr errptr = DJ_SanGuo_Battle_SetSelfForm(_source, struct_ptr);
		if (errptr != IntPtr.Zero)
		{
			Marshal.FreeHGlobal(struct_ptr);
			Marshal.FreeHGlobal(buffer.data);

            string err = Marshal.PtrToStringAnsi(errptr);
            setStringError(err);

            return;
		}

		Marshal.FreeHGlobal(struct_ptr);
		Marshal.FreeHGlobal(buffer.data);
	}

	public void Rewind()
	{
		// A failure is reported only through GetLastErr; the handle is kept.
		IntPtr errptr = DJ_SanGuo_Battle_Rewind(_source);
		if (errptr != IntPtr.Zero)
		{
            string err = Marshal.PtrToStringAnsi(errptr);
            setStringError(err);
            return;
		}
    }

   private void setStringError(string err)
    {
        // Replaces any earlier unread error, so GetLastErr sees only the most recent failure; the
        // text is also written to the Unity log.
        _err = new BattleSourceErr();
        _err.type = 1;
        _err.data = err;

        UnityEngine.Debug.Log(err);
    }

	public Stats GetStats()
	{
		IntPtr struct_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BattleBuffer)));

		IntPtr errptr = DJ_SanGuo_Battle_GetStats(_source, struct_ptr);
		if( errptr != IntPtr.Zero )
		{
			string err = Marshal.PtrToStringAnsi(errptr);
            setStringError(err);

			Marshal.FreeHGlobal(struct_ptr);

			return null;
		}

		BattleBuffer buffer = (BattleBuffer)Marshal.PtrToStructure(struct_ptr, typeof(BattleBuffer));

		byte[] Buffer = new byte[buffer.size];
		Marshal.Copy(buffer.data, Buffer, 0, (int)buffer.size);

		Marshal.FreeHGlobal(struct_ptr);

		MemoryStream mTestStream = new MemoryStream(Buffer);
		SanGuo.Battle.BattleSerializer mst = new SanGuo.Battle.BattleSerializer();

		// Same pattern as GetGroundInfo, deserialized as Stats.
		return mst.Deserialize(mTestStream, null, typeof(Stats)) as Stats;
	}

    /// <summary>检测战斗代码的版本和服务器是否一致</summary>
    public bool CheckVersion()
    {
        IntPtr err = DJ_SanGuo_Battle_CheckVersion(_source);
        if (err != IntPtr.Zero)
        {
            // Any non-null return counts as a failure and yields false, with the text kept for
            // GetLastErr.
            string err_ = Marshal.PtrToStringAnsi(err);
            setStringError(err_);
            return false;
        }
        return true;
    }

    public BattleSourceErr GetLastErr()
    {
        // Hands out the stored error once and clears it, so a second call returns null until
        // another failure occurs.
        if (_err != null)
        {
            BattleSourceErr err = _err;
            _err = null;
            return err;
        }
        return null;
    }
}
}
