/*
 * Packs a DataTable, DataSet, ResultData or ResultData array into XML strings when it is
 * constructed, and rebuilds an equal object from those strings when GetData is called. Each
 * constructor records the kind it received in _dataType, and GetData uses that to choose the
 * matching private rebuild method. A table or data set becomes a data string plus a schema string.
 * A ResultData becomes a ResultDataStruct that holds its main data, its success flag and up to
 * four output-parameter tables as XML. The instance keeps only strings, booleans and the enum, and
 * holds no live ADO.NET object.
 */
using System;
using System.IO;
using System.Data;

namespace Melralia.Common.Util
{
	/// <summary>
	/// xml형태로 변환이 가능한 DataSet, DataTable 객체에 대한
	/// 클래스
	/// </summary>
	[Serializable]
	public class SelnezaDataObject
	{
		/// <summary>
		/// Set once by the constructor and read by GetData. It decides which other fields are
		/// filled: the two XML strings for a table or data set, and _resultStruct or
		/// _resultStruct_Array otherwise.
		/// </summary>
		private DataObjectType _dataType;
		private ResultDataStruct _resultStruct;
		private ResultDataStruct[] _resultStruct_Array;
		/// <summary>
		/// Both strings are needed, because the data XML from GetXml carries no schema, so column
		/// types come back only from the schema string.
		/// </summary>
		private string _strXmlData;
		private string _strXmlSchema;

		/// <summary>
		/// XML로의 변환자를 포함한 생성자
		/// </summary>
		/// <param name="p_dt">DataTable 객체</param>
		public SelnezaDataObject(DataTable p_dt)
		{
			try
			{
				// The table is copied into a new DataSet because a DataTable can belong to only
				// one DataSet, and the caller's table may already have one.
				DataSet ds = new DataSet();
				DataTable dt = new DataTable();
				dt = p_dt.Clone();
				dt = p_dt.Copy();
				ds.Tables.Add(dt);
				this._strXmlData = ds.GetXml();
				this._strXmlSchema = ds.GetXmlSchema();
				this._dataType = DataObjectType.DataTable;
			}
			catch (Exception e)
			{
				throw new Exception("RetObject Error[DataTable] : " + (e.InnerException != null ? e.InnerException.Message : string.Empty) + e.Message);
			}
		}

		///<summary>
		/// XML로의 변환자를 포함한 생성자
		/// </summary>
		/// <param name="p_ds">DataSet 객체</param>
		public SelnezaDataObject(DataSet p_ds)
		{
			try
			{
				// No copy is made here, because GetXml and GetXmlSchema only read the set.
				this._strXmlData = p_ds.GetXml();
				this._strXmlSchema = p_ds.GetXmlSchema();
				this._dataType = DataObjectType.DataSet;
			}
			catch (Exception e)
			{
				throw new Exception("RetObject Error[DataSet] : " + (e.InnerException != null ? e.InnerException.Message : string.Empty) + e.Message);
			}
		}

		///<summary>
		/// XML로의 변환자를 포함한 생성자
		/// </summary>
		/// <param name="p_rd">ResultData 객체</param>
		public SelnezaDataObject(ResultData p_rd)
		{
			try
			{
				// The struct is built now, so later changes to the caller's object do not show in
				// what GetData returns.
				this._dataType = DataObjectType.ResultData;
				this._resultStruct = new ResultDataStruct();
				this._resultStruct = ConvertReusltToStruct(p_rd);
			}
			catch (Exception e)
			{
				throw new Exception("RetObject Error[ResultData] : " + (e.InnerException != null ? e.InnerException.Message : string.Empty) + e.Message);
			}
		}

		/// <summary>
		/// XML로의 변환자를 포함한 생성자
		/// </summary>
		/// <param name="p_rds">ResultData Array 객체</param>
		public SelnezaDataObject(ResultData[] p_rds)
		{
			try
			{
				this._dataType = DataObjectType.ResultDataArray;
				// An empty input array gives an empty struct array, and a null array throws and is
				// rewrapped by the catch below.
				this._resultStruct_Array = new ResultDataStruct[p_rds.Length];
				for(int i = 0; i < p_rds.Length; i++)
					this._resultStruct_Array[i] = ConvertReusltToStruct(p_rds[i]);
			}
			catch (Exception e)
			{
				throw new Exception("RetObject Error[ResultData_Arr] : " + (e.InnerException != null ? e.InnerException.Message : string.Empty) + e.Message);
			}
		}

		/// <summary>
		/// 객체가 DataSet, DataTable일 경우 DataSet, DataTable 객체를 리턴한다.
		/// 객체가 ResultData일 때, 객체가 ResultData[]일 때는 ResultData, ResultData[]로 리턴한다.
		/// </summary>
		/// <returns></returns>
		public object GetData()
		{
			object retResult = null;
			try
			{
				// Every case rebuilds new objects from the stored strings, so repeated calls
				// return independent copies.
				switch (this._dataType)
				{
					case DataObjectType.DataSet:
						retResult = this.getDataSet();
						break;
					case DataObjectType.DataTable:
						retResult = this.getDataTable();
						break;
					case DataObjectType.ResultData:
						retResult = this.getResultData();
						break;
					case DataObjectType.ResultDataArray:
						retResult = getResultDataArray();
						break;
				}
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
			return retResult;
		}

