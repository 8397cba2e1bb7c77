/*
 * Writes Debug output describing each data call made through DataHelperManager, which calls Trace
 * first, then StopWatchStart just before the call, and StopWatchStop in its finally block. Trace
 * prints a boxed header and the call's arguments, choosing the layout by TraceType. StopWatchStop
 * prints the elapsed time and the line that closes the box. The timer lives in one static field,
 * so each start is meant to pair with exactly one stop. TraceSpInfo works out the value each
 * stored procedure parameter would carry, taking it from the company or user ID, a DataTable
 * column, or a default in SpParamsValues.
 */
using System;
using System.Diagnostics;
using System.Data;
using Melralia.Common.Util;

namespace Melralia.BravoVex.Erpu.ConnectLib
{
    class DataHelperTrace
    {
        /// <summary>
        /// Picks the branch of Trace that formats obj. The value must match obj's runtime type,
        /// because the SpInfoCollection and SpInfo branches cast directly and throw
        /// InvalidCastException otherwise.
        /// </summary>
        internal enum TraceType
        { 
            SpInfoCollection, 
            SpInfo, 
            Procedure, 
            QueryString 
        }
        /// <summary>
        /// Shared by StopWatchStart and StopWatchStop. It stays null until the first start, so
        /// calling StopWatchStop before any start throws NullReferenceException.
        /// </summary>
        internal static Stopwatch _sw = null;

        /// <summary>
        /// DB마다 실행시간을 측정할 Stopwatch를 시작하는 메서드
        /// </summary>
        internal static void StopWatchStart()
        {
            // A new instance is made on every start, so a start with no matching stop simply drops
            // the previous timer.
            _sw = new Stopwatch();
            _sw.Start();
        }

        /// <summary>
        /// StopWatch 인스턴스 실행시간을 출력하고 리셋하는 메서드 
        /// </summary>
        internal static void StopWatchStop()
        {
            // Elapsed is read after Stop and printed with TimeSpan.ToString, for example
            // 00:00:01.2345678. The line after it closes the box that Trace opened.
            _sw.Stop();
            TimeSpan ts = _sw.Elapsed;
            Debug.WriteLine(string.Format("┃실행 시간 : {0}", ts.ToString()));
            Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
            _sw.Reset();
        }

