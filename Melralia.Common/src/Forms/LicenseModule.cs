using System;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 라이센스 계약 모듈
	/// </summary>
	[Flags]
	public enum LicenseModule
	{
		FI = 1,
		HR = 2,
		LO = 4,
		CA = 8
	}
}
