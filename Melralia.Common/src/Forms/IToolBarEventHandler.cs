using System;

namespace Melralia.Common.Forms
{
	/// <summary>
	/// 메인 도구 모음 단추를 받는 페이지. 닫기는 false 를 돌려주면 닫지 않는다.
	/// </summary>
	public interface IToolBarEventHandler
	{
		void OnToolBarSearchButtonClicked(object sender, EventArgs e);

		void OnToolBarAddButtonClicked(object sender, EventArgs e);

		void OnToolBarDeleteButtonClicked(object sender, EventArgs e);

		void OnToolBarSaveButtonClicked(object sender, EventArgs e);

		void OnToolBarPrintButtonClicked(object sender, EventArgs e);

		bool OnToolBarExitButtonClicked(object sender, EventArgs e);
	}
}
