/*
 * Keeps items in a binary min-heap stored in a list, where the item at index i has children at 2i
 * + 1 and 2i + 2, so the first item by the comparer is always at index 0. Push sifts a new item up
 * and Pop sifts the moved last item down, both through Swap, so each takes O(log n) steps.
 */
using System.Collections.Generic;

namespace Battle
{
    /// <summary>
    /// A binary heap: Pop returns the item that sorts first by the comparer.
    /// </summary>
    public class PriorityQueue<T>
    {
        private readonly List<T> mHeap = new List<T>();
        private readonly IComparer<T> mComparer;

        public PriorityQueue(IComparer<T> comparer)
        {
            mComparer = comparer;
        }

        public int Count { get { return mHeap.Count; } }

        public void Push(T item)
        {
            mHeap.Add(item);
            int i = mHeap.Count - 1;
            while (i > 0)
            {
                int parent = (i - 1) / 2;
                // The >= 0 test stops on ties, so an equal item stays below its parent; e.g. i = 4
                // has parent (4 - 1) / 2 = 1.
                if (mComparer.Compare(mHeap[i], mHeap[parent]) >= 0)
                {
                    break;
                }
                Swap(i, parent);
                i = parent;
            }
        }

        public T Pop()
        {
            // Callers must check Count first, because mHeap[0] throws on an empty list; with one
            // item last is 0, so the root is overwritten by itself and then removed.
            T top = mHeap[0];
            int last = mHeap.Count - 1;
            mHeap[0] = mHeap[last];
            mHeap.RemoveAt(last);
            int i = 0;
            while (true)
            {
                int left = 2 * i + 1, right = left + 1, first = i;
                if (left < mHeap.Count && mComparer.Compare(mHeap[left], mHeap[first]) < 0) first = left;
                if (right < mHeap.Count && mComparer.Compare(mHeap[right], mHeap[first]) < 0) first = right;
                if (first == i)
                {
                    break;
                }
                Swap(i, first);
                i = first;
            }
            return top;
        }

        private void Swap(int a, int b)
        {
            T tmp = mHeap[a];
            mHeap[a] = mHeap[b];
            mHeap[b] = tmp;
        }
    }
}
