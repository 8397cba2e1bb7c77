/*
 * A fixed value for one parameter column of one action, used when the saved table lacks the column.
 */
using System;

namespace Melralia.Common.Util
{
	[Serializable]
	public class SingleValue
	{
		public ActionState Action { get; set; }
		public string ColumnName { get; set; }
		public object DefaultValue { get; set; }
	}
}
