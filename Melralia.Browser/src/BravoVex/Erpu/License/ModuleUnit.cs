namespace Melralia.BravoVex.Erpu.License
{
	/// <summary>
	/// 모듈 범주 하나의 사용권: 수량, 유지보수 만료일(yyyyMMdd), 사업자번호, 키락 사용
	/// </summary>
	public class ModuleUnit
	{
		public ModuleUnit(ModuleType moduleType, int qty, string tospEdDt, string bizNo, bool useKeylock)
		{
			ModuleType = moduleType;
			QTY = qty;
			TOSP_ED_DT = tospEdDt;
			BizNo = bizNo;
			UseKeylock = useKeylock;
		}

		public ModuleType ModuleType { get; private set; }
		public int QTY { get; private set; }
		public string TOSP_ED_DT { get; private set; }
		public string BizNo { get; private set; }
		public bool UseKeylock { get; private set; }
	}
}
