/*
 * Sends database requests to a Java web service through a generated proxy and turns the XML
 * replies into ADO.NET data. JavaConvert builds the request side: each argument becomes a param
 * element under a root element. It also parses replies, where every root/datatable node carries
 * scheme column definitions and data rows, into a DataTable or a DataSet. WebServiceAgentJava
 * keeps one proxy field that InitConnectionWebProxy must set before any call. Until then, and
 * again after CloseConnectionProxy, every query, fill, save and invoke method returns null. File
 * operations and the array-based Invoke overloads throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Melralia.BravoVex.Erpu.ConnectLib.WebService.EFISJava;
using Melralia.Common.Util;

namespace Melralia.BravoVex.Erpu.ConnectLib.WebService
{
    /// <summary>
    /// Static helpers that convert argument arrays into request XML and reply XML into DataTable or
    /// DataSet objects.
    /// </summary>
    internal class JavaConvert
    {
        #region InputParameters
        /// <summary>
        /// 인자값을 xml로 파싱
        /// <Param value="stringValue" />
        /// </summary>
        public static string InputParameters(object[] args)
        {
            // Builds one root element with one param element per argument, in argument order; for
            // example, args {5, null, "A"} produce value attributes "5", "", "A".
            XmlDocument doc = new XmlDocument();
            XmlNode rootNode = doc.CreateNode(XmlNodeType.Element, "root", "");
            doc.AppendChild(rootNode);

            if (args != null && args.Length > 0)
            {
                object arg;
                string key;
                XmlNode node;
                XmlAttribute attr;
                foreach (object obj in args)
                {
                    arg = obj;
                    // A null argument becomes an empty string, so null and "" produce the same
                    // param element.
                    key = arg == null ? string.Empty : arg.ToString();
                    node = doc.CreateNode(XmlNodeType.Element, "param", "");
                    attr = doc.CreateAttribute("value");
                    attr.InnerText = key;
                    node.Attributes.Append(attr);
                    rootNode.AppendChild(node);
                }
                // The declaration is added only when there is at least one argument, so null or
                // empty args return just the bare root element.
                XmlDeclaration xmlDecl = doc.CreateXmlDeclaration("1.0", "euc-kr", null);
                doc.InsertBefore(xmlDecl, rootNode);
            }
            // InnerXml returns the markup as a string, with the declaration first when one was
            // inserted before the root.
            return doc.InnerXml;
        } 
        #endregion

        #region ToData
        /// <summary>
        /// Returns null when there is no root/datatable node, a DataTable for exactly one, and a
        /// DataSet for two or more. Any exception while loading or filling, such as a missing name
        /// attribute or a value that cannot convert to its column type, also yields null, so
        /// callers cannot tell a failed parse from an empty reply.
        /// </summary>
        public static object ToData(string xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // A null resolver keeps external resources referenced by the reply from being
                // fetched while loading.
                doc.XmlResolver = null;
                doc.LoadXml(xml);
                XmlNodeList nodes = doc.SelectNodes("root/datatable");
                if (nodes.Count == 0)
                    return null;
                else if (nodes.Count == 1)
                    return ToDataTable(nodes[0]);
                else
                    return ToDataSet(nodes);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Works in two passes: it first collects scheme/element name-to-type pairs into a
        /// dictionary, where a repeated name keeps the last type, then creates the columns and adds
        /// one row per data/table node.
        /// </summary>
        private static DataTable ToDataTable(XmlNode parent)
        {
            XmlNodeList nodesScheme = parent.SelectNodes("scheme/element");
            Dictionary<string, string> schemes = new Dictionary<string, string>();
            string name, type;
            foreach (XmlNode node in nodesScheme)
            {
                // A scheme element without a name or type attribute throws here, and ToData's
                // catch turns that into a null result.
                name = node.Attributes["name"].InnerText;
                type = node.Attributes["type"].InnerText;
                schemes[name] = type;
            }
            DataTable table = new DataTable();
            // A single table is always named "Table1", the same name ToDataSet gives its first
            // table.
            table.TableName = "Table1";
            DataColumn col;
            foreach (string key in schemes.Keys)
            {
                col = new DataColumn(key, GetDBType(schemes[key]));
                table.Columns.Add(col);
            }

            XmlNodeList nodes = parent.SelectNodes("data/table");
            DataRow row;
            XmlNodeList nodesElement;
            string dval;
            foreach (XmlNode node in nodes)
            {
                row = table.NewRow();
                nodesElement = node.SelectNodes("element");
                foreach (XmlNode nodeElement in nodesElement)
                {
                    name = nodeElement.Attributes["name"].InnerText;
                    // Elements naming a column absent from the scheme are skipped, and columns
                    // that get no element stay DBNull in the new row.
                    if (!schemes.ContainsKey(name))
                        continue;
                    dval = nodeElement.Attributes["value"].InnerText;
                    // Only the literal text "null" marks a database null. Any other text,
                    // including "", is assigned as a string and converted by DataTable to the
                    // column type. For example, "12" in an int column stores 12, while "" in an
                    // int column throws, which makes ToData return null.
                    if (dval == "null")
                        row[name] = DBNull.Value;
                    else
                        row[name] = dval;
                }
                table.Rows.Add(row);
            }

            // Marks all rows Unchanged so the returned table carries no pending inserts.
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// Repeats ToDataTable's parsing for each datatable node, each with its own scheme
        /// dictionary. Tables get sequential names from counter i in document order.
        /// </summary>
        private static DataSet ToDataSet(XmlNodeList parent)
        {
            DataSet ds = new DataSet();
            int i = 1;
            XmlNodeList nodesScheme;
            Dictionary<string, string> schemes;
            string name, type;
            DataTable table;
            DataColumn col;
            XmlNodeList nodes;
            DataRow row;
            XmlNodeList nodesElement;
            string dval;
            foreach (XmlNode parndoe in parent)
            {
                nodesScheme = parndoe.SelectNodes("scheme/element");
                schemes = new Dictionary<string, string>();
                foreach (XmlNode node in nodesScheme)
                {
                    name = node.Attributes["name"].InnerText;
                    type = node.Attributes["type"].InnerText;
                    schemes[name] = type;
                }
                table = new DataTable();
                // For example, the third datatable node becomes "Table3".
                table.TableName = string.Format("Table{0}", i);
                foreach (string key in schemes.Keys)
                {
                    col = new DataColumn(key, GetDBType(schemes[key]));
                    table.Columns.Add(col);
                }

                nodes = parndoe.SelectNodes("data/table");
                foreach (XmlNode node in nodes)
                {
                    row = table.NewRow();
                    nodesElement = node.SelectNodes("element");
                    foreach (XmlNode nodeElement in nodesElement)
                    {
                        name = nodeElement.Attributes["name"].InnerText;
                        if (!schemes.ContainsKey(name))
                            continue;
                        dval = nodeElement.Attributes["value"].InnerText;
                        if (dval == "null")
                            row[name] = DBNull.Value;
                        else
                            row[name] = dval;
                    }
                    table.Rows.Add(row);
                }
                ds.Tables.Add(table);
                i++;
            }

            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Erp Xml 타입을 DB 타입으로 변환
        /// </summary>
        private static Type GetDBType(string type)
        {
            // Lowercasing makes matching case-insensitive, so "NUMBER" maps to decimal and
            // "SmallInt" to int. Unrecognised types fall back to string, as "long" does
            // explicitly.
            switch (type.ToLower())
            {
                case "long":
                    return typeof(string);
                case "integer":
                case "int":
                case "smallint":
                    return typeof(int);
                case "number":
                    return typeof(decimal);
                case "date":
                    return typeof(DateTime);
                default:
                    return typeof(string);
            }
        }

        /// <summary>
        /// Reads scheme and rows from the DataValue/datatable path and returns null when no scheme
        /// elements exist. Unlike ToDataTable, it leaves TableName empty and does not turn "null"
        /// into DBNull.
        /// </summary>
        private static DataTable GetDataTable(XmlNode parent)
        {
            // scheme
            XmlNodeList nodes = parent.SelectNodes("DataValue/datatable/scheme/element");
            Dictionary<string, string> schemes = new Dictionary<string, string>();
            XmlNode node;
            string name, type;
            if (nodes != null && nodes.Count != 0)
            {
                foreach (XmlNode item in nodes)
                {
                    node = item;
                    name = node.Attributes["name"].InnerText;
                    type = node.Attributes["type"].InnerText;
                    schemes[name] = type;
                }
            }
            else
                return null;

            DataTable data = new DataTable();
            DataColumn col;
            foreach (string key in schemes.Keys)
            {
                col = new DataColumn(key, GetDBType(schemes[key]));
                data.Columns.Add(col);
            }
            data.AcceptChanges();

            nodes = parent.SelectNodes("DataValue/datatable/data/table");
            if (nodes != null && nodes.Count != 0)
            {
                DataRow row;
                XmlNodeList nodesElement;
                foreach (XmlNode item in nodes)
                {
                    node = item;
                    row = data.NewRow();
                    nodesElement = node.SelectNodes("element");
                    foreach (XmlNode item2 in nodesElement)
                    {
                        node = item2;
                        name = node.Attributes["name"].InnerText;
                        if (!schemes.ContainsKey(name))
                            continue;
                        // The value text is assigned as-is, so "null" is stored or converted like
                        // any other text.
                        row[name] = node.Attributes["value"].InnerText;
                    }
                    data.Rows.Add(row);
                }
            }
            data.AcceptChanges();
            return data;
        }
        #endregion
    }

    /// <summary>
    /// Implements IWebServiceAgent over the generated proxy. Each method serializes its input,
    /// calls one proxy operation and converts the XML reply.
    /// </summary>
    internal class WebServiceAgentJava : IWebServiceAgent
    {
        /// <summary>
        /// Created by InitConnectionWebProxy and disposed and cleared by CloseConnectionProxy;
        /// while it is null, every data call returns null.
        /// </summary>
        private WSDelegateServiceImplService _webService;

        public WebServiceAgentJava()
        {
            this._webService = null;
        }

        #region ExecSp
        /// <summary>
        /// Single SP를 호출한다.
        /// </summary>
        public ResultData ExecSp(string spName, object[] parameters)
        {
            // Returns a result only when the reply converts into exactly one ResultData; zero or
            // several results give null.
            if (_webService != null)
            {
                string sParam = JavaConvert.InputParameters(parameters);
                string sData = _webService.executeDataToResult(spName, sParam);
                if (sData == null)
                    return null;
                ResultData[] resultDatas = DataConvert.ToResultData(sData);
                if (resultDatas.Length == 1)
                {
                    return resultDatas[0];
                }
            }
            return null;
        }
        #endregion

        #region ExecuteScalar
        public object ExecuteScalar(string cmdText)
        {
            if (_webService != null)
            {
                string sData = _webService.executeQuery(cmdText);
                if (sData == null)
                    return null;
                // A reply with several datatables parses to a DataSet, so the as-cast yields null
                // and the method returns null.
                DataTable dt = JavaConvert.ToData(sData) as DataTable;
                if (dt != null && dt.Rows.Count > 0)
                {
                    // A database null in the first cell comes back as DBNull.Value, not null.
                    return dt.Rows[0][0];
                }
            }
            return null;
        }

        public object ExecuteScalar(SpInfo spInfo)
        {
            if (_webService != null)
            {
                string sXml = DataConvert.SpInfoToXml(spInfo);
                string sData = _webService.executeSPInfo(sXml);
                if (sData == null)
                    return null;
                ResultData[] resultDatas = DataConvert.ToResultData(sData);
                // Requires exactly one ResultData whose DataValue is a DataTable with at least one
                // row; otherwise the result is null.
                if (resultDatas.Length == 1 && resultDatas[0].DataValue is DataTable &&
                    ((DataTable)resultDatas[0].DataValue).Rows.Count > 0)
                {
                    return ((DataTable)resultDatas[0].DataValue).Rows[0][0];
                }
            }
            return null;
        }
        #endregion

        #region FillDataTable
        public object FillDataTable(string cmdText)
        {
            if (_webService != null)
            {
                string sData = _webService.executeQuery(cmdText);
                if (sData == null)
                    return null;
                object obj = JavaConvert.ToData(sData);
                // A multi-table reply parses to a DataSet and gives null, not its first table.
                if (obj is DataTable)
                    return obj as DataTable;
            }
            return null;
        }

        public object FillDataTable(SpInfo spInfo)
        {
            if (_webService != null)
            {
                string sXml = DataConvert.SpInfoToXml(spInfo);
                string sData = _webService.executeSPInfo(sXml);
                if (sData == null)
                    return null;
                // Returns the first ResultData wrapper itself, not its DataValue, and ignores any
                // further results.
                ResultData[] resultDatas = DataConvert.ToResultData(sData, true);
                if (resultDatas.Length > 0)
                    return resultDatas[0];
            }
            return null;
        } 
        #endregion

        #region FillDataSet
        public object FillDataSet(string cmdText)
        {
            if (_webService != null)
            {
                string sData = _webService.executeQuery(cmdText);
                if (sData == null)
                    return null;
                // A single-table reply is wrapped in a new DataSet, keeping its name "Table1", so
                // any parsable reply comes back as a DataSet.
                object obj = JavaConvert.ToData(sData);
                if (obj is DataSet)
                    return obj as DataSet;
                else if (obj is DataTable)
                {
                    DataSet ds = new DataSet();
                    ds.Tables.Add(obj as DataTable);
                    return ds;
                }
            }
            return null;
        }

        public object FillDataSet(string spName, object[] oParams)
        {
            if (_webService != null)
            {
                string sParam = JavaConvert.InputParameters(oParams);
                string sData = _webService.executeDataToResult(spName, sParam);
                if (sData == null)
                    return null;
                ResultData[] resultDatas = DataConvert.ToResultDataFromDataSet(sData);
                // Like ExecSp, anything other than exactly one converted result gives null.
                if (resultDatas.Length == 1)
                {
                    return resultDatas[0];
                }
            }
            return null;
        }

        public object FillDataSet(SpInfoCollection spInfoCollection)
        {
            if (_webService != null)
            {
                string sXml = DataConvert.SpInfoToXml(spInfoCollection);
                string sData = _webService.executeSPInfo(sXml);
                if (sData == null)
                    return null;
                return DataConvert.ConvertDataSet(sData);
            }
            return null;
        }
        #endregion

        #region Save
        public object Save(SpInfo spInfo)
        {
            if (_webService != null)
            {
                string sXml = DataConvert.SpInfoToXml(spInfo);
                string sData = _webService.executeSPInfo(sXml);
                if (sData == null)
                    return null;
                // Only the first ResultData is returned; any further results are dropped.
                ResultData[] resultDatas = DataConvert.ToResultData(sData);
                if (resultDatas.Length > 0)
                    return resultDatas[0];
            }
            return null;
        }

        public object[] Save(SpInfoCollection spInfoCollection)
        {
            if (_webService != null)
            {
                string sXml = DataConvert.SpInfoToXml(spInfoCollection);
                string sData = _webService.executeSPInfo(sXml);
                if (sData == null)
                    return null;
                // Unlike the single-SpInfo overload, this returns the whole ResultData array.
                return DataConvert.ToResultData(sData);
            }
            return null;
        } 
        #endregion


        public void InitConnectionWebProxy(string ip, string certPath)
        {
            string context = ConfigurationManager.AppSettings["JavaContext"];
            if (string.IsNullOrEmpty(context))
                context = "EFISWS";

            _webService = new WSDelegateServiceImplService();
            _webService.Url = string.Format("http://{0}/{1}/EfisService", ip, context);
            // DefaultCredentials sends the current Windows security context when the server
            // requests authentication.
            _webService.Credentials = CredentialCache.DefaultCredentials;

            // Removing the handler before adding it keeps a single registration when this method
            // runs more than once. The callback is process-wide and applies to every HTTPS
            // connection the process makes.
            ServicePointManager.ServerCertificateValidationCallback -= ValidateServerCertificate;
            ServicePointManager.ServerCertificateValidationCallback += ValidateServerCertificate;
        }

        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // A server certificate is accepted only when validation reported no SSL policy errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// This agent uses no database connection, so the method does nothing.
        /// </summary>
        public void InitConnectionDBProxy(string dbType, string connectionString)
        {
        }

        public void CloseConnectionProxy()
        {
            if (_webService != null)
            {
                _webService.Dispose();
                // Clearing the field makes later calls return null until InitConnectionWebProxy
                // runs again.
                _webService = null;
            }
        }

        #region Invoke
        /// <summary>
        /// Returns ToData's result unchanged: null, a DataTable or a DataSet.
        /// </summary>
        public object Invoke(string sQuery)
        {
            if (_webService != null)
            {
                string sData = _webService.executeQuery(sQuery);
                if (sData == null)
                    return null;
                return JavaConvert.ToData(sData);
            }
            return null;
        }

        public object Invoke(string sProcedureName, object[] oParams)
        {
            if (_webService != null)
            {
                string sParam = JavaConvert.InputParameters(oParams);
                // Calls executeData rather than executeDataToResult and parses with ToData instead
                // of DataConvert.
                string sData = _webService.executeData(sProcedureName, sParam);
                if (sData == null)
                    return null;
                return JavaConvert.ToData(sData);
            }
            return null;
        }

        public object Invoke(string assemblyName, string classType, string methodName, object[] oParams)
        {
            if (_webService != null)
            {
                string sParam = JavaConvert.InputParameters(oParams);
                // The assembly, class and method names are passed through unchanged together with
                // the serialized parameters.
                string sData = _webService.executeExt(assemblyName, classType, methodName, sParam);
                if (sData == null)
                    return null;
                return JavaConvert.ToData(sData);
            }
            return null;
        }
        #endregion

        #region File Method
        /// <summary>
        /// This agent implements none of these members; each one throws NotSupportedException.
        /// </summary>
        public object Invoke(string[] sQuerys) { throw new NotSupportedException(); }
        public object Invoke(string[] sProcedureNames, object[] oParams) { throw new NotSupportedException(); }
        public bool UploadFile(string fulllPathLocalFileName) { throw new NotSupportedException(); }
        public bool UploadFile(string fulllPathLocalFileName, string remoteSaveFileName) { throw new NotSupportedException(); }
        public bool DownloadFile(string sSaveDir, string remoteFileName) { throw new NotSupportedException(); }
        public bool DownloadFile(string sSaveDir, string remoteFileName, string localSaveFileName) { throw new NotSupportedException(); }
        public void RenameFile(string remoteFileName, string renameFileName) { throw new NotSupportedException(); }
        public void DeleteFile(string remoteFileName) { throw new NotSupportedException(); }
        public void CopyFile(string sourceFileName, string destFileName, bool overWrite) { throw new NotSupportedException(); }
        public void StopFile() { throw new NotSupportedException(); }
        public string[] GetFileList(string searchPath) { throw new NotSupportedException(); }
        public long GetFileSize(string fileName) { throw new NotSupportedException(); }
        public bool IsExistFile(string fileName) { throw new NotSupportedException(); }
        public event ProgressChangedEventHandler FileDataProgressChanged;
        public event RunWorkerCompletedEventHandler FileDataProgressCompleted;
        #endregion
    }
}
