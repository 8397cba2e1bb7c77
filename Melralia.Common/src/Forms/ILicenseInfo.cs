/*
 * Exposes licence units as a list, plus a per-page authority check.
 */
using System.Collections.Generic;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 라이센스 정보
	/// </summary>
	public interface ILicenseInfo
	{
		List<LicenseUnit> LicenseList { get; }

		bool HasAuthorityPage(string pageid);
	}
}
