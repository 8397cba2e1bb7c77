/*
 * Loads the rows for a code help window, keeping a local copy in CodeStore and reading from the
 * server only when that copy is stale or missing. Search compares the date CodeStore holds with
 * the date the stored procedure reports. It returns the local table when the two match, and
 * otherwise saves the server rows and decrypts them with PerInfoProtection. GetData is the single
 * route to the server: it picks the procedure from the help ID and packs HelpParam into a
 * positional array for MainFrame.FillDataTable.
 */
using System.Diagnostics;
using Melralia.Common.Util;
using Melralia.ERPU;

namespace Melralia.Common.Forms.Help.Data {
    public class SearchCode {
        /// <summary>
        /// The server is always called first, because its reply carries the date that decides
        /// whether the local copy can be used.
        /// </summary>
        public System.Data.DataTable Search(HelpParam param) {

            CodeStore codeStore = new CodeStore();

            // 1. 서버 최종 수정일 가져오기
            string date = codeStore.GetDate(param);

            // 2. DB 최종 수정일 가져오기
            Melralia.Common.Util.ResultData resultData = this.GetData(param, date);
            Melralia.Common.Util.OutParameters outParams = resultData.OutParamsSelect;
            System.Data.DataTable dataTable = null;
            // When the reported date at [0, 0] is null, the local copy is skipped and the rows
            // from the first call are taken.
            if (outParams[0, 0] != null) {
                if (date == outParams[0, 0].ToString()) { // 서버 최종 수정일과 DB 최종 수정일이 DataTable의 존재유무에 상관없이 일치
                    Trace.WriteLine("CodeSearch : Load Local");
                    // This early return skips InformationDecryption; every table that comes from
                    // the server goes through it below.
                    dataTable = codeStore.Read(param);
                    if (dataTable != null) return dataTable; // 존재하면
                }
            }

            // 2. 갱신할 날짜가 존재하면 DB로부터 가져오기
            dataTable = (System.Data.DataTable)resultData.DataValue;
            // Only a non-empty result is saved, together with the reported date for the next
            // comparison; a null or empty result triggers a single retry.
            if (dataTable != null && dataTable.Rows.Count > 0) codeStore.Save(param, dataTable, outParams[0, 0].ToString());
            else { // 3. 다시 DB를 갱신하기 위한 호출
                Trace.WriteLine("CodeSearch : ReCall Server");
                // The retry passes the fixed string "^^" instead of the stored date; a second
                // empty result is still passed to decryption and returned.
                resultData = this.GetData(param, "^^");
                outParams = resultData.OutParamsSelect;
                dataTable = (System.Data.DataTable)resultData.DataValue;
                if (dataTable != null && dataTable.Rows.Count > 0) codeStore.Save(param, dataTable, outParams[0, 0].ToString());
            }
            PerInfoProtection perInfoProtection = new PerInfoProtection();
            System.Data.DataTable decDataTable = perInfoProtection.InformationDecryption(param, dataTable);

            return decDataTable;
        }

        /// <summary>
        /// With isMulti set, CodeStore is never used: the server is called once with the fixed date
        /// argument "--:==:--", and the result is decrypted and returned without being saved.
        /// </summary>
        public System.Data.DataTable Search(HelpParam param, bool isMulti) {
            if (isMulti) {
                Trace.WriteLine("CodeSearch : Multi Search : Load Local");
                Melralia.Common.Util.ResultData resultData = this.GetData(param, "--:==:--");
                PerInfoProtection perInfoProtection = new PerInfoProtection();
                System.Data.DataTable decDataTable = perInfoProtection.InformationDecryption(param, (System.Data.DataTable)resultData.DataValue);

                return decDataTable;
            } else return this.Search(param);
        }


