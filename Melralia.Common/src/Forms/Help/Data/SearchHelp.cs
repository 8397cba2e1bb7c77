using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using Melralia.Common.BpControls;
using Melralia.Common.BpControls.Util;
using Melralia.Common.Forms.Help;
using Melralia.Common.Util;
using Melralia.Common.Controls;
using static Melralia.Common.Forms.Help.HelpGenerator;

#region 담당
namespace Melralia.Common.Forms.Help.Data
{
	/// <summary>
	/// 도움창의 데이터(Type2 조회문) 검색 관련 기능을 모아놓은 클래스이다.
	/// 조회문, 저장, Refresh, DataStore Read 관련 메소드 포함
	/// </summary>
	public class SearchHelp
	{

		/// <summary>
		/// HelpParam을 이용하여 DataTable을 반환 (도움창 호출시)
		/// </summary>
		/// <param name="param">HelpParam</param>
		/// <returns>검색 결과를 담은 DataTable</returns>
		public DataTable Search(HelpParam param)
		{
			DataTable dt = null;

			switch(param.QueryAction)
			{
				case QueryAction.Default:			// 도움창이 호출되는 조건에 따른 조회문 호출
					if((param.HelpID).ToString().Substring(0,4).ToUpper() == "P_CA") dt = SearchRealTime(param);
					else dt = SearchLocal(param);
					break;

				case QueryAction.Check:
					dt = SearchLocal(param);		// 조회문이 DB에 1번은 실행되도록 default
					break;

				default:		// QueryAtion.RealTime
					dt = SearchRealTime(param);
					break;
			}			

			//2012-02-28 민감정보 암호화
			PerInfoProtection oPerInfoProtection = new PerInfoProtection();
			DataTable dtRtn = oPerInfoProtection.InformationDecryption(param, dt);

			return dtRtn;
		}

		/// <summary>
		/// Local Store의 검색한 Data를 반환하며, 만약 없거나 다를 경우, 
		/// App_Data의 Resource를 참고하여, DataTable을 생성후 Local Store에 저장한다.
		/// DB에서는 체크로직 1번만 수행되어짐
		/// </summary>
		/// <param name="param">HelpParam</param>
		/// <returns>Search Result</returns>
		private DataTable SearchLocal(HelpParam param)
		{
			HelpStore store = new HelpStore();
			DataTable dt = store.Read(param);				// 로컬 저장소를 참고.

			if(dt == null)
			{
				ResultData rd = GetData(param, "--:==:--");		// 서버 조회후, Store에 Save까지

				OutParameters sOutSelect = rd.OutParamsSelect;
				string sDate = null;
				
				if(sOutSelect != null) if(sOutSelect[0, 0] != null) sDate = sOutSelect[0, 0].ToString();
				dt = (DataTable)rd.DataValue;

				store.Save(param, dt, sDate);
			}

			return dt;
		}

		// 사용안함
		/// <summary>
		/// 로컬 저장소 조회 후, 로컬 저장소 데이터와 프레임웍 데이터를 비교하여 
		/// 로컬 저장소 데이터가 없거나, 다를 경우, 화면에 적재될 데이터 테이블인 
		/// Local Store의 Data를 반환 후 실행 중지. (체크모드 X)
		/// </summary>
		/// <param name="param">HelpParam</param>
		/// <returns>Search Result</returns>
		private DataTable SearchAfterCheck(HelpParam param)
		{
			DataTable dt = null;

			HelpStore store  = new HelpStore();
			string sDate = store.GetDate(param);

			ResultData rd = GetData(param, sDate);	// 서버 조회 후

			OutParameters sOutSelect = rd.OutParamsSelect;

			// 일치할 경우, 로컬 데이터는 일치하는 최신 Data므로, 로컬 데이터를 반환
			if(sDate == sOutSelect[0, 0].ToString()) dt = store.Read(param);
				// 불일치 할 경우, 프레임웍으로부터 데이터를 반환 후, 로컬 저장소에도 Save
			else
			{
				dt = (DataTable)rd.DataValue;
				store.Save(param, dt, sOutSelect[0, 0].ToString());
			}
			return dt;
		}

		/// <summary>
		/// 화면에서 Refresh 버튼 클릭시, Local Store를 Update 해준다.
		/// DB에서는 조회문이 실행됨
		/// </summary>
		/// <param name="param">HelpParam</param>
		/// <returns>Search Result</returns>
		public DataTable SearchRefresh(HelpParam param)
		{
			ResultData rd = GetData(param, "^^");

			OutParameters sOutSelect= rd.OutParamsSelect;
			DataTable dt = (DataTable)rd.DataValue;

            if (param.P92_DETAIL_SEARCH_CODE == "")
            {
                HelpStore store = new HelpStore();

                // 저장이 필요한 조건
                if (sOutSelect == null || sOutSelect.ColCount == 0 || sOutSelect.RowCount == 0) return dt;
                if (store != null && dt != null && dt.Rows.Count > 0 && sOutSelect != null) store.Save(param, dt, sOutSelect[0, 0].ToString());
            }

			return dt;
		}

