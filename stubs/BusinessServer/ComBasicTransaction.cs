/*
 * Stand-in for the business server, written for this project: the writing object at
 * CC_CM_UseSP_TX.rem; each call runs in one transaction and gives back a packed ResultData (a
 * non-query procedure's OUT values in OutParamsSelect, as 004's ExecuteNonQuery reads them).
 */
using System;
using System.Data;
using Melralia.Common.Util;

namespace common
{
	public class ComBasicTransaction : MarshalByRefObject, IComBasicTransaction
	{
		public object ExecSp(string spName, object[] parameters)
		{
			ResultData result = new ResultData();
			DataSet ds = SqlRunner.Run(true, r => r.Proc(spName, parameters, result.OutParamsSelect));
			result.DataValue = ds.Tables.Count > 0 ? ds.Tables[0] : null;
			result.Result = true;
			return new SelnezaDataObject(result);
		}

		public object Save(SpInfo spInfo)
		{
			SpInfoCollection one = new SpInfoCollection();
			one.Add(spInfo);
			return Save(one);
		}

		public object Save(SpInfoCollection spInfoCollection)
		{
			ResultData result = new ResultData();
			SqlRunner.Run(true, r =>
			{
				foreach (SpInfo spInfo in spInfoCollection)
				{
					if (!string.IsNullOrEmpty(spInfo.SpNameNonQuery))
					{
						result.OutParamsSelect = new OutParameters();
						r.Proc(spInfo.SpNameNonQuery, (object[])spInfo.SpParamsNonQuery, result.OutParamsSelect);
					}
					else if (spInfo.DataValue is DataTable)
						r.SaveRows(spInfo);
				}
				return result;
			});
			result.Result = true;
			return new SelnezaDataObject(result);
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
