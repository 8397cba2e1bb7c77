using System.Collections.Specialized;

namespace Melralia.BravoVex.Erpu.Net.Mail
{
	/// <summary>
	/// 보낼 메일 (첨부 파일 경로)
	/// </summary>
	public class MailMessage
	{
		private readonly StringCollection _attachmentFiles = new StringCollection();

		public StringCollection AttachmentFiles
		{
			get { return _attachmentFiles; }
		}
	}
}
