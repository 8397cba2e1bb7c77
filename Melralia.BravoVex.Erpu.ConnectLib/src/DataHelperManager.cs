using System;
using System.Diagnostics;
using System.Data;
using Melralia.Common.Util;

namespace Melralia.BravoVex.Erpu.ConnectLib
{
    /// <summary>
    /// 커넥션매니저 받은 데이터를 보내주는 매니저
    /// </summary>
    public class DataHelperManager
    {
        #region DataHelper 인스턴스 개게
        private static DataHelperBase _dataHelper = null;
        #endregion

        #region Observing Pattern 개체
        private static IDataObserver DataObserver { get; set; }
        #endregion

        #region Facade Pattern 생성자

        /// <summary>
        /// 커넥션 매니저를 초기화 하는 메서드
        /// </summary>
        /// <param name="context">데이터 헬퍼 객체</param>
        /// <param name="observer">데이터 헬퍼 관찰자</param>
        public static void Initialize(DataHelperContext context, IDataObserver observer)
        {
            DataHelperFactory factory = new DataHelperFactory();
            _dataHelper = factory.CreateInstance(context);
            DataObserver = observer;
        }

        #endregion

        #region Facade Pattern 메서드

        #region ExecuteNonQuery

        /// <summary>
        /// Select가 아닌 SP를 실행하여 결과값을 반환합니다.
        /// </summary>
        /// <param name="spName">실행할 SP의 이름</param>
        /// <param name="parameters">실행할 SP에서 사용할 파라미터 객체 배열</param>
        /// <returns>SP의 실행의 결과를 리턴</returns>
        /// <remarks> 조회용 SP는 DataSet을 리턴.</remarks>
        /// <example lang="CS">
        /// 
        ///  bool Result = _dataHelper.ExecuteNonQuery("uspTest".new object[]{ 1, 3 });
        /// 
        /// </example>
        public static bool ExecuteNonQuery(string spName, object[] parameters)
        {
            ResultData result = (ResultData)Save(new SpInfo() { SpNameNonQuery = spName, SpParamsNonQuery = parameters });

            return result.Result;
        }

        /// <summary>
        /// 프로시저 실행
        /// </summary>
        /// <param name="spName">프로시저 명</param>
        /// <param name="parameters">인자 배열</param>
        /// <param name="outParameters">output 파라미터</param>
        public static bool ExecuteNonQuery(string spName, object[] parameters, out object[] outParameters)
        {
            ResultData result = (ResultData)Save(new SpInfo() { SpNameNonQuery = spName, SpParamsNonQuery = parameters });

            if (result.OutParamsSelect == null || result.OutParamsSelect.Rows == null || result.OutParamsSelect.Rows.Count == 0)
                outParameters = null;
            else
            {
                outParameters = new object[result.OutParamsSelect.ColCount];
                for (int i = 0; i < result.OutParamsSelect.ColCount; i++)
                {
                    outParameters[i] = result.OutParamsSelect[0, i];
                }
            }

            return result.Result;
        }
        #endregion

        #region GetDataTable
        /// <summary>
        /// String 값의 Query문의 결과 값을 DataTable로 반환합니다.
        /// </summary>
        /// <param name="query">실행할 Query</param>
        /// <returns>Query의 실행의 결과를 DataTable로 반환합니다.</returns>
        public static DataTable GetDataTable(string query)
        {
            DataTable dataTable = (DataTable)FillDataTable(query);
            return dataTable;
        }

        /// <summary>
        /// SP의 결과 값을 DataTable로 반환합니다.
        /// </summary>
        /// <param name="spName">SP의 이름</param>
        /// <param name="parameters">실행할 SP의 파라미터 객체 배열</param>
        /// <returns>SP의 실행의 결과를 DataTable로 반환합니다.</returns>
        /// <remarks>SP의 파라미터가 존재하여야 하고 각 파라미터 객체 배열이 존재하여야 합니다.</remarks>
        /// <example lang="CS">
        /// DataTable data = _dataHelper.GetDataTable("uspTest_001", new object{ "1000", DBNull. });
        /// </example>
        public static DataTable GetDataTable(string spName, object[] parameters)
        {
            ResultData result = (ResultData)FillDataTable(new SpInfo() { SpNameSelect = spName, SpParamsSelect = parameters });
            return (DataTable)result.DataValue;
        }
        #endregion

