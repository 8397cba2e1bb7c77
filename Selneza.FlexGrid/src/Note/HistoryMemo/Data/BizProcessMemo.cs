/*
 * Wraps memo stored procedures behind methods that take the procedure arguments as an object
 * array. Query and write methods call Global.MainFrame.FillDataSet, read the result's public
 * DataValue property by reflection, and unwrap it to a DataTable. Insert and update then turn the
 * first cell of that table into an int. File and delete methods go through ExecSp instead and
 * return nothing from the procedure.
 */
using System;
using System.Data;
using System.Windows;
using System.Reflection;
using Melralia.Common.Forms;

namespace Selneza.FlexGrid.Note.HistoryMemo.Data
{
    /// <summary>
    /// 메모 Procedure 연결 클래스
    /// </summary>
    internal class BizProcessMemo
    {
        /// <summary>
        /// 메모 목록을 조회하는 메서드
        /// </summary>
        /// <param name="args">프로시져에 필요한 인수를 담은 배열</param>
        public DataTable SelectMemo(object[] args)
        {
            // The result is typed only as object, so the table is reached through its DataValue
            // property rather than a known type.
            object objDs = Global.MainFrame.FillDataSet("UP_COMMON_SYS_SMEMO_S", args);
            PropertyInfo fi = objDs.GetType().GetProperty("DataValue");
            // The value may be either a bare DataTable or a DataSet, and both cases are handled
            // below.
            object objDt = fi.GetValue(objDs, BindingFlags.Public, null, null, null);
            if (objDt is DataTable)
            {
                return (DataTable)objDt;
            }
            else if (objDt is DataSet)
            {
                // Only the first table of a DataSet is used; a DataSet with no tables makes this
                // indexer throw.
                return ((DataSet)objDt).Tables[0];
            }
           // Any other DataValue, including null, yields null, so callers must check before
           // reading rows.
           return null;
        }

        /// <summary>
        /// 분류별 메모 목록을 조회하는 메서드
        /// </summary>
        /// <param name="args">프로시져에 필요한 인수를 담은 배열</param>
        public DataTable SelectMemoListForCategory(object[] args)
        {
            object objDs = Global.MainFrame.FillDataSet("UP_COMMON_SYS_SMEMO_S_CATEGORY", args);
            PropertyInfo fi = objDs.GetType().GetProperty("DataValue");
            object objDt = fi.GetValue(objDs, BindingFlags.Public, null, null, null);
            if (objDt is DataTable)
            {
                return (DataTable)objDt;
            }
            else if (objDt is DataSet)
            {
                return ((DataSet)objDt).Tables[0];
            }
            return null;
        }

        /// <summary>
        /// 메모 첨부파일 목록을 조회하는 메서드
        /// </summary>
        /// <param name="args">프로시져에 필요한 인수를 담은 배열</param>
        public DataTable SelectMemoFile(object[] args)
        {
            object objDs = Global.MainFrame.FillDataSet("UP_COMMON_SYS_SMEMO_S_FILE", args);
            PropertyInfo fi = objDs.GetType().GetProperty("DataValue");
            object objDt = fi.GetValue(objDs, BindingFlags.Public, null, null, null);
            if (objDt is DataTable)
            {
                return (DataTable)objDt;
            }
            else if (objDt is DataSet)
            {
                return ((DataSet)objDt).Tables[0];
            }
            return null;
        }
        /// <summary>
        /// 메모를 등록하는 메서드
        /// </summary>
        /// <param name="args">프로시져에 필요한 인수를 담은 배열</param>
        public int InsertMemo(object[] args)
        {
            object objDs = Global.MainFrame.FillDataSet("UP_COMMON_SYS_SMEMO_I", args);
            PropertyInfo fi = objDs.GetType().GetProperty("DataValue");
            object objDt = fi.GetValue(objDs, BindingFlags.Public, null, null, null);
            DataTable dtData = null;
            if (objDt is DataTable)
            {
                dtData = (DataTable)objDt;
            }
            else if (objDt is DataSet)
            {
                dtData = ((DataSet)objDt).Tables[0];
            }

            // The procedure's answer is taken as the first column of the first row; for example, a
            // first cell of 42 returns 42, while non-numeric text makes Int32.Parse throw.
            if (dtData != null && dtData.Rows.Count > 0)
                return Int32.Parse(dtData.Rows[0][0].ToString());

            // -1 marks that no table or no row came back.
            return -1;
        }

        /// <summary>
        /// 메모를 수정하는 메서드
        /// </summary>
        /// <param name="args">프로시져에 필요한 인수를 담은 배열</param>
        public int UpdateMemo(object[] args)
        {
            object objDs = Global.MainFrame.FillDataSet("UP_COMMON_SYS_SMEMO_U", args);
            PropertyInfo fi = objDs.GetType().GetProperty("DataValue");
            object objDt = fi.GetValue(objDs, BindingFlags.Public, null, null, null);
            DataTable dtData = null;
            if (objDt is DataTable)
            {
                dtData = (DataTable)objDt;
            }
            else if (objDt is DataSet)
            {
                dtData = ((DataSet)objDt).Tables[0];
            }

            // Same rule as the insert: first cell parsed as int, otherwise -1 below.
            if (dtData != null && dtData.Rows.Count > 0)
                return Int32.Parse(dtData.Rows[0][0].ToString());

            return -1;
        }

        public int UpdateFile(object[] args)
        {
            // ExecSp's outcome is not read, so this method returns -1 whatever the procedure does.
            Global.MainFrame.ExecSp("USP_COMMON_SYS_MEMO_INSERT_FILE", args);
            return -1;
        }
        /// <summary>
        /// 메모를 삭제하는 메서드
        /// </summary>
        /// <param name="args">프로시져에 필요한 인수를 담은 배열</param>
        public void DeleteMemo(object[] args)
        {
            // No result is returned, so the caller cannot tell from this method how many rows were
            // removed.
            Global.MainFrame.ExecSp("UP_COMMON_SYS_SMEMO_D", args);
        }
		public void DeleteMemoSeq(object[] args)
		{
			// Runs a separate procedure from DeleteMemo with the caller's argument array passed
			// through unchanged.
			Global.MainFrame.ExecSp("USP_COMMON_SYS_SMEMO_DELETE_SEQ", args);
		}
	}
}
