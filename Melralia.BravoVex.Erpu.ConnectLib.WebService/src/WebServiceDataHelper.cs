/*
 * Implements DataHelperBase by passing every data call to a web service agent chosen when the
 * helper is built. The constructor reads the port, address and service type from the context
 * dictionary, picks the agent by type code, and starts its connection with a certificate under the
 * startup path. Each override then forwards its arguments unchanged and returns the agent's
 * result.
 */
namespace Melralia.BravoVex.Erpu.ConnectLib.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Security.Cryptography;
    using System.IO;
    using System.Web.Services;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;
    using Melralia.Common.Util;


    using Melralia.BravoVex.Erpu.ConnectLib;
    using System.Data.Common;

    using IFRS.Gateway;
    
    public class WebServiceDataHelper : DataHelperBase
    {
        /// <summary>
        /// Set only in the constructor, which throws when no agent is chosen, so the forwarding
        /// methods use it without a null check.
        /// </summary>
        private IWebServiceAgent instance = null;

        /// <summary>
        /// All three keys must be present, even when their values are empty. A null or empty port
        /// leaves the address as it is, so address svc with port 8080 becomes svc:8080, and with an
        /// empty port it stays svc. Type 0 selects WebServiceAgentJava, type 1 selects
        /// WebServiceAgentNet, and any other value throws before a connection is set up.
        /// </summary>
        internal WebServiceDataHelper(DataHelperContext context)
        {

            // CHECK DICTIONARY
            if (!context.Dictionary.ContainsKey("WSPort")) throw new Exception("WSPort is empty in dictionary!");

            // CHECK DICTIONARY
            if (!context.Dictionary.ContainsKey("IFRSWSAddress")) throw new Exception("IFRSWSAddress is empty in dictionary!");

            // CHECK DICTIONARY
            if (!context.Dictionary.ContainsKey("WebServiceType")) throw new Exception("WebServiceType is empty in dictionary!");

            // GET PORT
            string port = context.Dictionary["WSPort"];

            // GET ADDRESS
            string address = context.Dictionary["IFRSWSAddress"];

            // GET TYPE
            string type = context.Dictionary["WebServiceType"];

            // ADD PORT IF PORT USED
            string addressPort = string.IsNullOrEmpty(port) ? address : string.Format("{0}:{1}", address, port);


            // CHECK SERVICE TYPE
            switch (type)
            {
                
                case "0":

                    instance = new WebServiceAgentJava();
                    break;

                case "1":

                    instance = new WebServiceAgentNet();
                    break;

                default:
                    throw new Exception("WebServiceType is not valid!");
            }

            // INIT CONNCETION
            instance.InitConnectionWebProxy(addressPort, System.IO.Path.Combine(context.StartupPath, "Cert\\IFRS.cer"));

        }

        #region ExecSp
        public override object ExecSp(string spName, object[] parameters)
        {
            return instance.ExecSp(spName, parameters);

        }
        #endregion ExecSp

        #region ExecuteScalar
        public override object ExecuteScalar(string cmdText)
        {
            return instance.ExecuteScalar(cmdText);

        }
        public override object ExecuteScalar(SpInfo spInfo)
        {
            return instance.ExecuteScalar(spInfo);

        }
        #endregion ExecuteScalar

        #region ExecuteDataReader
        /// <summary>
        /// Not supported here: it always throws NotImplementedException, and the agent is never
        /// called.
        /// </summary>
        public override object ExecuteDataReader(SpInfo spInfo)
        {
            throw new NotImplementedException();

        }
        #endregion ExecuteDataReader

        #region FillDataTable
        public override object FillDataTable(string cmdText)
        {
            return instance.FillDataTable(cmdText);
        }

        public override object FillDataTable(SpInfo spInfo)
        {
            return instance.FillDataTable(spInfo);
        }
        #endregion FillDataTable

        #region FillDataSet
        public override object FillDataSet(string cmdText)
        {
            return instance.FillDataSet(cmdText);
            
        }

        public override object FillDataSet(string spName, object[] parameters)
        {
            return instance.FillDataSet(spName, parameters);
            
        }

        /// <summary>
        /// The whole collection goes to the agent in a single call, not one call per SpInfo.
        /// </summary>
        public override object FillDataSet(SpInfoCollection spInfoCollection)
        {
            return instance.FillDataSet(spInfoCollection);
        }
        #endregion FillDataSet

        #region Save
        public override object Save(SpInfo spInfo)
        {
            return instance.Save(spInfo);
        }

        public override object Save(SpInfoCollection spInfoCollection)
        {
            return instance.Save(spInfoCollection);

        }
        #endregion Save

    }
}
