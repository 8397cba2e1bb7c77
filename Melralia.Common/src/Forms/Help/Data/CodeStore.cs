using System;
using System.Data;

namespace Melralia.Common.Forms.Help.Data
{
	/// <summary>
	/// 코드도움 창의 메타데이터, 코드값, 당겨온 날짜데이터를 저장할 클래스
	/// </summary>
	internal class CodeStore

	{
		/// <summary>
		/// 코드도움 창의 안에 구성 정보
		/// </summary>
		private static System.Collections.Hashtable _CodeHash = null;
		private static string _LocalDir;

		#region -> 생성자 CodeStore()

		public CodeStore()
			{
			}

		#endregion


		#region -> 서버에서 가져온 리턴값과 로컬 리턴값의 여부를 판단하는 메소드 Equal(HelpParam param, string date)
		/// <summary>
		/// 서버에서 가져온 리턴값과 로컬 리턴값의 여부를 판단하는 메소드 
		/// </summary>
		/// <param name="param">코드도움 최근 날짜 리턴값</param>
		/// <param name="date">서버에서 가져온 최근날짜</param>
		/// <returns>항상 false</returns>
		public bool Equal(HelpParam param, string date)
		{
			return false;
		}
		#endregion


		#region -> 현재의 로컬 데이터를 읽어서 반환하는 메소드 GetDate(HelpParam param)
		/// <summary>
		/// 현재의 로컬 데이터를 읽어서 반환하는 메소드
		/// </summary>
		/// <param name="param">코드도움 인자 값</param>
		/// <returns>고정된 표식 문자열</returns>
		public string GetDate(HelpParam param)
		{
			 return "^^";						
		}

		#endregion


		#region -> 해쉬값를 데이터 테이블 정보로 반환하는 메소드 Read(HelpParam param)

		 /// <summary>
		 /// 코드도움 값을 읽는 메소드
		 /// </summary>
		 /// <param name="param">코드도움 인자 값</param>
		 /// <returns>항상 null</returns>
		public DataTable Read(HelpParam param)
		{		
			return  null;			
		}
		#endregion


		#region -> 해쉬 값과 최근날짜를 해당 위치에 저장하는 메소드 Save(HelpParam param, DataTable table, string date)

		/// <summary>
		/// 해쉬 값과 최근날짜를 해당 위치에 저장하는 메소드 
		/// </summary>
		/// <param name="param">코드도움 인자 값</param>
		/// <param name="table">코드도움 리턴 값</param>
		/// <param name="date">코드도움 날짜 정보</param>
		public  void Save(HelpParam param, System.Data.DataTable table, string date)
		{
					
		}
		#endregion


		#region -> 데이터를 테이블 형식에서 string[] 형식으로 변환하는 메소드 ConvertToStringArray(DataTable table)

		 /// <summary>
		 /// 데이터를 테이블 형식에서 string[] 형식으로 변환하는 메소드 
		 /// </summary>
		 /// <param name="table">코드도움 테이블의 정보</param>
		 /// <returns>테이블의 정보를 문자열 배열로 변환한 값</returns>
		private string[,] ConvertToStringArray(DataTable table)
		{
			string[,] value = null;

			if (table != null)
			{
				int columnCount = table.Columns.Count;
				value = new string[3,columnCount];
		
				//C01 ---- 컬럼명
				//C02 ---- 형식
				//C03 ---- 데이터
				for (int i=0; i<table.Rows.Count; i++)
				{				
					for (int j=0; j<table.Columns.Count; j++)
					{
						value[0,j] = table.Columns[j].ColumnName;
						value[1,j] = table.Columns[j].DataType.ToString();
						value[2,j] = table.Rows[i][j].ToString();
					}				
				}
			}

			return value;
		}
		#endregion


		#region -> 데이터를 string[] 형식에서 테이블 형식으로 변환하는 메소드 ConvertToTable(string[,] str)

		 /// <summary>
		 /// 데이터를 string[] 형식에서 테이블 형식으로 변환하는 메소드 
		 /// </summary>
		 /// <param name="str">코드도움 테이블의 문자열의 정보</param>
		 /// <returns>변환된 테이블의 정보</returns>
		private System.Data.DataTable ConvertToTable(string[,] str)
		{			
			if(str != null)
			{
				int columnCount = str.Length / 3;
				DataTable dt = new DataTable();
			
				//C01 ---- 컬럼명
				//C02 ---- 형식			
				for(int i=0; i<columnCount; i++)
				{					
					dt.Columns.Add(str[0,i], System.Type.GetType(str[1,i]));					
				}

				DataRow dr = dt.NewRow();								

				for(int i=0; i<columnCount; i++)
				{					
					dr[str[0,i]] = str[2,i];	
				}

				dt.Rows.Add(dr);				

				return dt;
			}
			else
			{
				return null;
			}
		}
		#endregion

		public void Dispose()
		{
			_CodeHash = null;
		}
	}
}
