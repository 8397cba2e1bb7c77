/*
 * Stand-in for the business server, written for this project: the reading object at
 * CC_CM_UseSP_NTX.rem. Tables, data sets and results go back packed in SelnezaDataObject, as the
 * remoting plug-in (005) unpacks them; scalars go back as they are.
 */
using System;
using System.Data;
using Melralia.Common.Util;

namespace common
{
	public class ComBasicNonTransaction : MarshalByRefObject, IComBasicNonTransaction
	{
		public object ExecuteDataReader(SpInfo spInfo)
		{
			return new SelnezaDataObject(SqlRunner.First(SqlRunner.Run(false, r => r.Proc(spInfo.SpNameSelect, (object[])spInfo.SpParamsSelect, null))));
		}

		public object ExecuteScalar(string cmdText)
		{
			return Scalar(SqlRunner.Run(false, r => r.Query(cmdText)));
		}

		public object ExecuteScalar(SpInfo spInfo)
		{
			return Scalar(SqlRunner.Run(false, r => r.Proc(spInfo.SpNameSelect, (object[])spInfo.SpParamsSelect, null)));
		}

		public object FillDataTable(string cmdText)
		{
			return new SelnezaDataObject(SqlRunner.First(SqlRunner.Run(false, r => r.Query(cmdText))));
		}

		public object FillDataTable(SpInfo spInfo)
		{
			return Select(spInfo.SpNameSelect, (object[])spInfo.SpParamsSelect, false);
		}

		public object FillDataSet(string cmdText)
		{
			return new SelnezaDataObject(SqlRunner.Run(false, r => r.Query(cmdText)));
		}

		public object FillDataSet(string spName, object[] parameters)
		{
			return Select(spName, parameters, true);
		}

		/// <summary>One table for each SpInfo (its first result set), in order.</summary>
		public object FillDataSet(SpInfoCollection spInfoCollection)
		{
			DataSet all = SqlRunner.Run(false, r =>
			{
				DataSet ds = new DataSet();
				foreach (SpInfo spInfo in spInfoCollection)
				{
					DataTable table = SqlRunner.First(r.Proc(spInfo.SpNameSelect, (object[])spInfo.SpParamsSelect, null));
					if (table.DataSet != null) table.DataSet.Tables.Remove(table);
					table.TableName = ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count;
					ds.Tables.Add(table);
				}
				return ds;
			});
			return new SelnezaDataObject(all);
		}

		/// <summary>ResultData of a select procedure: its first table (or all), and its OUT values.</summary>
		internal static SelnezaDataObject Select(string spName, object[] parameters, bool dataSet)
		{
			ResultData result = new ResultData();
			DataSet ds = SqlRunner.Run(false, r => r.Proc(spName, parameters, result.OutParamsSelect));
			result.DataValue = dataSet ? (object)ds : SqlRunner.First(ds);
			result.Result = true;
			return new SelnezaDataObject(result);
		}

		private static object Scalar(DataSet ds)
		{
			DataTable table = SqlRunner.First(ds);
			return table.Rows.Count > 0 && table.Columns.Count > 0 ? table.Rows[0][0] : null;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