        #region 컨트롤로직
        private Melralia.Common.Util.ResultData GetData(HelpParam param, string date) {
            switch (param.HelpID) {
                case HelpID.P_MA_PURGRP_SUB: case HelpID.P_MA_PURGRP_SUB1:
                case HelpID.P_MA_SALEGRP_SUB: case HelpID.P_MA_SALEGRP_SUB1:
                case HelpID.P_PU_EJTP_SUB: case HelpID.P_PU_EJTP_SUB1:
                case HelpID.P_PU_TPPO_SUB:
                case HelpID.P_PR_TPWO_SUB: case HelpID.P_PR_TPWO_SUB1:
                case HelpID.P_SA_TPSO_SUB: case HelpID.P_SA_TPSO_SUB1:
                    // For these help IDs, the login's employee number and user ID overwrite the
                    // fields on the caller's own HelpParam object.
                    param.P07_NO_EMP = Melralia.Common.Forms.Global.MainFrame.LoginInfo.EmployeeNo;
                    param.P08_ID_USER = Melralia.Common.Forms.Global.MainFrame.LoginInfo.UserID;
                    break;
            }
          // The array is positional, so its order must match the procedure's parameters; an empty
          // P27_AUTH_DEPT is sent as null.
          object[] parameter = new object[] {
                "", date
                , param.P00_HELP_ID
                , param.P00_CHILD_MODE
                , param.P01_CD_COMPANY
                , param.P02_CD_GROUP
                , param.P03_CD_BIZAREA
                , param.P04_CD_PC
                , param.P05_CD_DEPT
                , param.P06_CD_CC
                , param.P07_NO_EMP
                , param.P08_ID_USER
                , param.P09_CD_PLANT
                , param.P10_CD_CCGRP
                , param.P11_ID_MENU
                , param.P12_CD_ITEM
                , param.P13_CD_ITEMGRP
                , param.P14_CD_PARTNER
                , param.P15_CD_PURGRP
                , param.P16_CD_PURORG
                , param.P17_CD_SALEGRP
                , param.P18_CD_SALEORG
                , param.P19_CD_SL
                , param.P20_CD_WC
                , param.P20_CD_WH
                , param.P21_FG_MODULE
                , param.P22_DATE_START
                , param.P23_DATE_END
                , param.P24_MODULE_PARENT
                , param.P25_USERGRANT
                , param.P26_AUTH_BIZAREA
                , param.P27_AUTH_DEPT == string.Empty ? null : param.P27_AUTH_DEPT
                , param.P28_AUTH_PC
                , param.P31_CD_ACCT
                , param.P32_TP_ACLEVEL
                , param.P33_TP_ACSTATS
                , param.P34_CD_MNG
                , param.P35_CD_MNGD
                , param.P41_CD_FIELD1
                , param.P42_CD_FIELD2
                , param.P43_CD_FIELD3
                , param.P61_CODE1
                , param.P62_CODE2
                , param.P63_CODE3
                , param.P64_CODE4
                , param.P65_CODE5
                , param.P92_DETAIL_SEARCH_CODE
            };
            SpInfo spInfo = new SpInfo();
            spInfo.SpParamsSelect = parameter;
            // Characters 2 and 3 of the help ID name the procedure, so "P_MA_PURGRP_SUB" gives
            // "UP_HELP_MA_DETAIL_SELECT"; an ID shorter than four characters throws.
            spInfo.SpNameSelect = string.Format("UP_HELP_{0}_DETAIL_SELECT", param.P00_HELP_ID.Substring(2, 2));
            // PE and QU share the PR procedure, and SU uses CO; SA uses MA while the current
            // module is "SD".
            switch (param.P00_HELP_ID.Substring(2, 2)) {
                case "PE": case "QU": spInfo.SpNameSelect = "UP_HELP_PR_DETAIL_SELECT"; break;
                case "SA":
                    if (Melralia.Common.Forms.Global.MainFrame.CurrentModule == "SD") spInfo.SpNameSelect = "UP_HELP_MA_DETAIL_SELECT";
                    else spInfo.SpNameSelect = "UP_HELP_SA_DETAIL_SELECT";
                    break;
                case "SU": spInfo.SpNameSelect = "UP_HELP_CO_DETAIL_SELECT"; break;
            }
            spInfo.SpNameSelect = HelpGenerator.HelpAssistor.SearchCodeGetData(param, spInfo.SpNameSelect, Melralia.Common.Forms.Global.MainFrame.ServerKeyCommon);

            // This override replaces both the name and the whole array, so for this ID the date
            // argument is dropped.
            switch (param.P00_HELP_ID) {
                // 교육과정
                case "P_HR_UST_SUB1": spInfo.SpNameSelect = "UP_HR_HELP_UST_SELECT"; 
                    spInfo.SpParamsSelect = new object[] { param.P61_CODE1 }; 
                    break;
            }
            return (Melralia.Common.Util.ResultData)Melralia.Common.Forms.Global.MainFrame.FillDataTable(spInfo);

        }
        #endregion 컨트롤로직
    }
}
