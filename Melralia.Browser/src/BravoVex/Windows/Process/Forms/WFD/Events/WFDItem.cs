namespace Melralia.BravoVex.Windows.Process.Forms.WFD.Events
{
	/// <summary>
	/// 업무 흐름도 항목 (화면 코드와 이름)
	/// </summary>
	public class WFDItem
	{
		public WFDItem(string itemCode, string itemName)
		{
			ItemCode = itemCode;
			ItemName = itemName;
		}

		public string ItemCode { get; private set; }
		public string ItemName { get; private set; }
	}
}
