/*
 * Per-grid flags that the grid's controllers set and read, kept as plain fields with no logic. For
 * example, OnSetupEditor sets CurrentCellNumericCol for each editor it prepares. LastCutType
 * starts as round-off.
 */
namespace Selneza.FlexGrid.Checker
{
	using System.Windows.Forms;
	using Selneza.FlexGrid.Utils;

	internal class ConfigChecker
	{
        
		/// <summary>
		/// 그리드에 바이트기반 자릿수 체크여부를 결정해준다. false : 단어기반 자릿수 체크
		/// </summary>
		public bool ByteBaseLengthCheck = false;

		/// <summary>
		/// 해당 에디터가 숫자열일 경우 true
		/// </summary>
		public bool CurrentCellNumericCol = false;


        internal bool EnabledKeyDown = true;

        internal bool PastingCell = false;

		public bool Editing = false;

		public DataConvertor.Rfg LastCutType = DataConvertor.Rfg.rfgRoundOff;

		/// <summary>
		/// 에디트 박스에서 Selection중이면 true
		/// </summary>
		internal bool IsBoxEditingSelection = false;

        public bool UserOwnerDrawCellTextFormat = false; 

	}
}
