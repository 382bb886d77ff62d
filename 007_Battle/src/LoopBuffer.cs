using System;

/// <summary>
/// Fixed-size ring buffer of bytes between the receive threads (Push) and the main loop (Pop).
/// A push that does not fit, or a pop of more bytes than are held, fails and changes nothing.
/// </summary>
public class LoopBuffer
{
    private byte[] mBuf;
    private int mHead = 0;   // next byte to pop
    private int mCount = 0;  // bytes held
    private readonly object mLock = new object();

    public LoopBuffer(int size)
    {
        mBuf = new byte[size];
    }

    public bool Push(byte[] src, int offset, int len)
    {
        lock (mLock)
        {
            if (len < 0 || len > mBuf.Length - mCount)
            {
                return false;
            }
            int tail = (mHead + mCount) % mBuf.Length;
            int first = Math.Min(len, mBuf.Length - tail);
            Buffer.BlockCopy(src, offset, mBuf, tail, first);
            Buffer.BlockCopy(src, offset + first, mBuf, 0, len - first);
            mCount += len;
            return true;
        }
    }

    public bool Pop(ref byte[] dst, int len)
    {
        lock (mLock)
        {
            if (len < 0 || len > mCount)
            {
                return false;
            }
            if (dst == null || dst.Length < len)
            {
                dst = new byte[len];
            }
            int first = Math.Min(len, mBuf.Length - mHead);
            Buffer.BlockCopy(mBuf, mHead, dst, 0, first);
            Buffer.BlockCopy(mBuf, 0, dst, first, len - first);
            mHead = (mHead + len) % mBuf.Length;
            mCount -= len;
            return true;
        }
    }

    public void Reset()
    {
        lock (mLock)
        {
            mHead = 0;
            mCount = 0;
        }
    }
}
