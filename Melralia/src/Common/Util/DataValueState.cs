/*
 * Numbers row change states starting at one, not zero.
 */
using System;

namespace Melralia.Common.Util
{
	[Serializable]
	public enum DataValueState
	{
		Added = 1,
		Deleted = 2,
		Modified = 3,
		NoAccept = 4
	}
}
