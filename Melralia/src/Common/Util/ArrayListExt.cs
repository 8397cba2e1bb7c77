/*
 * Extends ArrayList so that indexes past the end are tolerated instead of throwing.
 */
using System;
using System.Collections;

namespace Melralia.Common.Util
{
	[Serializable]
	public class ArrayListExt : ArrayList
	{
		public ArrayListExt() : base() {}
		public ArrayListExt(ICollection c) : base(c) {}
		public ArrayListExt(int capacity) : base(capacity) {}

		private void EnsureCount(int value)
		{
			if (Count < value)
				AddRange(new object[value - Count]);
		}

		/// <summary>
		/// An index past the end is ignored, and count is clamped to the items left: removing 10
		/// items at index 3 of 5 removes 2.
		/// </summary>
		public override void RemoveRange(int index, int count)
		{
			if (index < Count)
				base.RemoveRange(index, Math.Min(count, Count - index));
		}

		public void InsertRange(int index, int count)
		{
			if (index < Count)
				InsertRange(index, new object[count]);
		}

		public override object this[int index] {
			get {
				if (index >= Count)
					return null;
				return base[index];
			}
			set {
				// Setting index 5 on a two-item list first appends four nulls.
				EnsureCount(index + 1);
				base[index] = value;
			}		
		}
	}
}