        /// <summary>
        /// Dataset을 받았을때 서버쪽에서의 trace를 담당하는 메서드 
        /// </summary>
        internal static void Trace(TraceType type, string name, object obj)
        {
            // Only the Procedure branch uses name; every other branch ignores it. A TraceType
            // value with no case prints nothing.
            switch (type)
            {
                case TraceType.SpInfoCollection:
                    #region SpInfoCollection
                    {
                        Debug.WriteLine("");
                        Debug.WriteLine("┏━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
                        Debug.WriteLine("┃─▶ Melralia.Common.Util.SpInfoCollection");
                        Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");

                        // Each entry is traced in order, and TraceSpInfo prints its own closing
                        // line, so a collection of three SpInfo objects ends with three closing
                        // lines.
                        SpInfoCollection spInfoCollection = (SpInfoCollection)obj;
                        foreach (SpInfo spInfo in spInfoCollection)
                            TraceSpInfo(spInfo);
                    }
                    #endregion
                    break;
                case TraceType.SpInfo:
                    #region SpInfo
                    {
                        Debug.WriteLine("");
                        Debug.WriteLine("┏━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
                        Debug.WriteLine("┃─▶ Melralia.Common.Util.SpInfo");
                        Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");

                        // Throws InvalidCastException when obj is not an SpInfo.
                        SpInfo spInfo = (SpInfo)obj;
                        TraceSpInfo(spInfo);
                    }
                    #endregion
                    break;
                case TraceType.Procedure:
                    #region Procedure
                    {
                        Debug.WriteLine("");
                        Debug.WriteLine("┏━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
                        Debug.WriteLine("┃─▶ Procedure");
                        Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");

                        Debug.WriteLine(string.Format("┃프로시저 명 : {0}", name));

                        // Accepts either an array or a single object. When obj is not an object[],
                        // including when it is null, it is printed as parameter 0. For example,
                        // {"1000", null} prints 파라미터[0] = 1000 and 파라미터[1] = null.
                        object[] parameters = obj as object[];
                        if (parameters == null)
                            Debug.WriteLine(string.Format("┃파라미터[0] = {0}", (obj == null) ? "null" : obj.ToString()));
                        else
                        {
                            for (int p = 0; p < parameters.Length; p++)
                                Debug.WriteLine(string.Format("┃파라미터[{0}] = {1}", p.ToString(), (parameters[p] == null) ? "null" : parameters[p].ToString()));
                        }
                        Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
                    }
                    #endregion
                    break;
                case TraceType.QueryString:
                    #region QueryString
                    {
                        Debug.WriteLine("");
                        Debug.WriteLine("┏━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
                        Debug.WriteLine("┃─▶ Query String");
                        Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");

                        // The query is formatted as is, and a null query prints as empty text.
                        Debug.WriteLine(string.Format("┃쿼리 : {0}", obj));
                        Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
                    }
                    #endregion
                    break;
            }
        }
        
        /// <summary>
        /// 서버측으로 SpInfo를 요청했을때 Trace작업을 해주는 메서드 
        /// </summary>
        private static void Trace(Type type, object obj)
        {
            #region SpInfoCollection
            // This overload dispatches on an exact Type match rather than on TraceType, so a
            // derived type falls through to the last branch. None of its branches print a closing
            // line.
            if (type == typeof(SpInfoCollection))
            {
                Debug.WriteLine("┏━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
                Debug.WriteLine("┃─▶ Melralia.Common.Util.SpInfoCollection");
                Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");

                SpInfoCollection spInfoCollection = (SpInfoCollection)obj;
                
                foreach (SpInfo spInfo in spInfoCollection)
                    TraceSpInfo(spInfo);
            }
                #endregion
            #region Sp Info
            else if (type == typeof(SpInfo))
            {
                Debug.WriteLine("┏━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
                Debug.WriteLine("┃─▶ Melralia.Common.Util.SpInfo");
                Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");

                SpInfo spInfo = (SpInfo)obj;

                TraceSpInfo(spInfo);

            }
            #endregion
            #region String
            else if (type == typeof(string))
            {
                Debug.WriteLine("\n====> Query String");
                Debug.WriteLine(string.Format("쿼리 : {0}", obj));
            }
            #endregion
            #region Procedure
            else
            {
                // Any type not matched above is treated as procedure parameters, labelled
                // 파라미터[0][p] for each element p.
                object[] parameters = obj as object[];
                if (parameters == null)
                    Debug.WriteLine(string.Format("파라미터[0] = {0}", (obj == null) ? "null" : obj.ToString()));
                else
                {
                    for (int p = 0; p < parameters.Length; p++)
                        Debug.WriteLine(string.Format("파라미터[0][{0}] = {1}", p.ToString(), (parameters[p] == null) ? "null" : parameters[p].ToString()));
                }
            }
            #endregion


        }
        
        /// <summary>
        /// SpInfo쪽 trace 작업을 해주는 메서드 
        /// </summary>
        private static void TraceSpInfo(SpInfo spInfo)
        {
            // insert,update,delete sp 파라미터
            DataTable dt = (DataTable)spInfo.DataValue;

            // Reused for every parameter and reset to null before each lookup, so a value from the
            // previous parameter cannot leak into the next one.
            object val = null;

            // The insert section prints only when an insert procedure name, its parameter names
            // and a DataTable in DataValue are all present.
            if (!string.IsNullOrEmpty(spInfo.SpNameInsert))
            {
                if (spInfo.SpParamsInsert != null)
                {
                    if (dt != null)
                    {
                        // GetChanges returns null when no row is in the given state, so the
                        // procedure name is printed only if some row is Added or Detached.
                        if (dt.GetChanges(DataRowState.Added) != null || dt.GetChanges(DataRowState.Detached) != null)
                            Debug.WriteLine(string.Format("┃sp.SpNameInsert = {0}", spInfo.SpNameInsert));
                        for (int r = 0; r < dt.Rows.Count; r++)
                        {
                            // Only new rows are traced here; rows in any other state are skipped
                            // by this loop.
                            if (dt.Rows[r].RowState == DataRowState.Detached || dt.Rows[r].RowState == DataRowState.Added)
                            {
                                for (int c = 0; c < spInfo.SpParamsInsert.Length; c++)
                                {
                                    // Parameter names are compared in upper case. CD_COMPANY is
                                    // replaced by CompanyID, and ID_INSERT or ID_UPDATE by UserID,
                                    // but only when those IDs are non-empty; otherwise the name
                                    // goes through the normal column lookup.
                                    if (!string.IsNullOrEmpty(spInfo.CompanyID) && spInfo.SpParamsInsert[c].ToUpper().Equals("CD_COMPANY"))
                                        Debug.WriteLine(string.Format("┃sp.SpParamsInsert[{0}] = {1}", c.ToString(), spInfo.CompanyID));
                                    else if (!string.IsNullOrEmpty(spInfo.UserID) && (spInfo.SpParamsInsert[c].ToUpper().Equals("ID_INSERT") || spInfo.SpParamsInsert[c].ToUpper().Equals("ID_UPDATE")))
                                        Debug.WriteLine(string.Format("┃sp.SpParamsInsert[{0}] = {1}", c.ToString(), spInfo.UserID));
                                    else
                                    {
                                        val = null;
                                        // A parameter named after a column of the table takes that
                                        // row's value. Otherwise the Insert default from
                                        // SpParamsValues is used, and when neither exists the
                                        // value prints as empty.
                                        if (dt.Columns[spInfo.SpParamsInsert[c]] != null)
                                            val = dt.Rows[r][spInfo.SpParamsInsert[c]];
                                        else
                                        {
                                            SingleValue singleValue = spInfo.SpParamsValues[ActionState.Insert, spInfo.SpParamsInsert[c]];
                                            if (singleValue != null)
                                                val = singleValue.DefaultValue;
                                        }

                                        Debug.WriteLine(string.Format("┃sp.SpParamsInsert[{0}] = {1}", c.ToString(), (val == null) ? string.Empty : val.ToString()));
                                    }
                                }
                                // A blank line separates the parameter lists of consecutive rows.
                                Debug.WriteLine(string.Empty);
                            }
                        }
                    }
                }
            }
            // Follows the same rules as the insert section, but only for rows in the Modified
            // state.
            if (!string.IsNullOrEmpty(spInfo.SpNameUpdate))
            {
                if (spInfo.SpParamsUpdate != null)
                {
                    if (dt != null)
                    {
                        if (dt.GetChanges(DataRowState.Modified) != null)
                            Debug.WriteLine(string.Format("┃sp.SpNameUpdate = {0}", spInfo.SpNameUpdate));
                        for (int r = 0; r < dt.Rows.Count; r++)
                        {
                            if (dt.Rows[r].RowState == DataRowState.Modified)
                            {
                                for (int c = 0; c < spInfo.SpParamsUpdate.Length; c++)
                                {
                                    if (!string.IsNullOrEmpty(spInfo.CompanyID) && spInfo.SpParamsUpdate[c].ToUpper().Equals("CD_COMPANY"))
                                        Debug.WriteLine(string.Format("┃sp.SpParamsUpdate[{0}] = {1}", c.ToString(), spInfo.CompanyID));
                                    else if (!string.IsNullOrEmpty(spInfo.UserID) && (spInfo.SpParamsUpdate[c].ToUpper().Equals("ID_INSERT") || spInfo.SpParamsUpdate[c].ToUpper().Equals("ID_UPDATE")))
                                        Debug.WriteLine(string.Format("┃sp.SpParamsUpdate[{0}] = {1}", c.ToString(), spInfo.UserID));
                                    else
                                    {
                                        val = null;
                                        if (dt.Columns[spInfo.SpParamsUpdate[c]] != null)
                                            val = dt.Rows[r][spInfo.SpParamsUpdate[c]];
                                        else
                                        {
                                            // The default is looked up under the Update action, so
                                            // defaults registered for other actions are not used
                                            // here.
                                            SingleValue singleValue = spInfo.SpParamsValues[ActionState.Update, spInfo.SpParamsUpdate[c]];
                                            if (singleValue != null)
                                                val = singleValue.DefaultValue;
                                        }
                                        Debug.WriteLine(string.Format("┃sp.SpParamsUpdate[{0}] = {1}", c.ToString(), (val == null) ? string.Empty : val.ToString()));
                                    }
                                }
                                Debug.WriteLine(string.Empty);
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(spInfo.SpNameDelete))
            {
                if (spInfo.SpParamsDelete != null)
                {
                    // Deleted rows are taken from a change copy of the table, and null stands for
                    // either no table or no deleted rows.
                    DataTable dtChg = (dt == null) ? null : dt.GetChanges(DataRowState.Deleted);
                    if (dtChg != null)
                    {
                        if (dtChg.Rows.Count > 0)
                        {
                            // The current values of a deleted row cannot be read. Filtering the
                            // view to Deleted exposes each row's original version instead.
                            DataView dv = dtChg.DefaultView;
                            dv.RowStateFilter = DataViewRowState.Deleted;
                            DataTable changedDt = new DataTable();
                            DataRow newRow = null;
                            Debug.WriteLine(string.Format("┃sp.SpNameDelete = {0}", spInfo.SpNameDelete));
                            // Only the column names and types are copied, which gives a plain
                            // table whose rows can be read normally.
                            foreach (DataColumn column in dtChg.Columns)
                                changedDt.Columns.Add(column.ColumnName, column.DataType);
                            // Each row of the view reads the original values of one deleted row
                            // and copies them into changedDt, which the parameter loop below then
                            // reads.
                            for (int r = 0; r < dv.Count; r++)
                            {
                                newRow = changedDt.NewRow();
                                foreach (DataColumn column in changedDt.Columns)
                                    newRow[column] = dv[r][column.ColumnName];
                                changedDt.Rows.Add(newRow);
                            }
                            for (int r = 0; r < changedDt.Rows.Count; r++)
                            {
                                for (int c = 0; c < spInfo.SpParamsDelete.Length; c++)
                                {
                                    if (!string.IsNullOrEmpty(spInfo.CompanyID) && spInfo.SpParamsDelete[c].ToUpper().Equals("CD_COMPANY"))
                                        Debug.WriteLine(string.Format("┃sp.SpParamsDelete[{0}] = {1}", c.ToString(), spInfo.CompanyID));
                                    else if (!string.IsNullOrEmpty(spInfo.UserID) && (spInfo.SpParamsDelete[c].ToUpper().Equals("ID_INSERT") || spInfo.SpParamsDelete[c].ToUpper().Equals("ID_UPDATE")))
                                        Debug.WriteLine(string.Format("┃sp.SpParamsDelete[{0}] = {1}", c.ToString(), spInfo.UserID));
                                    else
                                    {
                                        val = null;
                                        if (changedDt.Columns[spInfo.SpParamsDelete[c]] != null)
                                            val = changedDt.Rows[r][spInfo.SpParamsDelete[c]];
                                        else
                                        {
                                            // The fallback default is looked up under the Delete
                                            // action.
                                            SingleValue singleValue = spInfo.SpParamsValues[ActionState.Delete, spInfo.SpParamsDelete[c]];
                                            if (singleValue != null)
                                                val = singleValue.DefaultValue;
                                        }
                                        Debug.WriteLine(string.Format("┃sp.SpParamsDelete[{0}] = {1}", c.ToString(), (val == null) ? string.Empty : val.ToString()));
                                    }
                                }
                                Debug.WriteLine(string.Empty);
                            }
                        }
                    }
                }
            }

            // select sp 파라미터
            if (!string.IsNullOrEmpty(spInfo.SpNameSelect))
            {
                // The select procedure name is printed even when it has no parameters. A null
                // parameter prints as " null", with a leading space.
                Debug.WriteLine(string.Format("┃sp.SpNameSelect = {0}", spInfo.SpNameSelect));
                if ((object[])spInfo.SpParamsSelect != null)
                {
                    for (int i = 0; i < ((object[])spInfo.SpParamsSelect).Length; i++)
                        Debug.WriteLine(string.Format("┃sp.SpParamsSelect[{0}] = {1}", i.ToString(), (((object[])spInfo.SpParamsSelect)[i] == null) ? " null" : ((object[])spInfo.SpParamsSelect)[i].ToString()));
                }
            }

            // non query sp 파라미터
            if (!string.IsNullOrEmpty(spInfo.SpNameNonQuery))
            {
                // Non-query parameters are printed the same way as the select parameters.
                Debug.WriteLine(string.Format("┃sp.SpNameNonQuery = {0}", spInfo.SpNameNonQuery));
                if ((object[])spInfo.SpParamsNonQuery != null)
                {
                    for (int i = 0; i < ((object[])spInfo.SpParamsNonQuery).Length; i++)
                        Debug.WriteLine(string.Format("┃sp.SpParamsNonQuery[{0}] = {1}", i.ToString(), (((object[])spInfo.SpParamsNonQuery)[i] == null) ? " null" : ((object[])spInfo.SpParamsNonQuery)[i].ToString()));
                }
            }
            // This closes the box for this one SpInfo and is printed even when none of the
            // sections above wrote anything.
            Debug.WriteLine("┗━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━");
        }
    }
}
