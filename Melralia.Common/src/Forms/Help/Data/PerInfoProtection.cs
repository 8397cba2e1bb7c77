/*
 * Decrypts personal-information columns in a help result table for a fixed set of employee,
 * partner and HR help IDs. Any other HelpID gets the same table back untouched.
 */
using System;
using System.Data;
using Melralia.BravoVex.Erpu.Security;

namespace Melralia.Common.Forms.Help.Data
{
	internal class PerInfoProtection
	{

	
		internal DataTable InformationDecryption(HelpParam param, DataTable dt)
		{
			switch (param.HelpID)
			{
			    case HelpID.P_MA_EMP_SUB:
				case HelpID.P_MA_EMP_SUB1:
				case HelpID.P_MA_PARTNER_SUB:
                case HelpID.P_MA_PARTNER_SUB1:
				case HelpID.P_FI_PARTNO_SUB:

				case HelpID.P_HR_EMP_SUB:
				case HelpID.P_HR_EMP_SUB1:
				case HelpID.P_HR_WTBIZ_SUB:                            
				case HelpID.P_HR_WTETC_SUB:
				case HelpID.P_HR_WTETC_SUB1:
				case HelpID.P_HR_WTBIZ_SUB1:

					DataSourceEncryptParameter param1 = new DataSourceEncryptParameter(dt);

					param1.IsNewSource = false;
					// Only columns that exist in the table are registered, so a table without
					// NO_RES, NO_DEPOSIT or E_MAIL still goes through Decrypting with an empty
					// column list.
					if (dt.Columns.Contains("NO_RES"))
						param1.Columns.Add(new DataSourceEncryptColumn("NO_RES", DataType.RefSsn));
					if (dt.Columns.Contains("NO_DEPOSIT"))
						param1.Columns.Add(new DataSourceEncryptColumn("NO_DEPOSIT", DataType.AccntNo));
					if (dt.Columns.Contains("E_MAIL"))
						param1.Columns.Add(new DataSourceEncryptColumn("E_MAIL", DataType.Email));

					DataSourceEncrypter crypter = new DataSourceEncrypter();
					DataTable decryptTable = (DataTable)crypter.Decrypting(param1);

					return decryptTable;
				
				default:
					break;
			}
			
			// Help IDs outside the listed cases return the caller's own table instance, not a
			// copy.
			return dt;
		}
	}
}
