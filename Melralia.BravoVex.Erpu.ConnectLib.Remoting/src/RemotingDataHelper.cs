/*
 * Runs database work on a remote business server instead of locally. Each override packs its
 * arguments into an object array and hands it to a RemotingDataHelperInvoker, which calls the
 * method of the same name on a remoted ComBasic component. ExecSp and both Save overloads go to
 * the transactional component at CC_CM_UseSP_TX.rem, and every other call goes to the
 * non-transactional one at CC_CM_UseSP_NTX.rem. The constructor must find the server URL in the
 * context dictionary before any call can be made.
 */
namespace Melralia.BravoVex.Erpu.ConnectLib.Remoting
{
    #region Using

    using System;
    using Melralia.Common.Util;

    #endregion

    public class RemotingDataHelper : DataHelperBase
    {
        /// <summary>
        /// Built once in the constructor and used by every call; it holds the server URL that every
        /// remote object URI is appended to.
        /// </summary>
        private RemotingDataHelperInvoker RemoteInvoker;

        internal RemotingDataHelper(DataHelperContext context)
        {
            // Without a BusinessServer entry the helper cannot be built, so a missing URL stops
            // construction instead of failing on the first call.
            if (!context.Dictionary.ContainsKey("BusinessServer"))
            {
                throw new Exception("BusinessServer is empty in dictionary!");
            }

            var BusinessServer = context.Dictionary["BusinessServer"];

            if (RemoteInvoker == null)
                RemoteInvoker = new RemotingDataHelperInvoker(context.StartupPath, BusinessServer);
        }

        public override object ExecSp(string spName, object[] parameters)
        {
            // The array is passed unchanged to reflection on the remote type, so its count and
            // order must match the remote method's parameters. The parameters array travels as one
            // nested element, which gives two arguments, not 1 + parameters.Length.
            object[] args = {spName, parameters};

            // The invoker rewrites the class name to its interface name, so this resolves the type
            // common.IComBasicTransaction in IComBasic.dll.
            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicTransaction", "CC_CM_UseSP_TX.rem",
                "ExecSp", args);
        }

        public override object ExecuteDataReader(SpInfo spInfo)
        {
            object[] args = {spInfo};

            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicNonTransaction",
                "CC_CM_UseSP_NTX.rem", "ExecuteDataReader", args);
        }

        /// <summary>
        /// Uses the same remote method name as the SpInfo overload; reflection picks the remote
        /// overload from the runtime type of the single argument.
        /// </summary>
        public override object ExecuteScalar(string cmdText)
        {
            object[] args = {cmdText};

            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicNonTransaction",
                "CC_CM_UseSP_NTX.rem", "ExecuteScalar", args);
        }

        public override object ExecuteScalar(SpInfo spInfo)
        {
            object[] args = {spInfo};

            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicNonTransaction",
                "CC_CM_UseSP_NTX.rem", "ExecuteScalar", args);
        }

        public override object FillDataTable(string cmdText)
        {
            object[] args = {cmdText};

            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicNonTransaction",
                "CC_CM_UseSP_NTX.rem", "FillDataTable", args);
        }

        public override object FillDataTable(SpInfo spInfo)
        {
            object[] args = {spInfo};

            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicNonTransaction",
                "CC_CM_UseSP_NTX.rem", "FillDataTable", args);
        }

        public override object FillDataSet(string cmdText)
        {
            object[] args = {cmdText};

            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicNonTransaction",
                "CC_CM_UseSP_NTX.rem", "FillDataSet", args);
        }

        public override object FillDataSet(string spName, object[] parameters)
        {
            object[] args = {spName, parameters};
            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicNonTransaction",
                "CC_CM_UseSP_NTX.rem", "FillDataSet", args);
        }

        public override object FillDataSet(SpInfoCollection spInfoCollection)
        {
            object[] args = {spInfoCollection};

            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicNonTransaction",
                "CC_CM_UseSP_NTX.rem", "FillDataSet", args);
        }

        public override object Save(SpInfo spInfo)
        {
            object[] args = {spInfo};

            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicTransaction", "CC_CM_UseSP_TX.rem",
                "Save", args);
        }

        public override object Save(SpInfoCollection spInfoCollection)
        {
            object[] args = {spInfoCollection};

            return RemoteInvoker.InvokeRemoteMethod("ComBasic", "common.ComBasicTransaction", "CC_CM_UseSP_TX.rem",
                "Save", args);
        }
    }
}
