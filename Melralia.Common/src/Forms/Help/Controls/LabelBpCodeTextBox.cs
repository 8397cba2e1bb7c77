namespace Melralia.Common.Forms.Help.Controls
{
	/// <summary>
	/// BpCodeTextBox의 Label Control
	/// </summary>
	internal partial class LabelBpCodeTextBox : LabelBoxBase
	{
	}
}
