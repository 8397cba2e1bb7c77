/*
 * Maps grid column names to pop-up help settings, one CodeHelpItem per column. Each Add overload
 * creates the dictionary on first use, builds an item from its arguments and stores it under the
 * column name. Registering a column again replaces its earlier item, so the last registration
 * wins. Contains and the indexer read the same dictionary, which exists only after the first Add.
 */
namespace Selneza.FlexGrid.CodeHelp
{
	using System.Collections.Generic;
	using Melralia.Common.Forms.Help;

	using FlexGridSystem = Selneza.FlexGrid;
	using eHELPID = Melralia.Common.Forms.Help.HelpID;
	using eSHOWHELPENUM = Selneza.FlexGrid.ShowHelpEnum;
	using eRESULTMODE = Melralia.Common.Forms.Help.ResultMode;
    internal class CodeHelpItemList
	{
		#region 클래스 내부해더.

		/// <summary>
		/// Stays null until the first Add. Keys use the default string comparer, so "CD_ITEM" and
		/// "cd_item" are two different columns.
		/// </summary>
		private Dictionary<string, CodeHelpItem> list = null;

		#endregion

		#region 헬프리스트를 Add한다.  --> public void Add(string colName, eHELPID helpID, eRESULTMODE resultMode)

		/// <summary>
		/// 헬프리스트를 Add한다.  
		/// </summary>
		/// <param name="colName">헬프가 걸릴 대상 컬럼명</param>
		/// <param name="helpID">사용될 팝업헬프의 ID</param>
		/// <param name="showHelpEnum">ID만으로 팝업명을 알수없는 도움말을 실행할때 쓰인다. CommonHelpID 열거형으로 제공된다.</param>
		/// <param name="codeValueColName">대상 컬럼이 Code|CodeName 컬럼일경우 도움말의 Code 컬럼에해당하는 부분</param>
		/// <param name="codeNameColName">대상 컬럼이 Code|CodeName 컬럼일경우 도움말의 Name 컬럼에해당하는 부분</param>
		/// <param name="deleteColNames">도움말 창에서 도움말을 선택하여 확인 버튼 클릭시 필요없는 컬럼들</param>
		/// <param name="resultMode">도움말을 찾는 방식</param>
		public void Add(string colName, eHELPID helpID,
            eSHOWHELPENUM showHelpEnum,
            string codeValueColName, string codeNameColName, string[] deleteColNames,
			eRESULTMODE resultMode)
		{
			// The dictionary is created here on first use, and the other Add overloads repeat this
			// check.
			if (this.list == null)
				this.list = new Dictionary<string, CodeHelpItem>();

            // Builds the item with one grid column for the code and one for the name, plus the
            // columns to drop after the pop-up's OK.
            CodeHelpItem codeHelpItem = new CodeHelpItem(helpID, showHelpEnum, codeValueColName, codeNameColName, deleteColNames, resultMode);

            //////컬럼에 해당 도움말을 만든다.
            // 주의 : 이미 있는 컬럼의 경우 Dictionary에서는 허용되지 않기때문에 오류가난다?????
            if (this.list.ContainsKey(colName) == true)
                this.list.Remove(colName);

			// Dictionary.Add throws ArgumentException on a duplicate key, so the old entry is
			// removed first. For example, Add("CD_ITEM", A, …) then Add("CD_ITEM", B, …) leaves
			// only B.
			this.list.Add(colName, codeHelpItem);
		}

		#endregion

		#region 헬프리스트를 Add한다.  --> public void Add(string colName, eHELPID helpID, string[] colNames, string[] deleteColNames, eRESULTMODE resultMode)

		/// <summary>
		/// 헬프리스트를 Add한다.  
		/// </summary>
		/// <param name="colName">헬프가 걸릴 대상 컬럼명</param>
		/// <param name="helpID">사용될 팝업헬프의 ID</param>
		/// <param name="showHelpEnum">ID만으로 팝업명을 알수없는 도움말을 실행할때 쓰인다. CommonHelpID 열거형으로 제공된다.</param>
		/// <param name="colNames">도움말 창에서 도움말을 선택하여 확인 버튼 클릭시 반환되어지는 대상 컬럼들을 string 배열형태로 뿌려주면 된다.</param>
		/// <param name="deleteColNames">도움말 창에서 도움말을 선택하여 확인 버튼 클릭시 필요없는 컬럼들</param>
		/// <param name="resultMode">도움말을 찾는 방식</param>
		public void Add(string colName, eHELPID helpID, eSHOWHELPENUM showHelpEnum, string[] colNames, string[] deleteColNames, eRESULTMODE resultMode)
		{
			// Passes colNames as both the target grid columns and the returned DataTable columns,
			// so each result column must share its name with a grid column. For example,
			// {"CD","NM"} is read from and written to columns of those same names.
			this.Add(colName, helpID, showHelpEnum, colNames, colNames, deleteColNames, resultMode);
		}

