/*
 * Button with an extra constructor that registers it in a designer container.
 */
using System.Windows.Forms;

namespace Melralia.Common.Controls
{
	/// <summary>
	/// 둥근 모서리 버튼
	/// </summary>
	public class RoundedButton : Button
	{
		public RoundedButton()
		{
		}

		public RoundedButton(System.ComponentModel.IContainer container)
		{
			// Adding the button to the container means it is disposed when the container is
			// disposed.
			container.Add(this);
		}
	}
}
