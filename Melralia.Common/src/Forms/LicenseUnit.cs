using System;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 라이센스 모듈 한 건 (모듈, 수량, 만료일)
	/// </summary>
	public class LicenseUnit
	{
		/// <summary>
		/// module: 라이센스 모듈 종류 (이름이 LicenseModule 과 같은 enum)
		/// </summary>
		public LicenseUnit(Enum module, int qty, string tospEdDt, string bizNo, bool useKeylock)
		{
			Module = (LicenseModule)Enum.Parse(typeof(LicenseModule), module.ToString());
			QTY = qty;
			ExpirationDate = tospEdDt;
		}

		public LicenseModule Module { get; private set; }

		public int QTY { get; private set; }

		public string ExpirationDate { get; private set; }
	}
}
