/*
 * Sends stored-procedure and query calls either to a remoting host or, when
 * ClientRepository.UseOnlyWeb is set, to ERPiURemotingHelper. Most methods pack their inputs into
 * an object array and pass it to RemoteInvoker.InvokeRemoteMethod with "ComBasic" and a class
 * chosen by whether the call writes data. Reads go to common.ComBasicNonTransaction at
 * CC_CM_UseSP_NTX.rem, and saves and ExecSp go to common.ComBasicTransaction at
 * CC_CM_UseSP_TX.rem. No state is kept between calls.
 */
using System.Data;
using System.Diagnostics;

using Melralia.Common.Util;

namespace Melralia.Browser.Remoting
{
	internal class ComConnector
	{
		public ComConnector()
		{
		}
		#region static void InvokeRemote_TX[NX](string hostUri, string objectUri, string methodName, object[] args) : object
		/// <summary>
		/// Writes the endpoint and each argument to Trace, then calls the transaction class. It
		/// ignores UseOnlyWeb and always goes through RemoteInvoker.
		/// </summary>
		public static object InvokeRemote_TX(string hostUri, string objectUri, string methodName, object[] args)
		{
			Trace.WriteLine("MainForm.ComConnector.InvokeRemote_TX() :\n\t hostUri = " + hostUri + "\n\t objectUri = " + objectUri + "\n\t methodName = " + methodName);
			if (args != null)
			{
				for (int i = 0; i < args.Length; i++)
				{
					Trace.WriteLine("\t args[" + i.ToString() + "] = " + args[i]);
				}
			}

			return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicTransaction", objectUri, methodName, args);
		}
		/// <summary>
		/// Same as InvokeRemote_TX except that it targets the non-transaction class.
		/// </summary>
		public static object InvokeRemote_NTX(string hostUri, string objectUri, string methodName, object[] args)
		{
			Trace.WriteLine("MainForm.ComConnector.InvokeRemote_NTX() :\n\t hostUri = " + hostUri + "\n\t objectUri = " + objectUri + "\n\t methodName = " + methodName);
			if (args != null)
			{
				for (int i = 0; i < args.Length; i++)
				{
					Trace.WriteLine("\t args[" + i.ToString() + "] = " + args[i]);
				}
			}

			return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicNonTransaction", objectUri, methodName, args);
		}
		#endregion 
		/// <summary>
		/// dataReader에 object를 리턴한다.
		/// </summary>
		public static object ExecuteDataReader(string hostUri, SpInfo spinfo)
		{
			// In web-only mode this returns null instead of calling anything, so callers must
			// handle a null result.
			object[] args = new object[1];
			args[0] = spinfo;

			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return null;
			else
				return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicNonTransaction", "CC_CM_UseSP_NTX.rem", "ExecuteDataReader", args);
		}

		public static object ExecuteScalar(string hostUri, SpInfo spinfo)
		{
			// The SpInfo and query overloads both send a one-element array to the same remote
			// ExecuteScalar method; only the type of that element differs.
			object[] args = new object[1];
			args[0] = spinfo;

			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.ExecuteScalar(spinfo);
			else
				return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicNonTransaction", "CC_CM_UseSP_NTX.rem", "ExecuteScalar", args);
		}

		public static object ExecuteScalar(string hostUri, string query)
		{
			object[] args = new object[1];
			args[0] = query;

			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.ExecuteScalar(query);
			else
				return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicNonTransaction", "CC_CM_UseSP_NTX.rem", "ExecuteScalar", args);
		}

		public static object FillDataSet(string hostUri, SpInfoCollection spCollection)
		{
			object[] args = new object[1];
			args[0] = spCollection;

			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.FillDataSet(spCollection);
			else
				return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicNonTransaction", "CC_CM_UseSP_NTX.rem", "FillDataSet", args);
		}

		public static object FillDataSet(string hostUri, string spname, object[] parameters)
		{
			// The procedure name and the parameter array travel as two elements, so the parameters
			// arrive as one nested array rather than spread out.
			object[] args = new object[2] { spname, parameters };

			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.FillDataSet(spname, parameters);
			else
				return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicNonTransaction", "CC_CM_UseSP_NTX.rem", "FillDataSet", args);
		}

		public static DataSet FillDataSet(string hostUri, string query)
		{
			object[] args = new object[1];
			args[0] = query;

			// The DataSet cast applies only on the remote path; a remote result of another type
			// throws InvalidCastException.
			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.FillDataSet(query);
			else
				return (DataSet) RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicNonTransaction", "CC_CM_UseSP_NTX.rem", "FillDataSet", args);
		}

		public static object FillDataTable(string hostUri, SpInfo spinfo)
		{
			object[] args = new object[1];
			args[0] = spinfo;

			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.FillDataTable(spinfo);
			else
				return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicNonTransaction", "CC_CM_UseSP_NTX.rem", "FillDataTable", args);
		}
		
		/// <summary>
		/// Both Save overloads use the transaction endpoint, sending the whole SpInfo or
		/// SpInfoCollection as a single argument.
		/// </summary>
		public static object Save(string hostUri, SpInfoCollection spCollection)
		{
			object[] args = new object[1];
			args[0] = spCollection;

			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.Save(spCollection);
			else
				return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicTransaction", "CC_CM_UseSP_TX.rem", "Save", args);
		}

		public static object Save(string hostUri, SpInfo spinfo)
		{
			object[] args = new object[1];
			args[0] = spinfo;
			
			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.Save(spinfo);
			else
				return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicTransaction", "CC_CM_UseSP_TX.rem", "Save", args);
		}
		
		public static object ExecSp(string hostUri, string spname, object[] parameters)
		{
			object[] args = new object[2] { spname, parameters };

			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.ExecSp(spname, parameters);
			else
				return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicTransaction", "CC_CM_UseSP_TX.rem", "ExecSp", args);
		}

		public static object ExecSp(string hostUri, object[] args)
		{			
            // Passes the caller's array through unchanged with no UseOnlyWeb check, so the caller
            // supplies the whole argument layout.
            return RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicTransaction", "CC_CM_UseSP_TX.rem", "ExecSp", args);
		}

		public static DataTable FillDataTable(string hostUri, string query)
		{
			object[] args = new object[1];
			args[0] = query;

			// Same cast rule as FillDataSet(string, string): the DataTable cast happens only on
			// the remote path.
			if (Melralia.Common.Repository.ClientRepository.UseOnlyWeb == true)
				return ERPiURemotingHelper.FillDataTable(query);
			else
				return (DataTable) RemoteInvoker.InvokeRemoteMethod(hostUri, "ComBasic", "common.ComBasicNonTransaction", "CC_CM_UseSP_NTX.rem", "FillDataTable", args);
		}
	}
}
