/*
 * Mail window contract: give it a message, then show it modally.
 */
using System.Windows.Forms;

namespace Melralia.BravoVex.Erpu.Net.Mail
{
	public interface IMailBox
	{
		void SetMailMessage(MailMessage message);
		DialogResult ShowDialog();
	}
}
