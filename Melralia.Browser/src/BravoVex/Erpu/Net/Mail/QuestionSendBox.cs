using System;
using System.Windows.Forms;

namespace Melralia.BravoVex.Erpu.Net.Mail
{
	/// <summary>
	/// 화면 캡처를 붙인 문의 메일. 메일 서비스가 설정되지 않은 설치에서는 만들 수 없다 (NotSupportedException).
	/// </summary>
	public class QuestionSendBox : Form
	{
		public QuestionSendBox()
		{
			throw new NotSupportedException("메일 서비스가 설정되지 않았습니다.");
		}

		public void SetImage(string path)
		{
		}
	}
}
