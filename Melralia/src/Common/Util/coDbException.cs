/*
 * A database error raised by the business server, with its error number and the extra text that
 * came with it. Numbers from 100000 up are business messages.
 */
using System;

namespace Melralia.Common.Util
{
	[Serializable]
	public class coDbException : ApplicationException
	{
		public int DbErrorNo { get; set; }
		public string DbDummyStr { get; set; }

		public coDbException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
