using System.Data;
using Melralia.Common.Util;

namespace Melralia.BravoVex.Erpu.ConnectLib
{
    public abstract class DataHelperBase
    {
        #region ExecuteScalar

        public abstract object ExecuteScalar(string cmdText);

        ///<summary>
        /// Store Procedure를 실행하여 result의 첫번째 Row의 첫번째 Column 값을 반환한다.
        ///</summary>
        ///<param name="spInfo">Sp정보</param>
        ///<exception cref="DataException">에러 발생시 DataException 에러 반환</exception> 
        public abstract object ExecuteScalar(SpInfo spInfo);
        #endregion

        #region ExecuteDataReader

        public abstract object ExecuteDataReader(SpInfo spInfo);
        #endregion

        #region ExecSp

        /// <summary>
        /// Store Procedure를 실행합니다.
        /// </summary>
        /// <exception cref="DataException">에러 발생시 DataException 에러 반환</exception>
        public abstract object ExecSp(string spName, object[] parameters);
        #endregion

        #region FillDataTable

        /// <exception cref="DataException">에러 발생시 DataException 에러 반환</exception> 
        public abstract object FillDataTable(string cmdText);

        /// <exception cref="DataException">에러 발생시 DataException 에러 반환</exception> 
        public abstract object FillDataTable(SpInfo spInfo);
        #endregion

        #region FillDataSet

        /// <exception cref="DataException">에러 발생시 DataException 에러 반환</exception> 
        public abstract object FillDataSet(string cmdText);

        /// <exception cref="DataException">에러 발생시 DataException 에러 반환</exception> 
        public abstract object FillDataSet(string spName, object[] parameters);

        /// <exception cref="DataException">에러 발생시 DataException 에러 반환</exception> 
        public abstract object FillDataSet(SpInfoCollection spInfoCollection);
        #endregion

        #region Save

        /// <exception cref="DataException">에러 발생시 DataException 에러 반환</exception> 
        public abstract object Save(SpInfo spInfo);

        /// <exception cref="DataException">에러 발생시 DataException 에러 반환</exception> 
        public abstract object Save(SpInfoCollection spInfoCollection);
        #endregion
    }

}