        #region GetDataSet
        /// <summary>
        /// Query의 결과 값을 DataSet로 반환합니다.
        /// </summary>
        /// <param name="query">실행할 Query</param>
        /// <returns>실행의 결과를 DataSet로 반환합니다.</returns>
        /// <example lang="CS">
        /// DataSet data = _dataHelper.GetDataSet("SELECT * FROM B_USER");
        /// </example>
        public static DataSet GetDataSet(string query)
        {
            DataSet dataSet = (DataSet)FillDataSet(query);
            return dataSet;
        }

        /// <summary>
        /// SP의 결과 값을 DataSet로 반환합니다.
        /// </summary>
        /// <param name="spName">SP의 이름</param>
        /// <param name="parameters">실행할 SP의 파라미터 객체 배열</param>
        /// <returns>SP의 실행의 결과를 DataSet로 반환합니다.</returns>
        /// <remarks>SP의 파라미터가 존재하여야 하고 각 파라미터 객체 배열이 존재하여야 합니다.</remarks>
        /// <example lang="CS">
        /// DataSet data = _dataHelper.GetDataSet("uspTest_001", new object{ "1000", DBNull. });
        /// </example>
        public static DataSet GetDataSet(string spName, object[] parameters)
        {
            ResultData result = (ResultData)FillDataSet(spName, parameters);
            return (DataSet)result.DataValue;
        }

        /// <summary>
        /// SP들의 결과값을 DataSet로 반환합니다.
        /// </summary>
        /// <param name="spNames">SP배열</param>
        /// <param name="parameters">실행할 SP의 파라미터 객체 배열</param>
        /// <returns>SP의 실행의 결과를 DataSet로 반환합니다.</returns>
        /// <remarks>SP의 파라미터가 존재하여야 하고 각 파라미터 객체 배열이 존재하여야 합니다.</remarks>
        /// <example lang="CS">
        /// DataSet data = _dataHelper.GetDataSet(new string[]{ "uspTest_001", DBNull. }, new object{ "1000", DBNull. });
        /// </example>
        public static DataSet GetDataSet(string[] spNames, object[][] parameters)
        {
            SpInfoCollection spInfoCollection = new SpInfoCollection();
            for (int i = 0; i < spNames.Length; i++)
            {
                SpInfo spInfo = new SpInfo();
                spInfo.SpNameSelect = spNames[i];

                if (parameters != null && parameters.Length > 0)
                {
                    if (parameters[i] != null)
                        spInfo.SpParamsSelect = parameters[i];
                }

                spInfoCollection.Add(spInfo);
            }

            return (DataSet)FillDataSet(spInfoCollection);
        }

        /// <summary>
        /// SpInfoCollection에 존재하는 SP들의 결과 값을 DataSet로 반환합니다.
        /// </summary>
        /// <param name="spInfoCollection">SpInfo의 배열</param>
        /// <returns>SP들의 실행의 결과를 DataSet로 반환합니다.</returns>
        public static DataSet GetDataSet(SpInfoCollection spInfoCollection)
        {
            return (DataSet)FillDataSet(spInfoCollection);
        }
        #endregion

