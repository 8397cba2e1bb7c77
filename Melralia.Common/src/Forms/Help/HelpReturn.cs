using System;
using System.Windows.Forms;
using System.Data;

namespace Melralia.Common.Forms.Help
{
    /// <summary>
    /// 반환된 도움창 결과를 담아두는 class이다.
    /// QueryWhereIn을 이용하여 Where문에서 In절에 사용하도록 도와준다
    /// QueryWhereIn을 이용하여 In절을 사용할시 StringBuilder에 Builder를 사용하는 것을 권장한다
    /// </summary>
    public class HelpReturn
    {
        #region Private 변수

        private DataRow[] _Rows;
        private string _CodeValue;
        private string _CodeName;
        private string _Etc1;
        private string _Etc2;
        private DialogResult _DialogResult;
        private HelpID _HelpID;
        #endregion

        #region Internal 변수
        internal bool FailSlowMode = false;
        #endregion

        #region Public 변수
        public string _userHelpID;
		#endregion

        #region Constructor, Destructor
        public HelpReturn(HelpID helpid)
        {
            _HelpID = helpid;
            _DialogResult = DialogResult.Cancel;
            _userHelpID = string.Empty;	
        }
		#endregion

		#region Private Method

		/// <summary>
		/// IN문을 위한 Value를 Rows로 구하여 반환한다.
		/// </summary>
		/// <param name="index">index = 0 : ValueMember INDEX = 1 : DisplayMember</param>
		/// <returns></returns>
		private string QueryWhereIn(int index)
		{
			string returnQuery = "";

			if(_Rows != null)
			{
				string[] str = HelpDataControler.GetComboField(this.HelpID);			
				for(int i = 0; i < _Rows.Length; i++)
				{					
					returnQuery += _Rows[i][str[index]] + "|";
				}
			}
			return returnQuery;
		}
		#endregion

		#region Public Method
		/// <summary>
		/// 도움창 결과 DataTable이 가지고 있는 필드의 목록이다.
		/// </summary>
		public void ConfirmField()
		{
			if(this.DataTable == null)
			{
				Global.MainFrame.ShowMessage("데이터 테이블이 존재하지 않습니다.");
			}
			else
			{
				string msg = Global.MainFrame.GetMessageDictionaryItem("■■  현재 테이블의 DataColumn Name  ■■");
				msg += "\n";
				msg += string.Format( "총 컬럼수 : {0}", this.DataTable.Columns.Count.ToString() );
				msg += "\n";

				int enterCnt = 0;
				foreach(DataColumn col in this.DataTable.Columns)
				{
					msg += "[ " + col.ColumnName + " ] ";
					if(enterCnt == 4)
					{
						enterCnt = 0;
						msg += "\n";
					}
					else
						enterCnt++;
				}
				
				Global.MainFrame.ShowMessage(msg);
			}
		}

		#endregion
		#region Properties

		/// <summary>
		/// 도움창 Row
		/// </summary>
		public DataRow[] Rows
		{
			get{ return _Rows; }
			set{ _Rows = value; }
		}

		/// <summary>
		/// 도움창 Code
		/// </summary>
		public string CodeValue
		{
			get{ return _CodeValue; }
			set{ _CodeValue = value; }
		}

		/// <summary>
		/// 도움창 CodeName
		/// </summary>
		public string CodeName
		{
			get{ return _CodeName; }
			set{ _CodeName = value; }
		}

		/// <summary>
		/// DialogResult값
		/// </summary>
		public DialogResult DialogResult
		{
			get{ return _DialogResult; }
			set{ _DialogResult = value; }
		}


		/// <summary>
		/// DataTable
		/// </summary>
		public DataTable DataTable
		{
			get
			{
                if (FailSlowMode)
                    return null;

				if(_Rows != null)
				{
					if(_Rows.Length != 0)
						return _Rows[0].Table;	
				}
				return null;
			}
		}
		/// <summary>
		/// 도움창 기타정보1
		/// </summary>
		public string Etc1
		{
			get{ return _Etc1; }
			set{ _Etc1 = value; }
		}
		/// <summary>
		/// 도움창 기타정보2
		/// </summary>
		public string Etc2
		{
			get{ return _Etc2; }
			set{ _Etc2 = value; }
		}
		/// <summary>
		/// 도움창 ID
		/// </summary>
		public HelpID HelpID
		{
			get{ return _HelpID; }
			set{ _HelpID = value; }
		}
		/// <summary>
		/// 도움창 Row Count
		/// </summary>
		public int RowCount
		{
			get
			{ 
				if( _Rows == null || _Rows.Length == 0) 
					return 0; 
				return _Rows.Length;
			}
		}
		/// <summary>
		/// Client에서 결과 Return시 Help ID를 삽입하도록 설정함
		/// </summary>
        public string UserHelpID
		{
			get { return _userHelpID; }
			set { _userHelpID = value; }
		}
		/// <summary>
		///  WHERE + IN ( 쿼리 ) 을 사용할 경우 PARAMETER 문의 ','문자를 치환하기 위해 사용됨
		/// </summary>
		public string QueryWhereIn_WithValueMember
		{
			get
			{
				string returnQuery = "";
				if( _Rows != null )
				{
					string[] str = HelpDataControler.GetComboField( this.HelpID );			
					for(int i=0;i<_Rows.Length;i++)	
					{
						returnQuery += "'" + _Rows[i][str[0]].ToString().Replace("'", "''") + "'";
						if( !( ( i+1 ) == _Rows.Length) )
							returnQuery += ", ";
					}
				}
				return returnQuery;
			}
		}		

		/// <summary>
		/// '|'로 구분하여 codeValue를 리턴
		/// </summary>
		public string QueryWhereIn_Pipe		{get { return QueryWhereIn(0);}}

		/// <summary>
		/// '|'로 구분하여 codeName를 리턴
		/// </summary>
		public string QueryWhereIn_PipeDisplayMember{get { return QueryWhereIn(1);}}

		/// <summary>
		/// ';'로 구분하여 codeValue를 리턴 , 컨트롤의 프로퍼티 예약어때문에 앞에 _처리
		/// </summary> 
		public string QueryWhereIn_Semi		
		{
			get
			{
				string returnQuery = "";

				if(_Rows != null)
				{
					string[] str = HelpDataControler.GetComboField(this.HelpID);			
					for(int i = 0; i < _Rows.Length; i++)
					{					
						returnQuery += _Rows[i][str[0]].ToString() + ";";
					}
				}
				return returnQuery;
			}
		}

		#endregion
	}
}
