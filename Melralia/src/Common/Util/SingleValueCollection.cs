/*
 * The fixed parameter values of an SpInfo, found by action and column name (null when none).
 */
using System;
using System.Collections.Generic;

namespace Melralia.Common.Util
{
	[Serializable]
	public class SingleValueCollection : List<SingleValue>
	{
		public SingleValue this[ActionState action, string columnName]
		{
			get { return Find(v => v.Action == action && string.Equals(v.ColumnName, columnName, StringComparison.OrdinalIgnoreCase)); }
		}
	}
}
