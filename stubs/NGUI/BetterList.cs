// Stand-in for NGUI: BetterList<T>, NGUI's list type (a working list over List<T>).
using System.Collections;
using System.Collections.Generic;

public class BetterList<T> : IEnumerable<T>
{
	public delegate int CompareFunc(T left, T right);

	List<T> mList = new List<T>();

	/// <summary>
	/// Read-only here; NGUI's BetterList makes size a public, writable field.
	/// </summary>
	public int size { get { return mList.Count; } }

	public T this[int i] { get { return mList[i]; } set { mList[i] = value; } }

	public void Add(T item) { mList.Add(item); }

	public bool Remove(T item) { return mList.Remove(item); }

	public void Insert(int index, T item) { mList.Insert(index, item); }

	public void Clear() { mList.Clear(); }

	public void Sort(CompareFunc comparer) { mList.Sort((a, b) => comparer(a, b)); }

	public IEnumerator<T> GetEnumerator() { return mList.GetEnumerator(); }

	IEnumerator IEnumerable.GetEnumerator() { return mList.GetEnumerator(); }
}