		/// <summary>
		/// Framework Server Call Data Refresh
		/// DB에서는 조회문이 실행됨
		/// </summary>
		/// <param name="param">HelpParam</param>
		/// <returns>Search Result</returns>
		private DataTable SearchRealTime(HelpParam param)
		{
			ResultData rd = GetData2(param);		// 서버 조회
			OutParameters sOutSelect = rd.OutParamsSelect;

			return (DataTable)rd.DataValue;
        }

		/// <summary>
		/// 프레임웍에서 DataTable을 반환한다. SpInfo 에서는 NULL로 넘기도록 한다.
		/// </summary>
		/// <param name="param">HelpParam</param>
		/// <param name="date">18자리를 넘기는 날짜(.Net) or isnull(date, ^^)(.Com)</param>
		/// <returns>ResultData 프레임웍에서 데이터를 읽어옴</returns>
		private ResultData GetData(HelpParam param, string date)
		{
			SpInfo spInfo = new SpInfo();

			// SP Name뒤에 공통코드가 공통코드도움에 별도로 존재하기 때문에 SP 이름으로 분류해준다
			spInfo.SpNameSelect = string.Format("UP_HELP_{0}_SELECT", param.P00_HELP_ID.Substring(2,2));

			switch ( param.P00_HELP_ID.Substring(2,2) ) 
			{
				case "PE":
				case "QU":
					spInfo.SpNameSelect = "UP_HELP_PR_SELECT";
					break;
				case "SU":
					spInfo.SpNameSelect = "UP_HELP_CO_SELECT";
					break;
			}

            spInfo.SpNameSelect = HelpAssistor.SearchHelpGetData(param, spInfo.SpNameSelect, Global.MainFrame.ServerKeyCommon);

			if(spInfo.SpNameSelect.Substring(0,10) == "UP_HELP_CA")
			{
				spInfo.SpParamsSelect = new object[] {param.P00_HELP_ID, 
														 param.P00_CHILD_MODE, param.P01_CD_COMPANY, param.P02_CD_GROUP,
														 param.P03_CD_BIZAREA, param.P04_CD_PC, param.P05_CD_DEPT,
														 param.P06_CD_CC, param.P07_NO_EMP, param.P08_ID_USER, 
														 param.P09_CD_PLANT, param.P10_CD_CCGRP, param.P11_ID_MENU,
														 param.P12_CD_ITEM, param.P13_CD_ITEMGRP, param.P14_CD_PARTNER, 
														 param.P15_CD_PURGRP, param.P16_CD_PURORG, param.P17_CD_SALEGRP, 
														 param.P18_CD_SALEORG, param.P19_CD_SL, param.P20_CD_WC, param.P20_CD_WH,
														 param.P21_FG_MODULE, param.P22_DATE_START, param.P23_DATE_END, 
														 param.P24_MODULE_PARENT, param.P25_USERGRANT,param.P26_AUTH_BIZAREA,
														 param.P27_AUTH_DEPT, param.P28_AUTH_PC, param.P31_CD_ACCT,
														 param.P32_TP_ACLEVEL, param.P33_TP_ACSTATS, param.P34_CD_MNG,
														 param.P35_CD_MNGD, param.P41_CD_FIELD1, param.P42_CD_FIELD2,
														 param.P43_CD_FIELD3, param.P61_CODE1, param.P62_CODE2,
														 param.P63_CODE3, param.P64_CODE4, param.P65_CODE5, param.P92_DETAIL_SEARCH_CODE};
			}
			else
			{
				spInfo.SpParamsSelect = new object[] {"",
														 date, param.P00_HELP_ID,param.P00_CHILD_MODE, 
														 param.P01_CD_COMPANY, param.P02_CD_GROUP, param.P03_CD_BIZAREA, 
														 param.P04_CD_PC, param.P05_CD_DEPT, param.P06_CD_CC, 
														 param.P07_NO_EMP, param.P08_ID_USER, param.P09_CD_PLANT, 
														 param.P10_CD_CCGRP, param.P11_ID_MENU, param.P12_CD_ITEM, 
														 param.P13_CD_ITEMGRP, param.P14_CD_PARTNER, param.P15_CD_PURGRP,
														 param.P16_CD_PURORG, param.P17_CD_SALEGRP, param.P18_CD_SALEORG,
														 param.P19_CD_SL, param.P20_CD_WC, param.P20_CD_WH, param.P21_FG_MODULE,
														 param.P22_DATE_START, param.P23_DATE_END, param.P24_MODULE_PARENT,
														 param.P25_USERGRANT, param.P26_AUTH_BIZAREA, 
														 param.P27_AUTH_DEPT == string.Empty ? "^^" : param.P27_AUTH_DEPT, 
						 					 param.P28_AUTH_PC, param.P31_CD_ACCT, param.P32_TP_ACLEVEL,
														 param.P33_TP_ACSTATS, param.P34_CD_MNG, param.P35_CD_MNGD,
														 param.P41_CD_FIELD1, param.P42_CD_FIELD2, param.P43_CD_FIELD3,
														 param.P61_CODE1==string.Empty?null:param.P61_CODE1, param.P62_CODE2, param.P63_CODE3, 
														 param.P64_CODE4, param.P65_CODE5, param.P92_DETAIL_SEARCH_CODE };
			}

	        HelpAssistor.SearchHelpGetDataParameter(param, spInfo, Global.MainFrame.ServerKeyCommon);
			
			return (ResultData)Global.MainFrame.FillDataTable(spInfo);
		}

