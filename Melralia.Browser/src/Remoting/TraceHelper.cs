/*
 * Writes the details of stored-procedure calls to the debug output. Trace picks a branch by the
 * type it is given: an SpInfoCollection is walked one SpInfo at a time, a single SpInfo is traced
 * directly, and any other value is printed as an object array or as one value. TraceSpInfo reads
 * the DataTable held in DataValue. For each action (insert, update, delete, select, non-query)
 * whose procedure name is not empty, it prints the parameter values that call would use.
 */
using System;
using System.Diagnostics;
using System.Data;

using Melralia.Common.Util;

namespace Melralia.Browser.Remoting
{
	public class TraceHelper
	{
		public TraceHelper()
		{
		}

		private static void ExecuteToDB(string spName)
		{
		}

		// 모든 처리는 SpInfo에서 한다.
		public static void ExecuteToDB(SpInfo si)
		{
		}

		// 모든 처리는 SpInfoCollection에서 한다.
		public static void ExecuteToDB(SpInfoCollection spc)
		{
		}

		public static void Trace(System.Type type, object obj)
		{
			// The types are compared exactly, so a subclass of SpInfoCollection or SpInfo falls
			// through to the generic branch below.
			if(type==typeof(Melralia.Common.Util.SpInfoCollection))
			{
				Debug.WriteLine("\n====> Melralia.Common.Util.SpInfoCollection");
				Melralia.Common.Util.SpInfoCollection spInfos = (Melralia.Common.Util.SpInfoCollection)obj;
					
				foreach(Melralia.Common.Util.SpInfo sp in spInfos)
				{
					TraceSpInfo(sp);
				}
			}
			else if(type==typeof(Melralia.Common.Util.SpInfo))
			{
				Debug.WriteLine("\n====> Melralia.Common.Util.SpInfo");
				SpInfo sp = (SpInfo)obj;
				TraceSpInfo(sp);
			}
			else
			{
				// If obj is an object[], each element is printed with its index. Any other value,
				// including null, is printed as a single line labeled as parameter 0.
				object[] arr = obj as object[];
				if(arr==null)
				{
					Debug.WriteLine("파라미터[0] = " + (obj==null ? "null" : obj.ToString()));
					return;
				}
				for(int i=0;i<arr.Length;i++)
				{
					Debug.WriteLine("파라미터[0][" + i.ToString() + "] = " + (arr[i]==null ? "null" : arr[i].ToString()));
				}
			}
		}