        #region ExecuteScalar
        /// <summary>
        /// Query를 실행하여 결과의 첫행 첫번째 열을 Object형으로 반환합니다.
        /// </summary>
        /// <param name="query">실행할 Query</param>
        /// <returns>실행된 Query의 결과의 첫행 첫번째 열을 Object형으로 반환합니다.</returns>
        public static object ExecuteScalar(string query)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.QueryString, null, query);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.ExecuteScalar(query);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }

        /// <summary>
        /// SpInfo에 들어있는 SP를 실행하여 결과의 첫행 첫번째 열을 Object형으로 반환합니다.
        /// </summary>
        /// <param name="spInfo">실행할 SP의 정보</param>
        /// <returns>실행된 SP의 결과의 첫행 첫번째 열을 Object형으로 반환합니다.</returns>
        public static object ExecuteScalar(SpInfo spInfo)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.SpInfo, null, spInfo);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.ExecuteScalar(spInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }
        #endregion

        #region ExecuteDataReader
        /// <summary>
        /// SpInfo에 들어있는 SP를 실행하여 결과를 IDataReader의 형식으로 반환합니다.
        /// </summary>
        /// <param name="spInfo">실행할 SP의 정보</param>
        /// <returns>실행된 SP의 결과를 IDataReader의 형식으로 반환합니다.</returns>
        public static object ExecuteDataReader(SpInfo spInfo)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.SpInfo, null, spInfo);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.ExecuteDataReader(spInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }
        #endregion

        #region ExecSp

        /// <summary>
        /// Store Procedure를 실행합니다.
        /// </summary>
        /// <param name="spName">실행할 SP의 이름</param>
        /// <param name="parameters">실행할 SP의 파라미터 객체 배열</param>
        /// <returns>실행된 SP의 결과를 object의 형식으로 반환합니다.</returns>
        /// <example lang="CS">
        /// object result = _dataHelper.ExecSp("uspTest_001", new object{ "1000", DBNull. });
        /// </example>
        public static object ExecSp(string spName, object[] parameters)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.Procedure, spName, parameters);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.ExecSp(spName, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }
        #endregion

        #region FillDataTable

        /// <summary>
        /// Query를 실행한 결과를 DataTable에 Fill하여 DataTable를 반환합니다.
        /// </summary>
        /// <param name="query">실행할 Query</param>
        /// <returns>실행된 Query의 결과를 DataTable에 Fill하여 object로 DataTable를 반환합니다.</returns>
        public static object FillDataTable(string query)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.QueryString, null, query);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.FillDataTable(query);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }

        /// <summary>
        /// SpInfo에 들어있는 SP를 실행한 결과를 DataTable에 Fill하여 DataTable를 반환합니다.
        /// </summary>
        /// <returns>실행된 SP의 결과를 DataTable에 Fill하여 object로 DataTable를 반환합니다.</returns>
        public static object FillDataTable(SpInfo spInfo)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.SpInfo, null, spInfo);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.FillDataTable(spInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }
        #endregion

        #region FillDataSet
        /// <summary>
        /// Query를 실행한 결과를 DataSet에 Fill하여 DataSet를 반환합니다.
        /// </summary>
        /// <param name="query">실행할 Query</param>
        /// <returns>실행된 Query의 결과를 DataSet에 Fill하여 object로 DataSet를 반환합니다.</returns>
        public static object FillDataSet(string query)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.QueryString, null, query);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.FillDataSet(query);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }

        /// <summary>
        /// SP를 실행한 결과를 DataSet에 Fill하여 DataSet를 반환합니다.
        /// </summary>
        /// <param name="spName">실행할 SP의 이름</param>
        /// <param name="parameters">실행할 SP의 파라미터 객체 배열</param>
        /// <returns>실행된 SP의 결과를 DataSet에 Fill하여 object로 DataSet를 반환합니다.</returns>
        /// <example lang="CS">
        /// DataSet data = (DataSet)_dataHelper.FillDataSet("uspTest_001", new object{ "1000", DBNull. });
        /// </example>
        public static object FillDataSet(string spName, object[] parameters)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.Procedure, spName, parameters);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.FillDataSet(spName, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }

        /// <summary>
        /// SpInfoCollection에 들어있는 SP들을 실행한 결과를 DataSet에 Fill하여 DataSet를 반환합니다.
        /// </summary>
        /// <param name="spInfoCollection">실행할 SP들의 정보</param>
        /// <returns>실행된 SP들의 결과를 DataSet에 Fill하여 object로 DataSet를 반환합니다.</returns>
        public static object FillDataSet(SpInfoCollection spInfoCollection)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.SpInfoCollection, null, spInfoCollection);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.FillDataSet(spInfoCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// SpInfo에 들어있는 SP를 실행하여 결과를 Object의 형식으로 반환합니다.
        /// </summary>
        /// <param name="spInfo">실행할 SP의 정보</param>
        /// <returns>실행된 SP의 결과를 Object의 형식으로 반환합니다.</returns>
        public static object Save(SpInfo spInfo)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.SpInfo, null, spInfo);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.Save(spInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }

        /// <summary>
        /// SpInfoCollection에 들어있는 SP들을 실행하여 결과를 Object의 형식으로 반환합니다.
        /// </summary>
        /// <param name="spInfoCollection">실행할 SP들의 정보</param>
        /// <returns>실행된 SP들의 결과를 Object의 형식으로 반환합니다.</returns>
        public static object Save(SpInfoCollection spInfoCollection)
        {
            try
            {
                DataHelperTrace.Trace(DataHelperTrace.TraceType.SpInfoCollection, null, spInfoCollection);
                DataObserver.ConnectionStart();
                DataHelperTrace.StopWatchStart();
                return _dataHelper.Save(spInfoCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataObserver.ConnectionEnd();
                DataHelperTrace.StopWatchStop();
            }
        }
        #endregion
        #endregion

    }
}