		#endregion

		#region 헬프리스트를 Add한다.  --> public void Add(string colName, eHELPID helpID, string[] colNames, string[] dtColNames, string[] deleteColNames, eRESULTMODE resultMode)

		/// <summary>
		/// 헬프리스트를 Add한다.  
		/// </summary>
		/// <param name="colName">헬프가 걸릴 대상 컬럼명</param>
		/// <param name="helpID">사용될 팝업헬프의 ID</param>
		/// <param name="showHelpEnum">ID만으로 팝업명을 알수없는 도움말을 실행할때 쓰인다. CommonHelpID 열거형으로 제공된다.</param>
		/// <param name="colNames">도움말 창에서 도움말을 선택하여 확인 버튼 클릭시 반환되어지는 대상 컬럼들을 string 배열형태로 뿌려주면 된다.</param>
		/// <param name="dtColNames">도움말 창에서 도움말을 선택하여 확인 버튼 클릭시 반환받는 컬럼들(DataTable)을 string 배열형태로 뿌려주면 된다.</param>
		/// <param name="deleteColNames">도움말 창에서 도움말을 선택하여 확인 버튼 클릭시 필요없는 컬럼들</param>
		/// <param name="resultMode">도움말을 찾는 방식</param>
		public void Add(string colName, eHELPID helpID, eSHOWHELPENUM showHelpEnum, string[] colNames, string[] dtColNames, string[] deleteColNames, eRESULTMODE resultMode)
		{
			if (this.list == null)
				this.list = new Dictionary<string, CodeHelpItem>();

            // Here the target columns and the returned DataTable columns may differ, and they are
            // paired by the arrays given.
            CodeHelpItem codeHelpItem = new CodeHelpItem(helpID, showHelpEnum, colNames, dtColNames, deleteColNames, resultMode);

            //////컬럼에 해당 도움말을 만든다.
            // 주의 : 이미 있는 컬럼의 경우 Dictionary에서는 허용되지 않기때문에 오류가난다?????
            if (this.list.ContainsKey(colName) == true)
                this.list.Remove(colName);

			// Same remove-then-add replacement as the other overloads.
			this.list.Add(colName, codeHelpItem);
		}

		#endregion

        /// <summary>
        /// Same as the overload above, but the help is named by a string ID instead of a HelpID
        /// value. It replaces any existing entry for the column in the same way.
        /// </summary>
        public void Add(string colName, string userHelpID, eSHOWHELPENUM showHelpEnum, string[] colNames, string[] dtColNames, string[] deleteColNames, eRESULTMODE resultMode)
        {
            if (this.list == null)
                this.list = new Dictionary<string, CodeHelpItem>();

            CodeHelpItem codeHelpItem = new CodeHelpItem(userHelpID, showHelpEnum, colNames, dtColNames, deleteColNames, resultMode);

            //////컬럼에 해당 도움말을 만든다.
            // 주의 : 이미 있는 컬럼의 경우 Dictionary에서는 허용되지 않기때문에 오류가난다?????
            if (this.list.ContainsKey(colName) == true)
                this.list.Remove(colName);

            this.list.Add(colName, codeHelpItem);
        }

		#region 해당 컬럼에 도움말이 있는지 확인한다.  --> public bool Contains(string colName)

		/// <summary>
		/// 해당 컬럼에 도움말이 있는지 확인한다.  
		/// </summary>
		/// <param name="colName">도움말이 있는지 확인하고자 하는 컬럼</param>
		/// <returns>true : 해당 컬럼에 도움말 설정, false : 해당 컬럼에 도움말 미설정</returns>
		public bool Contains(string colName)
		{
			// True only if an Add has registered this exact column name.
			return this.list != null && this.list.ContainsKey(colName);
		}

		#endregion

		#region 컬럼에 해당하는 도움말 인스턴스를 반환한다.  --> public CodeHelpItem this[string colName]

		/// <summary>
		/// 컬럼에 해당하는 도움말 인스턴스를 반환한다.  
		/// </summary>
		public CodeHelpItem this[string colName]
		{
			get
			{
				// Throws KeyNotFoundException for a column with no help, so callers check Contains
				// first.
				return this.list[colName];
			}
		}

		#endregion

	}
}
