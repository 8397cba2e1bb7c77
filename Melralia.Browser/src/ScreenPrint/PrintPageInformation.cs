/*
 * Exposes each print setting as a plain property with no checks, so defaults come only from the
 * field initializers and any value, null included, is stored as given.
 */
using System.Drawing;
namespace Melralia.Browser.ScreenPrint
{	
	class PrintPageInformation
	{
		#region -- 변수선언(m_)
		/// <summary>
		/// No initializer, so Title stays null until assigned.
		/// </summary>
		private string _Title;
		private bool _ShowPageNo = true;
		private bool _ShowGuideLine = false;
		/// <summary>
		/// Every instance builds its own title and body Font objects here.
		/// </summary>
		private Font _FontTitle = new Font("굴림체", 15, FontStyle.Bold);
		private Font _FontDefault = new Font("굴림체", 9 ); 	
		private int _MarginTitleTop  = 10;
		#endregion

		#region -- 속성(Property)
		public string Title{
			get { return _Title; }
			set { _Title = value; }
		}
		public int MarginTitleTop{
			get { return _MarginTitleTop;}
			set { _MarginTitleTop = value;}
		}
		public bool ShowPageNo{
			get{ return _ShowPageNo;}
			set{ _ShowPageNo = value;}
		}
		public bool ShowGuideLine{
			get{ return _ShowGuideLine;}
			set{_ShowGuideLine = value;}
		}
		public Font FontTitle{
			get{ return _FontTitle;}
			set{_FontTitle = value;}
		}
		public Font FontDefault{
			get{return _FontDefault;}
			set{ _FontDefault =value;}
		}
		#endregion
	}
}
