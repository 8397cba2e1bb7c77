/*
 * Several SpInfo sent in one call; the results come back in the same order.
 */
using System;
using System.Collections.Generic;

namespace Melralia.Common.Util
{
	[Serializable]
	public class SpInfoCollection : List<SpInfo>
	{
	}
}
