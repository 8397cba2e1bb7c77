using System;

namespace Melralia.BravoVex.Erpu.License
{
	/// <summary>
	/// 사용권 모듈 범주 (001 회계, 002 인사, 003 물류, 004 원가)
	/// </summary>
	[Flags]
	public enum ModuleType
	{
		FI = 1,
		HR = 2,
		LO = 4,
		CA = 8
	}
}
