/*
 * Runs the list query for an explorer-style help window and returns every row it yields as an
 * array. It names the procedure from the help ID and lets HelpAssistor adjust that name. It then
 * sends HelpParam as a positional array and decrypts the result with PerInfoProtection. There is
 * no local cache: each call goes to the server.
 */
using Melralia.ERPU;
using Melralia.Common.Util;

namespace Melralia.Common.Forms.Help.Data {
    public class SearchExplorer {
        public System.Data.DataRow[] GetData(Melralia.Common.Forms.Help.HelpParam param) {
            SpInfo spInfo = new SpInfo();
            // For example, "P_PE_X" gives "PE", which is redirected to "UP_HELP_PR_SELECT"; unlike
            // the detail search, SA has no module-dependent case.
            spInfo.SpNameSelect = string.Format("UP_HELP_{0}_SELECT", param.P00_HELP_ID.Substring(2, 2));
            switch (param.P00_HELP_ID.Substring(2, 2)) {
                case "PE": case "QU": spInfo.SpNameSelect = "UP_HELP_PR_SELECT"; break;
                case "SU": spInfo.SpNameSelect = "UP_HELP_CO_SELECT"; break;
            }
            spInfo.SpNameSelect = HelpGenerator.HelpAssistor.SearchExplorerGetData(param, spInfo.SpNameSelect, Melralia.Common.Forms.Global.MainFrame.ServerKeyCommon);
            // The second argument is always "^^", and an empty P27_AUTH_DEPT is also sent as "^^"
            // rather than null.
            spInfo.SpParamsSelect = new object[] {
                "", "^^", 
                param.P00_HELP_ID,
                param.P00_CHILD_MODE,
                param.P01_CD_COMPANY,
                param.P02_CD_GROUP,
                param.P03_CD_BIZAREA,
                param.P04_CD_PC,
                param.P05_CD_DEPT,
                param.P06_CD_CC,
                param.P07_NO_EMP,
                param.P08_ID_USER,
                param.P09_CD_PLANT,
                param.P10_CD_CCGRP,
                param.P11_ID_MENU,
                param.P12_CD_ITEM,
                param.P13_CD_ITEMGRP,
                param.P14_CD_PARTNER,
                param.P15_CD_PURGRP,
                param.P16_CD_PURORG,
                param.P17_CD_SALEGRP,
                param.P18_CD_SALEORG,
                param.P19_CD_SL,
                param.P20_CD_WC,
                param.P20_CD_WH,
                param.P21_FG_MODULE,
                param.P22_DATE_START,
                param.P23_DATE_END,
                param.P24_MODULE_PARENT,
                param.P25_USERGRANT,
                param.P26_AUTH_BIZAREA,
                param.P27_AUTH_DEPT == string.Empty ? "^^" : param.P27_AUTH_DEPT,
                param.P28_AUTH_PC,
                param.P31_CD_ACCT,
                param.P32_TP_ACLEVEL,
                param.P33_TP_ACSTATS,
                param.P34_CD_MNG,
                param.P35_CD_MNGD,
                param.P41_CD_FIELD1,
                param.P42_CD_FIELD2,
                param.P43_CD_FIELD3,
                param.P61_CODE1,
                param.P62_CODE2,
                param.P63_CODE3,
                param.P64_CODE4,
                param.P65_CODE5,
                param.P92_DETAIL_SEARCH_CODE
            };
            // The override replaces both the name and the whole array, so for this ID only
            // P61_CODE1 is sent.
            switch (param.P00_HELP_ID) {
                // 교육과정
                case "P_HR_UST_SUB1": spInfo.SpNameSelect = "UP_HR_HELP_UST_SELECT"; spInfo.SpParamsSelect = new object[] { param.P61_CODE1 }; break;
            }
            Melralia.Common.Util.ResultData resultData = (Melralia.Common.Util.ResultData)Melralia.Common.Forms.Global.MainFrame.FillDataTable(spInfo);
            System.Data.DataTable dataTable = (System.Data.DataTable)resultData.DataValue;

            PerInfoProtection perInfoProtection = new PerInfoProtection();
            System.Data.DataTable decDataTable = perInfoProtection.InformationDecryption(param, dataTable);

            // Select() with no filter returns all rows of the decrypted table.
            return decDataTable.Select();
        }
    }
}