		private ResultData GetData2(HelpParam param)
		{
			SpInfo spInfo = new SpInfo();
			// SP Name뒤에 공통코드가 공통코드도움에 별도로 존재하기 때문에 SP 이름으로 분류해준다
			spInfo.SpNameSelect = string.Format("UP_HELP_{0}_SELECT2", param.P00_HELP_ID.Substring(2,2));

            switch (param.P00_HELP_ID.Substring(2, 2))
			{
				case "PE":
				case "QU":
					spInfo.SpNameSelect = "UP_HELP_PR_SELECT2";
					break;
				case "SU":
					spInfo.SpNameSelect = "UP_HELP_CO_SELECT2";
					break;
			}

            spInfo.SpNameSelect = HelpAssistor.SearchHelpGetData2(param, spInfo.SpNameSelect, Global.MainFrame.ServerKeyCommon);

            if (spInfo.SpNameSelect.Substring(0, 10) == "UP_HELP_CA")
			{
				spInfo.SpParamsSelect = new object[] {param.P00_HELP_ID, 
														 param.P00_CHILD_MODE, param.P01_CD_COMPANY, param.P02_CD_GROUP,
														 param.P03_CD_BIZAREA, param.P04_CD_PC, param.P05_CD_DEPT,
														 param.P06_CD_CC, param.P07_NO_EMP, param.P08_ID_USER, 
														 param.P09_CD_PLANT, param.P10_CD_CCGRP, param.P11_ID_MENU,
														 param.P12_CD_ITEM, param.P13_CD_ITEMGRP, param.P14_CD_PARTNER, 
														 param.P15_CD_PURGRP, param.P16_CD_PURORG, param.P17_CD_SALEGRP, 
														 param.P18_CD_SALEORG, param.P19_CD_SL, param.P20_CD_WC, param.P20_CD_WH,
														 param.P21_FG_MODULE, param.P22_DATE_START, param.P23_DATE_END, 
														 param.P24_MODULE_PARENT, param.P25_USERGRANT,param.P26_AUTH_BIZAREA,
														 param.P27_AUTH_DEPT, param.P28_AUTH_PC, param.P31_CD_ACCT,
														 param.P32_TP_ACLEVEL, param.P33_TP_ACSTATS, param.P34_CD_MNG,
														 param.P35_CD_MNGD, param.P41_CD_FIELD1, param.P42_CD_FIELD2,
														 param.P43_CD_FIELD3, param.P61_CODE1, param.P62_CODE2,
														 param.P63_CODE3, param.P64_CODE4, param.P65_CODE5, param.P92_DETAIL_SEARCH_CODE};
			}
			else
			{
				spInfo.SpParamsSelect = new object[] {
														 param.P00_HELP_ID,param.P00_CHILD_MODE, 
														 param.P01_CD_COMPANY, param.P02_CD_GROUP, param.P03_CD_BIZAREA, 
														 param.P04_CD_PC, param.P05_CD_DEPT, param.P06_CD_CC, 
														 param.P07_NO_EMP, param.P08_ID_USER, param.P09_CD_PLANT, 
														 param.P10_CD_CCGRP, param.P11_ID_MENU, param.P12_CD_ITEM, 
														 param.P13_CD_ITEMGRP, param.P14_CD_PARTNER, param.P15_CD_PURGRP,
														 param.P16_CD_PURORG, param.P17_CD_SALEGRP, param.P18_CD_SALEORG,
														 param.P19_CD_SL, param.P20_CD_WC, param.P20_CD_WH, param.P21_FG_MODULE,
														 param.P22_DATE_START, param.P23_DATE_END, param.P24_MODULE_PARENT,
														 param.P25_USERGRANT, param.P26_AUTH_BIZAREA, 
														 param.P27_AUTH_DEPT == string.Empty ? "^^" : param.P27_AUTH_DEPT, 
						 					 param.P28_AUTH_PC, param.P31_CD_ACCT, param.P32_TP_ACLEVEL,
														 param.P33_TP_ACSTATS, param.P34_CD_MNG, param.P35_CD_MNGD,
														 param.P41_CD_FIELD1, param.P42_CD_FIELD2, param.P43_CD_FIELD3,
														 param.P61_CODE1==string.Empty?null:param.P61_CODE1, param.P62_CODE2, param.P63_CODE3, 
														 param.P64_CODE4, param.P65_CODE5, param.P92_DETAIL_SEARCH_CODE };

				HelpAssistor.SearchHelpGetData2Parameter(param, spInfo, Global.MainFrame.ServerKeyCommon);
		}

			return (ResultData)Global.MainFrame.FillDataTable(spInfo);
		}
		#endregion 담당
	}
}
