/*
 * Read-only view of the logged-in session. It covers the user and employee, company, group,
 * business area, cost centre, department, plant, budget, and sales and purchase group, as codes
 * with their names. It also carries authority settings and option flags. Every member is get-only.
 */
namespace Melralia.Common.Forms
{
	/// <summary>
	/// 로그인한 사용자 정보 (회사, 부서, 사업장, 권한 목록)
	/// </summary>
	public interface ILoginInfo
	{
		string UserID { get; }

		string UserName { get; }

		string Password { get; }

		string EMail { get; }

		string EmployeeNo { get; }

		string EmployeeName { get; }

		string NoRes { get; }

		string CompanyCode { get; }

		string CompanyName { get; }

		string GroupID { get; }

		string GroupName { get; }

		string BizAreaCode { get; }

		string BizAreaName { get; }

		string NoBizarea { get; }

		string CostCenterCode { get; }

		string CostCenterName { get; }

		string DeptCode { get; }

		string DeptName { get; }

		string CdPc { get; }

		string NmPc { get; }

		string CdDutyRank { get; }

		string NmDutyRank { get; }

		string Language { get; }

		string StDocuApp { get; }

		string AuthBizarea { get; }

		string AuthBizareaName { get; }

		string AuthDept { get; }

		string AuthDeptName { get; }

		string AuthBizareaInCode { get; }

		string AuthDeptInCode { get; }

		string YnUnifyOrg { get; }

		string MngLot { get; }

		string CdPlant { get; }

		string NmPlant { get; }

		string CdBudget { get; }

		string NmBudget { get; }

		string YnAcctJo { get; }

		string YnCash { get; }

		string YnBiz { get; }

		string TpDocuXml { get; }

		string TpNoDocu { get; }

		string Yn_Evi { get; }

		string AuthPJT { get; }

		string AuthPJTName { get; }

		string AuthPJTInCode { get; }

		string SalesGroupCode { get; }

		string SalesGroupName { get; }

		string PurchaseGroupCode { get; }

		string PurchaseGroupName { get; }

		/// <summary>
		/// Multi-value data comes as two-dimensional string arrays, each paired with its own
		/// ...ArrLength property below.
		/// </summary>
		string[,] EmployeeArr { get; }

		string[,] BizareaArr { get; }

		string[,] DeptArr { get; }

		string[,] AuthBizareaArr { get; }

		string[,] AuthDeptArr { get; }

		string[,] AuthPJTArr { get; }

		int EmployeeArrLength { get; }

		int BizareaArrLength { get; }

		int DeptArrLength { get; }

		int AuthBizareaArrLength { get; }

		int AuthDeptArrLength { get; }

		int AuthPJTArrLength { get; }

		/// <summary>
		/// Only these three flags are bool; the Yn-prefixed members above are strings.
		/// </summary>
		bool Yn_NTC { get; }

		bool YnSelfDeptAuth { get; }

		bool YN_DBDirect { get; }

		/// <summary>
		/// The company's language as the Language type, separate from the string Language property
		/// above.
		/// </summary>
		Language CompanyLanguage { get; }
	}
}
