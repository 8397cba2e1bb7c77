using System.Windows.Forms;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 공통 대화상자 (도움창, 이미지 보기 등의 바탕)
	/// </summary>
	public class CommonDialog : Form
	{
		/// <summary>
		/// 닫기 단추 (파생 폼의 InitializeComponent 가 BeginInit/EndInit 한다)
		/// </summary>
		protected PictureBox closeButton;

		public CommonDialog()
		{
			this.closeButton = new PictureBox();
		}

		/// <summary>
		/// 창 제목
		/// </summary>
		public virtual string TitleText
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		/// <summary>
		/// 제목 표시줄을 그리는지 여부
		/// </summary>
		public bool CaptionPaint { get; set; }
	}
}