		/// <summary>
		/// XmlString을 DataSet으로 변환
		/// </summary>
		/// <returns>DataSet 객체</returns>
		private DataSet getDataSet()
		{
			DataSet dataSet = new DataSet();
			try
			{
				StringReader objSchemaReader = new StringReader(_strXmlSchema);
				StringReader objDataReader = new StringReader(_strXmlData);

				// The schema is read before the data so that ReadXml fills typed columns instead
				// of inferring them, and AcceptChanges then marks every loaded row Unchanged.
				dataSet.ReadXmlSchema(objSchemaReader);
				dataSet.ReadXml(objDataReader);

				dataSet.AcceptChanges();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
			return dataSet;
		}

		/// <summary>
		/// XmlString을 DataTable로 변환
		/// </summary>
		/// <returns>DataTable 객체</returns>
		private DataTable getDataTable()
		{
			// The DataTable constructor always wraps exactly one table, so index 0 is that table.
			// A copy is returned so that it is not tied to the temporary DataSet.
			DataTable dt = getDataSet().Tables[0];
			DataTable tbRtn = dt.Clone();
			tbRtn = dt.Copy();

			return tbRtn;
		}

		/// <summary>
		/// ResultDataStruct에서 ResultData로 변환
		/// </summary>
		/// <returns></returns>
		private ResultData getResultData()
		{
			ResultData rsltData = ConvetStructToResult(this._resultStruct);
			return rsltData;
		}

		/// <summary>
		/// ResultDataStruct에서 ResultData로 변환
		/// </summary>
		/// <returns></returns>
		private ResultData[] getResultDataArray()
		{
			ResultData[] rsltData = new ResultData[this._resultStruct_Array.Length];
			for(int i = 0; i < rsltData.Length; i++)
			{
				ResultData rslt = ConvetStructToResult(this._resultStruct_Array[i]);
				rsltData[i] = rslt;
			}
			return rsltData;
		}

		/// <summary>
		/// ResultData 객체를 ResultDataStruct 객체로 변환
		/// </summary>
		/// <param name="p_rd"></param>
		/// <returns></returns>
		private ResultDataStruct ConvertReusltToStruct(ResultData p_rd)
		{
			ResultDataStruct stru = new ResultDataStruct();
			try
			{
				// A DataValue that is null, or is neither a DataSet nor a DataTable, leaves both
				// main XML fields null, and ConvetStructToResult reads that as no data.
				if(p_rd.DataValue != null)
				{
					if(p_rd.DataValue is DataSet)
					{
						DataSet ds = (DataSet)p_rd.DataValue;
						stru._strXmlSchema = ds.GetXmlSchema();
						stru._strXmlData = ds.GetXml();
						stru._isDataSet = true; 
					}

					if(p_rd.DataValue is DataTable)
					{
						// The table is copied into a new DataSet for the same single-owner reason
						// as in the DataTable constructor. _isDataSet set to false tells the
						// rebuild to return only the first table.
						DataSet ds = new DataSet();
						DataTable dt = new DataTable();
						DataTable dtOri = (DataTable)p_rd.DataValue;
						dt = dtOri.Clone();
						dt = dtOri.Copy();
						ds.Tables.Add(dt);
						stru._strXmlSchema = ds.GetXmlSchema();
						stru._strXmlData = ds.GetXml();
						stru._isDataSet = false; 
					}
				}

				stru._boolResult = p_rd.Result;

				// Output parameters are packed as tables in the fixed order Select, Insert,
				// Update, Delete. A null one is packed as an empty table, because they are read
				// back by position and a skipped slot would shift the later ones.
				DataSet ds_Params = new DataSet();
				if(p_rd.OutParamsSelect != null)
				{
					DataTable dt_param = p_rd.GetDataTable(p_rd.OutParamsSelect);
					ds_Params.Tables.Add(dt_param);
				}
				else
				{
					ds_Params.Tables.Add(new DataTable());
				}
				if(p_rd.OutParamsInsert != null)
				{
					DataTable dt_param = p_rd.GetDataTable(p_rd.OutParamsInsert);
					ds_Params.Tables.Add(dt_param);
				}
				else
				{
					ds_Params.Tables.Add(new DataTable());
				}
				if(p_rd.OutParamsUpdate != null)
				{
					DataTable dt_param = p_rd.GetDataTable(p_rd.OutParamsUpdate);
					ds_Params.Tables.Add(dt_param);
				}
				else
				{
					ds_Params.Tables.Add(new DataTable());
				}
				if(p_rd.OutParamsDelete != null)
				{
					DataTable dt_param = p_rd.GetDataTable(p_rd.OutParamsDelete);
					ds_Params.Tables.Add(dt_param);
				}
				else
				{
					ds_Params.Tables.Add(new DataTable());
				}
				// These two strings are always assigned, even when no parameter table was added.
				stru._strXmlSchema_Params = ds_Params.GetXmlSchema();
				stru._strXmlData_Params = ds_Params.GetXml();
			}
			catch (Exception e)
			{
				throw new Exception("RetObject Error[ConvertReusltStruct] : " + (e.InnerException != null ? e.InnerException.Message : string.Empty) + e.Message);
			}
			return stru;
		}

		/// <summary>
		/// ResultDataStruct로부터 ResultData객체로 변환
		/// </summary>
		/// <param name="p_stru"></param>
		/// <returns></returns>
		private ResultData ConvetStructToResult(ResultDataStruct p_stru)
		{
			ResultData rsltData = new ResultData();
			try
			{
				rsltData.Result = p_stru._boolResult;

				DataSet ds = new DataSet();
				// A null schema means no main data was packed, so nothing is read. With _isDataSet
				// false the empty DataSet has no tables, and DataValue is left unset.
				if(p_stru._strXmlSchema != null)
				{
					StringReader objSchemaReader = new StringReader(p_stru._strXmlSchema);
					StringReader objDataReader = new StringReader(p_stru._strXmlData);

					ds.ReadXmlSchema(objSchemaReader);
					ds.ReadXml(objDataReader);

					ds.AcceptChanges();
				}

				if(p_stru._isDataSet)
				{
					rsltData.DataValue = ds;
				}
				else
				{
					if(ds.Tables.Count > 0)
					{
						DataTable dt = new DataTable();
						dt = ds.Tables[0].Clone();
						dt = ds.Tables[0].Copy();
						rsltData.DataValue = dt;
					}
				}

				DataSet ds_Params = new DataSet();
				if(p_stru._strXmlData_Params != null)
				{
					StringReader objSchemaReader = new StringReader(p_stru._strXmlSchema_Params);
					StringReader objDataReader = new StringReader(p_stru._strXmlData_Params);

					ds_Params.ReadXmlSchema(objSchemaReader);
					ds_Params.ReadXml(objDataReader);

					ds_Params.AcceptChanges();
				}

				// The tables are mapped back by position alone, so this order has to match the
				// order used when packing. Each table is copied so that it is detached from
				// ds_Params before conversion.
				if(ds_Params != null && ds_Params.Tables.Count > 0 )
				{
					if(ds_Params.Tables[0] != null)
						rsltData.OutParamsSelect = rsltData.GetOutParameters(ds_Params.Tables[0].Copy());
					if(ds_Params.Tables.Count > 1 && ds_Params.Tables[1] != null)
						rsltData.OutParamsInsert = rsltData.GetOutParameters(ds_Params.Tables[1].Copy());
					if(ds_Params.Tables.Count > 2 && ds_Params.Tables[2] != null)
						rsltData.OutParamsUpdate = rsltData.GetOutParameters(ds_Params.Tables[2].Copy());
					if(ds_Params.Tables.Count > 3 && ds_Params.Tables[3] != null)
						rsltData.OutParamsDelete = rsltData.GetOutParameters(ds_Params.Tables[3].Copy());
				}
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
			return rsltData;
		}

		#region private enum DataObjectType
		/// <summary>
		/// A private tag set by each constructor so that GetData knows which fields hold the packed
		/// form.
		/// </summary>
		[Serializable]
		private enum DataObjectType
		{
			/// <summary>
			/// dataset
			/// </summary>
			DataSet, 
			/// <summary>
			/// datatable
			/// </summary>
			DataTable, 
			/// <summary>
			/// resultData
			/// </summary>
			ResultData, 
			/// <summary>
			/// resultData array
			/// </summary>
			ResultDataArray
		};
		#endregion
		#region public struct ResultDataStruct
		/// <summary>
		/// ResultData를 Serialize 하기 위해 만들어진 구조체
		/// ReultData를 Struct로 변환한다.
		/// </summary>
		[Serializable]
		public struct ResultDataStruct
		{
			/// <summary>
			/// XML data
			/// </summary>
			public string _strXmlData;
			/// <summary>
			/// XML schema
			/// </summary>
			public string _strXmlSchema;
			/// <summary>
			/// dataset 여부
			/// </summary>
			public bool _isDataSet;     // 객체 타입이 DataSet인지에 대한 여부
			/// <summary>
			/// 결과 여부
			/// </summary>
			public bool _boolResult;    // 성공 여부

			/// <summary>
			/// XML data Params
			/// </summary>
			public string _strXmlData_Params;
			/// <summary>
			/// XML schema Params
			/// </summary>
			public string _strXmlSchema_Params;
		}
		#endregion
	}
}
