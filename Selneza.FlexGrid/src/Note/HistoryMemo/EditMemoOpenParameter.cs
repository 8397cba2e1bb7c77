using System;

namespace Selneza.FlexGrid.Note.HistoryMemo
{
	/// <summary>
	/// 변경내용 팝업 호출을 위한 Parameter 클래스
	/// </summary>
	public class EditMemoOpenParameter
	{
		/// <summary>
		/// 메모내용<br />
		/// 메모이력정보 조회 팝업(MemoTrackInformationForm) 에서는 해당 값이 무시됨)
		/// </summary>
		public String Content;
		/// <summary>
		/// 메모이력의 업무군
		/// </summary>
		public String Category;
		/// <summary>
		/// 메모이력의 회사코드
		/// </summary>
		public String Company;

		/// <summary>
		/// 메모이력의 키값
		/// </summary>
		public String MemoKey;

		/// <summary>
		/// 메모이력의 메모순번
		/// </summary>
		public int MemoSeq;
       
		/// <summary>
		/// 팝업의 캡션 페이지 이름으로 쓰임...
		/// </summary>
		public string FileName;
		

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="category">업무군</param>
		/// <param name="company">회사code</param>
		/// <param name="memoKey">메모이력 key</param>
		/// <param name="memoSeq">메모번호</param>
		/// <param name="filename">팝업 캡션</param>
		public EditMemoOpenParameter(String category, String company, String memoKey, int memoSeq, string filename)
		{
			this.Category = category;
			this.Company = company;
			this.MemoKey = memoKey;
			this.MemoSeq = memoSeq;
            this.FileName = filename;
		}

	}
}