		#region 모든 처리는 SpInfo에서 한다.
		private static void TraceSpInfo(SpInfo sp)
		{
			// The cast throws if DataValue holds something other than a DataTable. A null
			// DataValue is allowed and skips the insert, update and delete output.
			DataTable dt = (DataTable)sp.DataValue;
			object v = null;

			// Insert
			if(!sp.SpNameInsert.Equals(""))
			{
				if(sp.SpParamsInsert!=null)
				{
					if(dt!=null)
					{
						// The procedure name is printed once per table, and only when the table
						// has added or detached rows. Each such row then gets one line per
						// parameter.
						if(dt.GetChanges(DataRowState.Added)!=null || dt.GetChanges(DataRowState.Detached)!=null)
							Debug.WriteLine("\n★★★ sp.SpNameInsert = " + sp.SpNameInsert);
						for(int i=0;i<dt.Rows.Count;i++)
						{
							if(dt.Rows[i].RowState==DataRowState.Detached ||
								dt.Rows[i].RowState==DataRowState.Added)
							{
								for(int j=0;j<sp.SpParamsInsert.Length;j++)
								{
									// Each parameter value is resolved in this order: a non-empty
									// CompanyID replaces CD_COMPANY, and a non-empty UserID
									// replaces ID_INSERT or ID_UPDATE (both compared in upper
									// case). Otherwise the value comes from the row's column of
									// the same name, then from the action's default in
									// SpParamsValues, and finally falls back to an empty string.
									// For example, parameters {CD_COMPANY, NM_ITEM} with CompanyID
									// "A" print "A" and then the row's NM_ITEM value.
									if(sp.CompanyID!=null && !sp.CompanyID.Equals("") && sp.SpParamsInsert[j].ToUpper()=="CD_COMPANY")
									{
										Debug.WriteLine("sp.SpParamsInsert[" + j.ToString() + "] = " + sp.CompanyID);
									}
									else if(sp.UserID!=null && !sp.UserID.Equals("") && (sp.SpParamsInsert[j].ToUpper()=="ID_INSERT" || sp.SpParamsInsert[j].ToUpper()=="ID_UPDATE"))
									{
										Debug.WriteLine("sp.SpParamsInsert[" + j.ToString() + "] = " + sp.UserID);
									}
									else
									{
										v = null;
										// The Columns indexer returns null for an unknown name,
										// which sends the lookup to the default value instead of
										// throwing.
										if(dt.Columns[sp.SpParamsInsert[j]] != null)
											v = dt.Rows[i][sp.SpParamsInsert[j]];
										else
										{
							
											SingleValue sv = sp.SpParamsValues[ActionState.Insert, sp.SpParamsInsert[j]];
											if(sv != null)
												v = sv.DefaultValue;
										}
										Debug.WriteLine("sp.SpParamsInsert[" + j.ToString() + "] = " + (v==null ? "" : v.ToString()));
									}
								}
								Debug.WriteLine("");
							}
						}
					}
				}
			}

			// Update
			if(!sp.SpNameUpdate.Equals(""))
			{
				if(sp.SpParamsUpdate!=null)
				{
					if(dt!=null)
					{
						// Update output covers only Modified rows, resolving each parameter in the
						// same order as the insert branch.
						if(dt.GetChanges(DataRowState.Modified)!=null)
							Debug.WriteLine("\n★★★ sp.SpNameUpdate = " + sp.SpNameUpdate);
						for(int i=0;i<dt.Rows.Count;i++)
						{
							if(dt.Rows[i].RowState==DataRowState.Modified)
							{
								for(int j=0;j<sp.SpParamsUpdate.Length;j++)
								{
									if(sp.CompanyID!=null && !sp.CompanyID.Equals("") && sp.SpParamsUpdate[j].ToUpper()=="CD_COMPANY")
									{
										Debug.WriteLine("sp.SpParamsUpdate[" + j.ToString() + "] = " + sp.CompanyID);
									}
									else if(sp.UserID!=null && !sp.UserID.Equals("") && (sp.SpParamsUpdate[j].ToUpper()=="ID_INSERT" || sp.SpParamsUpdate[j].ToUpper()=="ID_UPDATE"))
									{
										Debug.WriteLine("sp.SpParamsUpdate[" + j.ToString() + "] = " + sp.UserID);
									}
									else
									{
										v = null;
										if(dt.Columns[sp.SpParamsUpdate[j]] != null)
											v = dt.Rows[i][sp.SpParamsUpdate[j]];
										else
										{
							
											SingleValue sv = sp.SpParamsValues[ActionState.Update, sp.SpParamsUpdate[j]];
											if(sv != null)
												v = sv.DefaultValue;
										}
										Debug.WriteLine("sp.SpParamsUpdate[" + j.ToString() + "] = " + (v==null ? "" : v.ToString()));
									}
								}
								Debug.WriteLine("");
							}
						}
					}
				}
			}

			// Delete
			if(!sp.SpNameDelete.Equals(""))
			{
				if(sp.SpParamsDelete!=null)
				{
					// GetChanges returns null when there are no deleted rows, so the null check
					// stands in for an empty-set test.
					DataTable del = dt==null ? null : dt.GetChanges(DataRowState.Deleted);
					if(del!=null)
					{
						if(del.Rows.Count>0)
						{
							// Deleted rows cannot be read through the ordinary row indexer. A view
							// filtered to Deleted exposes their original values, and those are
							// copied into dtDel so they can be read like normal rows.
							DataView view = del.DefaultView;
							view.RowStateFilter = DataViewRowState.Deleted;
							DataTable dtDel = new DataTable();
							DataRow r = null;
							Debug.WriteLine("\n★★★ sp.SpNameDelete = " + sp.SpNameDelete);
							foreach(DataColumn col in del.Columns)
							{
								// dtDel copies only each column's name and type, which is all the
								// value lookup below needs.
								dtDel.Columns.Add(col.ColumnName, col.DataType);
							}

							for(int i=0;i<view.Count;i++)
							{
								r = dtDel.NewRow();
								foreach(DataColumn col in dtDel.Columns)
									r[col]  = view[i][col.ColumnName];
								dtDel.Rows.Add(r);
							}

							for(int i=0;i<dtDel.Rows.Count;i++)
							{
								for(int j=0;j<sp.SpParamsDelete.Length;j++)
								{
									if(sp.CompanyID!=null && !sp.CompanyID.Equals("") && sp.SpParamsDelete[j].ToUpper()=="CD_COMPANY")
									{
										Debug.WriteLine("sp.SpParamsDelete[" + j.ToString() + "] = " + sp.CompanyID);
									}
									else if(sp.UserID!=null && !sp.UserID.Equals("") && (sp.SpParamsDelete[j].ToUpper()=="ID_INSERT" || sp.SpParamsDelete[j].ToUpper()=="ID_UPDATE"))
									{
										Debug.WriteLine("sp.SpParamsDelete[" + j.ToString() + "] = " + sp.UserID);
									}
									else
									{
										v = null;
										// From here on the deleted copies are traced with the same
										// resolution order used for insert and update.
										if(dtDel.Columns[sp.SpParamsDelete[j]] != null)
											v = dtDel.Rows[i][sp.SpParamsDelete[j]];
										else
										{
							
											SingleValue sv = sp.SpParamsValues[ActionState.Delete, sp.SpParamsDelete[j]];
											if(sv != null)
												v = sv.DefaultValue;
										}
										Debug.WriteLine("sp.SpParamsDelete[" + j.ToString() + "] = " + (v==null ? "" : v.ToString()));
									}
								}
								Debug.WriteLine("");
							}
						}
					}
				}
			}

			// Select
			if(!sp.SpNameSelect.Equals(""))
			{
				Debug.WriteLine("\n★★★ sp.SpNameSelect = " + sp.SpNameSelect);
				// Select parameters are printed exactly as the positional values stored on SpInfo;
				// nothing is read from the DataTable.
				if(((object[])sp.SpParamsSelect)!=null)
				{
					for(int i=0;i <((object[])sp.SpParamsSelect).Length;i++)
						Debug.WriteLine("sp.SpParamsSelect[" + i.ToString() + "] = " + (((object[])sp.SpParamsSelect)[i]==null ? " null" : ((object[])sp.SpParamsSelect)[i].ToString()));
				}
			}

			// NonQuery
			if(!sp.SpNameNonQuery.Equals(""))
			{
				// Non-query parameters are traced the same way as the select ones, directly from
				// the stored array.
				Debug.WriteLine("\n★★★ sp.SpNameNonQuery = " + sp.SpNameNonQuery);
				if(((object[])sp.SpParamsNonQuery)!=null)
				{
					for(int i=0;i < ((object[])sp.SpParamsNonQuery).Length;i++)
						Debug.WriteLine("sp.SpParamsNonQuery[" + i.ToString() + "] = " + (((object[])sp.SpParamsNonQuery)[i]==null ? "null" : ((object[])sp.SpParamsNonQuery)[i].ToString()));
				}
			}
		}
		#endregion
	}
}
