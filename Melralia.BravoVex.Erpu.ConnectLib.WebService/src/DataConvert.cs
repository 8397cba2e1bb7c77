/*
 * Converts between the XML text exchanged with the web service and the program's data objects.
 * Outbound, SpInfoToXml writes SpInfo objects under a SpInfoCollection root. It hands row tables
 * to CreateDataValue, which tags each row with a GetAttribute code, plain argument arrays to
 * CreateParameters, and SingleValue lists to CreateSpParamsValue. Inbound, the ToResultData
 * methods and ConvertDataSet parse a ResultDatas document. They fill out-parameter grids through
 * GetOutParameters and rebuild DataTable or DataSet values from datatable nodes, whose scheme
 * elements give the columns and whose data/table elements give the rows. GetDBType maps every type
 * name read to a .NET type.
 */
namespace Melralia.BravoVex.Erpu.ConnectLib.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Xml;

    using Melralia.Common.Util;

    /// <summary>
    /// Holds only static members and no fields, so each conversion depends on its arguments alone
    /// and builds its own XmlDocument.
    /// </summary>
    internal class DataConvert
    {
        #region Xml To SpInfo (DeSerialize)
        /// <summary>
        /// Maps a row state to the code stored in each row's RowState attribute: Deleted 0,
        /// Modified 1, Added 2, and Unchanged or any other state, such as Detached, 3. Tables
        /// rebuilt by the readers below are Unchanged after AcceptChanges, so a row sent back
        /// unedited is coded 3.
        /// </summary>
        private static string GetAttribute(DataRowState state)
        {
            switch (state)
            {
                case DataRowState.Deleted:
                    return "0";
                case DataRowState.Modified:
                    return "1";
                case DataRowState.Added:
                    return "2";
                case DataRowState.Unchanged:
                default:
                    return "3";
            }
        }

        /// <summary>
        /// Writes one DataTable element per row of spInfo.DataValue into parent. Each element
        /// carries a RowState code and one child per column, named after the column and holding the
        /// value's text. Nothing is written when DataValue is null or not a DataTable, which leaves
        /// parent as an empty element.
        /// </summary>
        private static void CreateDataValue(XmlDocument doc, XmlNode parent, SpInfo spInfo)
        {
            if (spInfo.DataValue == null || !(spInfo.DataValue is DataTable))
                return;

            DataTable dt = spInfo.DataValue as DataTable;
            XmlNode dataRowNode, dataColumnNode;
            XmlAttribute rowState;

            foreach (DataRow dr in dt.Rows)
            {
                dataRowNode = doc.CreateNode(XmlNodeType.Element, "DataTable", "");

                rowState = doc.CreateAttribute("RowState");
                rowState.InnerText = GetAttribute(dr.RowState);
                dataRowNode.Attributes.Append(rowState);

                parent.AppendChild(dataRowNode);

                foreach (DataColumn dc in dt.Columns)
                {
                    dataColumnNode = doc.CreateNode(XmlNodeType.Element, dc.ColumnName, "");

                    // A deleted row's current values can no longer be read, so its Original
                    // version is written instead; other rows use the current value. A DBNull value
                    // becomes empty text, the same as an empty string.
                    if (dr.RowState == DataRowState.Deleted)
                        dataColumnNode.InnerText = dr[dc, DataRowVersion.Original].ToString();
                    else
                        dataColumnNode.InnerText = dr[dc].ToString();

                    dataRowNode.AppendChild(dataColumnNode);
                }

                parent.AppendChild(dataRowNode);
            }
        }
        /// <summary>
        /// Writes one Param element per argument, in array order, holding the argument's ToString
        /// text. A null argument gives an empty Param, and a null or empty array leaves parent with
        /// no children.
        /// </summary>
        private static void CreateParameters(XmlDocument doc, XmlNode parent, object[] args)
        {
            if (args == null || args.Length == 0)
                return;

            XmlNode paramNode;
            foreach (object arg in args)
            {
                paramNode = doc.CreateNode(XmlNodeType.Element, "Param", "");
                paramNode.InnerText = arg == null ? string.Empty : arg.ToString();

                parent.AppendChild(paramNode);
            }
        }

        /// <summary>
        /// Writes one Param element per SingleValue, each with Action, ColumnName and DefaultValue
        /// children in that order; a null DefaultValue becomes empty text. Count is read without a
        /// null check, so callers test the collection first, as both SpInfoToXml overloads do.
        /// </summary>
        private static void CreateSpParamsValue(XmlDocument doc, XmlNode parent, SingleValueCollection spParamsValues)
        {
            for (int i = 0; i < spParamsValues.Count; i++)
            {
                SingleValue singleValue = spParamsValues[i];
                XmlNode paramNode = doc.CreateNode(XmlNodeType.Element, "Param", "");
                parent.AppendChild(paramNode);

                XmlNode subNode = doc.CreateNode(XmlNodeType.Element, "Action", "");
                subNode.InnerText = singleValue.Action.ToString();
                paramNode.AppendChild(subNode);

                subNode = doc.CreateNode(XmlNodeType.Element, "ColumnName", "");
                subNode.InnerText = singleValue.ColumnName;
                paramNode.AppendChild(subNode);

                subNode = doc.CreateNode(XmlNodeType.Element, "DefaultValue", "");
                subNode.InnerText = singleValue.DefaultValue == null ? string.Empty : singleValue.DefaultValue.ToString();
                paramNode.AppendChild(subNode);
            }
        }
        #endregion

        #region SpInfo To Xml (Serialize)
        /// <summary>
        /// Serializes one SpInfo as a one-item SpInfoCollection document, so the receiver sees the
        /// same shape as from the collection overload. Children are written in a fixed order. Each
        /// container element is appended before its helper runs, so a section with no data still
        /// appears as an empty element.
        /// </summary>
        public static string SpInfoToXml(SpInfo spInfo)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateNode(XmlNodeType.Element, "SpInfoCollection", "");
            doc.AppendChild(root);

            XmlNode node = doc.CreateNode(XmlNodeType.Element, "SpInfo", "");
            root.AppendChild(node);
            
            XmlNode newNode = doc.CreateNode(XmlNodeType.Element, "CompanyID", "");
            newNode.InnerText = spInfo.CompanyID;
            node.AppendChild(newNode);

            newNode = doc.CreateNode(XmlNodeType.Element, "DataState", "");
            // DataState is written as its numeric enum value, not its name.
            newNode.InnerText = ((int)spInfo.DataState).ToString();
            node.AppendChild(newNode);

            newNode = doc.CreateNode(XmlNodeType.Element, "DataValue", "");
            node.AppendChild(newNode);
            CreateDataValue(doc, newNode, spInfo);

            newNode = doc.CreateNode(XmlNodeType.Element, "DetailToday", "");
            newNode.InnerText = spInfo.DetailToday;
            node.AppendChild(newNode);

            newNode = doc.CreateNode(XmlNodeType.Element, "PageID", "");
            newNode.InnerText = spInfo.PageID;
            node.AppendChild(newNode);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpNameDelete", "");
            newNode.InnerText = spInfo.SpNameDelete;
            node.AppendChild(newNode);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpNameInsert", "");
            newNode.InnerText = spInfo.SpNameInsert;
            node.AppendChild(newNode);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpNameSelect", "");
            newNode.InnerText = spInfo.SpNameSelect;
            node.AppendChild(newNode);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpNameNonQuery", "");
            newNode.InnerText = spInfo.SpNameNonQuery;
            node.AppendChild(newNode);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpNameUpdate", "");
            newNode.InnerText = spInfo.SpNameUpdate;
            node.AppendChild(newNode);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsDelete", "");
            node.AppendChild(newNode);
            CreateParameters(doc, newNode, spInfo.SpParamsDelete);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsInsert", "");
            node.AppendChild(newNode);
            CreateParameters(doc, newNode, spInfo.SpParamsInsert);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsNonQuery", "");
            node.AppendChild(newNode);
            CreateParameters(doc, newNode, (object[])spInfo.SpParamsNonQuery);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsSelect", "");
            node.AppendChild(newNode);
            CreateParameters(doc, newNode, (object[])spInfo.SpParamsSelect);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsUpdate", "");
            node.AppendChild(newNode);
            CreateParameters(doc, newNode, spInfo.SpParamsUpdate);

            newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsValues", "");
            node.AppendChild(newNode);
            if (spInfo.SpParamsValues != null) CreateSpParamsValue(doc, newNode, spInfo.SpParamsValues);

            newNode = doc.CreateNode(XmlNodeType.Element, "UserID", "");
            newNode.InnerText = spInfo.UserID;
            node.AppendChild(newNode);

            // The declaration is placed in front of the root only after the tree is built. It
            // names euc-kr, but InnerXml returns a .NET string, so no byte encoding happens here.
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "euc-kr", null);
            doc.InsertBefore(dec, root);

            return doc.InnerXml;
        }

        /// <summary>
        /// Writes the same per-item layout as the single-SpInfo overload, as one SpInfo element per
        /// item in enumeration order under a shared root. An empty collection yields only the
        /// declaration and an empty SpInfoCollection element. Element names or order changed here
        /// must be changed in the other overload as well, or the two outputs will differ.
        /// </summary>
        public static string SpInfoToXml(SpInfoCollection spInfos)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.CreateNode(XmlNodeType.Element, "SpInfoCollection", "");
            doc.AppendChild(root);

            XmlNode node;
            XmlNode newNode;
            XmlDeclaration dec;
            foreach (SpInfo spInfo in spInfos)
            {
                node = doc.CreateNode(XmlNodeType.Element, "SpInfo", "");
                root.AppendChild(node);

                newNode = doc.CreateNode(XmlNodeType.Element, "CompanyID", "");
                newNode.InnerText = spInfo.CompanyID;
                node.AppendChild(newNode);

                newNode = doc.CreateNode(XmlNodeType.Element, "DataState", "");
                newNode.InnerText = ((int)spInfo.DataState).ToString();
                node.AppendChild(newNode);

                newNode = doc.CreateNode(XmlNodeType.Element, "DataValue", "");
                node.AppendChild(newNode);
                CreateDataValue(doc, newNode, spInfo);

                newNode = doc.CreateNode(XmlNodeType.Element, "DetailToday", "");
                newNode.InnerText = spInfo.DetailToday;
                node.AppendChild(newNode);

                newNode = doc.CreateNode(XmlNodeType.Element, "PageID", "");
                newNode.InnerText = spInfo.PageID;
                node.AppendChild(newNode);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpNameDelete", "");
                newNode.InnerText = spInfo.SpNameDelete;
                node.AppendChild(newNode);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpNameInsert", "");
                newNode.InnerText = spInfo.SpNameInsert;
                node.AppendChild(newNode);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpNameSelect", "");
                newNode.InnerText = spInfo.SpNameSelect;
                node.AppendChild(newNode);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpNameNonQuery", "");
                newNode.InnerText = spInfo.SpNameNonQuery;
                node.AppendChild(newNode);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpNameUpdate", "");
                newNode.InnerText = spInfo.SpNameUpdate;
                node.AppendChild(newNode);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsDelete", "");
                node.AppendChild(newNode);
                CreateParameters(doc, newNode, spInfo.SpParamsDelete);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsInsert", "");
                node.AppendChild(newNode);
                CreateParameters(doc, newNode, spInfo.SpParamsInsert);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsNonQuery", "");
                node.AppendChild(newNode);
                CreateParameters(doc, newNode, (object[])spInfo.SpParamsNonQuery);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsSelect", "");
                node.AppendChild(newNode);
                CreateParameters(doc, newNode, (object[])spInfo.SpParamsSelect);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsUpdate", "");
                node.AppendChild(newNode);
                CreateParameters(doc, newNode, spInfo.SpParamsUpdate);

                newNode = doc.CreateNode(XmlNodeType.Element, "SpParamsValues", "");
                node.AppendChild(newNode);
                if (spInfo.SpParamsValues != null) CreateSpParamsValue(doc, newNode, spInfo.SpParamsValues);

                newNode = doc.CreateNode(XmlNodeType.Element, "UserID", "");
                newNode.InnerText = spInfo.UserID;
                node.AppendChild(newNode);

            }
            // A single declaration is added after the loop, ahead of the root, whatever the number
            // of items.
            dec = doc.CreateXmlDeclaration("1.0", "euc-kr", null);
            doc.InsertBefore(dec, root);
            
            return doc.InnerXml;
        }
        #endregion

        #region Xml To ResultData (DeSerialize)
        /// <summary>
        /// Takes the non-table path, so a ResultData with two or more datatable nodes gets a
        /// DataSet.
        /// </summary>
        public static ResultData[] ToResultData(string xml)
        {
            return ToResultData(xml, false);
        }
        
        /// <summary>
        /// Parses a ResultDatas document into one ResultData per ResultData element, in document
        /// order, each with Result set to true. isTable chooses how DataValue is built: true keeps
        /// at most the first datatable as a DataTable, while false gives a DataTable for one node
        /// and a DataSet for several. Malformed XML makes LoadXml throw, and a document with
        /// another root yields an empty array.
        /// </summary>
        public static ResultData[] ToResultData(string xml, bool isTable)
        {
            List<ResultData> resultDatarCollection = new List<ResultData>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XmlNodeList nodes = doc.SelectNodes("ResultDatas/ResultData");
            ResultData resultData;

            foreach (XmlNode node in nodes)
            {
                resultData = new ResultData();
                resultData.Result = true;

                GetOutParameters(node, resultData.OutParamsDelete, "OutParamsDelete");
                GetOutParameters(node, resultData.OutParamsInsert, "OutParamsInsert");
                GetOutParameters(node, resultData.OutParamsUpdate, "OutParamsUpdate");
                GetOutParameters(node, resultData.OutParamsSelect, "OutParamsSelect");
                if (isTable)
                    GetSingleDataValue(node, resultData);
                else
                    GetDataValue(node, resultData);
                resultDatarCollection.Add(resultData);
            }

            return resultDatarCollection.ToArray();
        }

        /// <summary>
        /// Works like ToResultData, but DataValue becomes a DataSet whenever any datatable node
        /// exists, even a single one, so callers always find the data under Tables.
        /// </summary>
        public static ResultData[] ToResultDataFromDataSet(string xml)
        {
            List<ResultData> resultDatarCollection = new List<ResultData>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XmlNodeList nodes = doc.SelectNodes("ResultDatas/ResultData");
            ResultData resultData;

            foreach (XmlNode node in nodes)
            {
                resultData = new ResultData();
                resultData.Result = true;

                GetOutParameters(node, resultData.OutParamsDelete, "OutParamsDelete");
                GetOutParameters(node, resultData.OutParamsInsert, "OutParamsInsert");
                GetOutParameters(node, resultData.OutParamsUpdate, "OutParamsUpdate");
                GetOutParameters(node, resultData.OutParamsSelect, "OutParamsSelect");
                GetDataValueFromDataSet(node, resultData);
                resultDatarCollection.Add(resultData);
            }

            return resultDatarCollection.ToArray();
        }

        /// <summary>
        /// Gathers the datatable nodes of every ResultData in the document into one DataSet, named
        /// Table1, Table2 and so on in document order. Out-parameters are not read. With no such
        /// nodes the DataSet comes back empty rather than null.
        /// </summary>
        public static DataSet ConvertDataSet(string xml)
        {
            List<ResultData> resultDatarCollection = new List<ResultData>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            
            XmlNodeList nodes = doc.SelectNodes("ResultDatas/ResultData/DataValue/datatable");
            DataSet ds = ToDataSet(nodes);

            return ds;
        }

        /// <summary>
        /// Fills outparams as a grid. Each non-empty OutParam under tagName is a row index (outer),
        /// and each of its child elements is a column index (inner), in document order. Empty
        /// OutParam elements are skipped without using up a row index, so nodes that are empty,
        /// full, full fill rows 0 and 1. Column names are registered only after all values, in
        /// first-seen order across every OutParam, and a repeated name adds nothing.
        /// </summary>
        private static void GetOutParameters(XmlNode parent, OutParameters outparams, string tagName)
        {
            XmlNodeList nodes = parent.SelectNodes(tagName + "/OutParam");
            List<string> keyColumns = new List<string>();

            if (nodes != null && nodes.Count != 0)
            {
                int outer = 0, inner;
                ArrayListExt row;                
                string strValue;
                object objValue = null;

                XmlAttribute xmlAttr;
                string type;
                Type dbType;

                foreach (XmlNode node in nodes)
                {
                    if (node.ChildNodes.Count == 0)
                    {
                        continue;
                    }

                    inner = 0;
                    row = new ArrayListExt();
                    
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (!keyColumns.Contains(child.Name))
                            keyColumns.Add(child.Name);

                        strValue = child.InnerText;

                        // The literal text null stands for a database null. Any other value must
                        // have a type attribute, because a missing one leaves xmlAttr null and the
                        // next line throws.
                        if (strValue == "null")
                        {
                            objValue = DBNull.Value;
                        }
                        else
                        {
                            xmlAttr = child.Attributes["type"];
                            type = xmlAttr.InnerText;
                            dbType = GetDBType(type);
                            
                            // Converts the text to the type from GetDBType, so type int with text
                            // 12 stores the int 12. Text that does not parse for that type makes
                            // ChangeType throw, and nothing here catches it, so the whole
                            // ToResultData call fails.
                            objValue = Convert.ChangeType(strValue, dbType);
                        }

                        row.Add(objValue);
                        outparams[outer, inner] = objValue;
                        inner++;
                    }

                    outer++;
                }

                foreach (string outparamKey in keyColumns)
                {
                    outparams.ColumnsAdd(outparamKey);
                }
            }
        }

        /// <summary>
        /// Builds DataValue for the isTable path: no datatable node gives null and exactly one goes
        /// through ToDataTable. With several nodes only the first is read, into a table named Table
        /// instead of Table1, and the rest are ignored.
        /// </summary>
        private static void GetSingleDataValue(XmlNode parent, ResultData resultData)
        {
            XmlNodeList nodes = parent.SelectNodes("DataValue/datatable");

            if (nodes.Count == 0)
                resultData.DataValue = null;
            else if (nodes.Count == 1)
                resultData.DataValue = ToDataTable(nodes[0]);
            else
            {
                if (parent == null)
                    return;
                var dtparent = nodes[0]; // datatable node;
                XmlNodeList schemaList = dtparent.SelectNodes("scheme/element");
                Dictionary<string, string> schemaDictionary = new Dictionary<string, string>();
                string name, type;

                foreach (XmlNode element in schemaList)
                {
                    name = element.Attributes["name"].InnerText;
                    type = element.Attributes["type"].InnerText;
                    // A repeated column name keeps the last type listed and still yields a single
                    // column.
                    schemaDictionary[name] = type;
                }

                DataTable table = new DataTable();
                table.TableName = "Table";

                DataColumn dc;

                foreach (string key in schemaDictionary.Keys)
                {
                    dc = new DataColumn(key, GetDBType(schemaDictionary[key]));
                    table.Columns.Add(dc);
                }
                
                XmlNodeList dataList = dtparent.SelectNodes("data/table");
                DataRow dr;
                XmlNodeList dataElementList;
                string columnName;
                string columnValue;
                XmlNode cdataNode;

                foreach (XmlNode data in dataList)
                {
                    dr = table.NewRow();

                    dataElementList = data.SelectNodes("element");

                    foreach (XmlNode element in dataElementList)
                    {
                        columnName = element.Attributes["name"].InnerText;

                        // Elements naming a column that is not in the scheme are skipped, so
                        // unknown fields in a row never add columns.
                        if (!schemaDictionary.ContainsKey(columnName))
                            continue;

                        columnValue = element.Attributes["value"].InnerText;

                        // The value attribute holds the data itself, except for two markers. null
                        // means DBNull. CDATA means the real text is in the element's first child
                        // as a CDATA section; if that child is some other kind of node, the column
                        // keeps its default.
                        if (columnValue == "null")
                            dr[columnName] = DBNull.Value;
                        else if(columnValue == "CDATA")
                        {
                            cdataNode = element.FirstChild;

                            if (cdataNode.NodeType == XmlNodeType.CDATA)
                                dr[columnName] = cdataNode.InnerText;
                        }
                        else
                            dr[columnName] = columnValue;
                    }

                    table.Rows.Add(dr);
                }

                // AcceptChanges marks every rebuilt row Unchanged, so the table reads as freshly
                // loaded and any row sent back through GetAttribute unedited is coded 3.
                table.AcceptChanges();
                resultData.DataValue = table;
            }
        }

        /// <summary>
        /// Non-table path: no datatable node gives null, one gives a DataTable named Table1, and
        /// two or more give a DataSet with tables Table1 upward.
        /// </summary>
        private static void GetDataValue(XmlNode parent, ResultData resultData)
        {
            XmlNodeList nodes = parent.SelectNodes("DataValue/datatable");

            if (nodes.Count == 0)
                resultData.DataValue = null;
            else if (nodes.Count == 1)
                resultData.DataValue = ToDataTable(nodes[0]);
            else
                resultData.DataValue = ToDataSet(nodes);
        }

        /// <summary>
        /// Differs from GetDataValue only in that a single datatable node also becomes a DataSet.
        /// </summary>
        private static void GetDataValueFromDataSet(XmlNode parent, ResultData resultData)
        {
            XmlNodeList nodes = parent.SelectNodes("DataValue/datatable");

            if (nodes.Count == 0)
                resultData.DataValue = null;
            else
                resultData.DataValue = ToDataSet(nodes);
        }

        /// <summary>
        /// Rebuilds one DataTable named Table1 from a datatable node. Each scheme/element entry
        /// gives a column, typed through GetDBType from its name and type attributes. Each
        /// data/table entry gives one row, built from the name and value attributes of its element
        /// children. Every element read must carry these attributes, because a missing one leaves a
        /// null that is then dereferenced.
        /// </summary>
        private static DataTable ToDataTable(XmlNode parent)
        {
            XmlNodeList schemaList = parent.SelectNodes("scheme/element");
            Dictionary<string, string> schemaDictionary = new Dictionary<string, string>();
            string name, type;

            foreach (XmlNode element in schemaList)
            {
                name = element.Attributes["name"].InnerText;
                if (name == null)
                    return null;
                type = element.Attributes["type"].InnerText;
                schemaDictionary[name] = type;
            }

            DataTable table = new DataTable();
            table.TableName = "Table1";

            DataColumn dc;

            foreach (string key in schemaDictionary.Keys)
            {
                dc = new DataColumn(key, GetDBType(schemaDictionary[key]));
                table.Columns.Add(dc);
            }

            XmlNodeList dataList = parent.SelectNodes("data/table");
            DataRow dr;
            XmlNodeList dataElementList;
            string columnName;
            string columnValue;
            XmlNode cdataNode;

            foreach (XmlNode data in dataList)
            {
                dr = table.NewRow();

                dataElementList = data.SelectNodes("element");

                foreach (XmlNode element in dataElementList)
                {
                    columnName = element.Attributes["name"].InnerText;

                    // Rows may list columns in any order or leave some out. Columns left out stay
                    // DBNull, and elements with an empty or unknown name are skipped.
                    if (columnName == string.Empty || !schemaDictionary.ContainsKey(columnName))
                        continue;

                    columnValue = element.Attributes["value"].InnerText;

                    if (columnValue == "null")
                        dr[columnName] = DBNull.Value;
                    else if (columnValue == "CDATA")
                    {
                        // A CDATA marker needs a child node here, because FirstChild is used
                        // without a null check; ToDataSet is the method that handles a missing
                        // child.
                        cdataNode = element.FirstChild;

                        if (cdataNode.NodeType == XmlNodeType.CDATA)
                            dr[columnName] = cdataNode.InnerText;
                    }
                    else
                        dr[columnName] = columnValue;

                }

                table.Rows.Add(dr);
            }

            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// Turns each datatable node into one DataTable, using the same scheme and row rules as
        /// ToDataTable, and adds the tables to one DataSet in node order. ddd numbers the tables,
        /// so three nodes give Table1, Table2 and Table3.
        /// </summary>
        private static DataSet ToDataSet(XmlNodeList parent)
        {
            if (parent == null)
                return null;

            DataSet ds = new DataSet();
            int ddd = 1;

            foreach (XmlNode node in parent)
            {
                XmlNodeList schemaList = node.SelectNodes("scheme/element");
                Dictionary<string, string> schemaDictionary = new Dictionary<string, string>();
                string name, type;

                foreach (XmlNode element in schemaList)
                {
                    name = element.Attributes["name"].InnerText;
                    type = element.Attributes["type"].InnerText;
                    schemaDictionary[name] = type;
                }

                DataTable table = new DataTable();
                table.TableName = string.Format("Table{0}",ddd);
                DataColumn dc;

                foreach (string key in schemaDictionary.Keys)
                {
                    dc = new DataColumn(key, GetDBType(schemaDictionary[key]));
                    table.Columns.Add(dc);
                }

                XmlNodeList dataList = node.SelectNodes("data/table");
                DataRow dr;
                XmlNodeList dataElementList;
                string columnName;
                string columnValue;

                foreach (XmlNode data in dataList)
                {
                    dr = table.NewRow();
                    dataElementList = data.SelectNodes("element");

                    foreach (XmlNode element in dataElementList)
                    {
                        columnName = element.Attributes["name"].InnerText;

                        if (!schemaDictionary.ContainsKey(columnName))
                            continue;

                        columnValue = element.Attributes["value"].InnerText;

                        if (columnValue == "null")
                            dr[columnName] = DBNull.Value;
                        else if (columnValue == "CDATA")
                        {
                            XmlNode cdataNode = element.FirstChild;

                            // Unlike ToDataTable, a CDATA marker with no child is stored as the
                            // literal text CDATA instead of throwing.
                            if (cdataNode == null)
                                dr[columnName] = columnValue;
                            else if (cdataNode.NodeType == XmlNodeType.CDATA)
                                dr[columnName] = cdataNode.InnerText;
                        }
                        else
                            dr[columnName] = columnValue;
                    }
                  
                    table.Rows.Add(dr);
                }


                ds.Tables.Add(table);
                ddd++;
            }

            // A single AcceptChanges on the DataSet marks the rows of all its tables Unchanged.
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Maps a type name, compared in lower case, to a column type: long to string, integer, int
        /// and smallint to int, number to decimal, date to DateTime, and any other name to string.
        /// So NUMBER gives decimal and varchar gives string. A null name throws on ToLower.
        /// </summary>
        private static Type GetDBType(string type)
        {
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
        /// Builds one Table1 DataTable from the DataValue/datatable path of a ResultData node,
        /// merging the scheme elements of all its datatable nodes into one column set and reading
        /// rows from all of them. Unlike ToDataTable, it returns null when no scheme element
        /// exists. It also treats the value attribute as plain text, with no null or CDATA markers.
        /// </summary>
        private static DataTable GetDataTable(XmlNode parent)
        {
            XmlNodeList xmlList = parent.SelectNodes("DataValue/datatable/scheme/element");
            Dictionary<string, string> colName = new Dictionary<string, string>();

            if (xmlList != null && xmlList.Count != 0)
            {
                foreach (XmlNode xmlNode in xmlList)
                {
                    string Keys = xmlNode.Attributes["name"].InnerText;
                    string attribute = xmlNode.Attributes["type"].InnerText;
                    colName[Keys] = attribute;
                }
            }
            else
            {
                return null;
            }

            DataTable table = new DataTable();
            table.TableName = "Table1";

            foreach (string key in colName.Keys)
            {
                DataColumn dataColumn = new DataColumn(key, GetDBType(colName[key]));
                table.Columns.Add(dataColumn);
            }

            xmlList = parent.SelectNodes("DataValue/datatable/data/table");

            if (xmlList != null && xmlList.Count != 0)
            {
                foreach (XmlNode xmlNode in xmlList)
                {
                    DataRow row = table.NewRow();
                    XmlNodeList node = xmlNode.SelectNodes("element");

                    foreach (XmlNode x in node)
                    {
                        string key = x.Attributes["name"].InnerText;

                        if (!colName.ContainsKey(key))
                            continue;

                        // The raw value attribute is assigned. The text null is stored as that
                        // string in a string column and fails conversion in a typed one.
                        row[key] = x.Attributes["value"].InnerText;
                    }

                    table.Rows.Add(row);
                }
            }

            table.AcceptChanges();          
            return table;
        }
        #endregion
    }

}
