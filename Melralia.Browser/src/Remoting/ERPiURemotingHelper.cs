/*
 * Static pass-through to a remoting service: every data method forwards its arguments to the
 * IERPiURemotingService held in _remotingServce and returns that service's result unchanged. The
 * service must be assigned through ERPiURemoingService before any call, because the methods use
 * the field without a null check and would throw NullReferenceException. RemotingURL and
 * RemotingKey are only stored here for other code to read.
 */
using System.Data;

using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Common.Forms;
using Melralia.Common.Util;

namespace Melralia.Browser.Remoting 
{
    public class ERPiURemotingHelper
    {
        /// <summary>
        /// Shared by all callers in the process; replacing it through the property redirects every
        /// later call.
        /// </summary>
        private static IERPiURemotingService _remotingServce = null;

        private static string _remotingURL;
        private static string _remotingKey;

        /// <summary>
        /// The overloads differ in whether the call is made with stored-procedure info, a procedure
        /// name with arguments, or raw query text; each is a single forwarding call.
        /// </summary>
        public static ResultData FillDataTable(SpInfo si)
        {
            ResultData resultData = _remotingServce.FillDataTable(si);
            return resultData;
        }

        public static ResultData FillDataSet(string spname, object[] obj)
        {
            ResultData resultData = _remotingServce.FillDataSet(spname, obj);
            return resultData;
        }

        public static DataSet FillDataSet(SpInfoCollection sic)
        {
            DataSet resultData = _remotingServce.FillDataSet(sic);
            return resultData;
        }
        
        public static object ExecuteScalar(SpInfo si)
        {
            object resultData = _remotingServce.ExecuteScalar(si);
            return resultData;
        }

        public static System.Data.DataSet FillDataSet(string query)
        {
            System.Data.DataSet resultData = _remotingServce.FillDataSet(query);
            return resultData;
        }

        public static System.Data.DataTable FillDataTable(string query)
        {
            System.Data.DataTable resultData = _remotingServce.FillDataTable(query);
            return resultData;
        }

        public static object ExecuteScalar(string query)
        {
            object resultData = _remotingServce.ExecuteScalar(query);
            return resultData;
        }

        /// <summary>
        /// Save has overloads for a single SpInfo and for a collection; both return the service's
        /// ResultData.
        /// </summary>
        public static ResultData Save(SpInfoCollection sic)
        {
            ResultData resultData = _remotingServce.Save(sic);
            return resultData;
        }

        public static ResultData Save(SpInfo si)
        {
            ResultData resultData = _remotingServce.Save(si);
            return resultData;
        }

        public static ResultData ExecSp(string spname, object[] obj)
        {
            ResultData resultData = _remotingServce.ExecSp(spname, obj);
            return resultData;
        }

        public static IERPiURemotingService ERPiURemoingService
        {
            get { return _remotingServce; }
            set { _remotingServce = value; }
        }

        public static string RemotingURL
        {
            get { return _remotingURL; }
            set { _remotingURL = value; }
        }

        public static string RemotingKey
        {
            get { return _remotingKey; }
            set { _remotingKey = value; }
        }
    }
}
