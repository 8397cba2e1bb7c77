/*
 * Numbers the four data actions starting at one, not zero.
 */
using System;

namespace Melralia.Common.Util
{
	[Serializable]
	public enum ActionState
	{
		Insert = 1,
		Update = 2,
		Delete = 3,
		Select = 4
	}
}
