using System.Windows.Forms;

namespace Melralia.BravoVex.Erpu.Forms
{
	/// <summary>
	/// 공통 폼의 바탕
	/// </summary>
	public class FormBase : Form
	{
	}
}
