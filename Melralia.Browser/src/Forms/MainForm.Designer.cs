using System.Windows.Forms;
using Melralia.Browser.Controls;
using Melralia.Browser.Controls.Head;

namespace Melralia.Browser.Forms
{
	partial class MainForm
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스가 삭제되면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.mUMain = new Melralia.Browser.Controls.UMain();
            this.GlobalSearch = new Melralia.Browser.Controls.Head.GlobalSearch();
            this.LogStateButton = new Melralia.Browser.Controls.Head.LogStateButton();
            this.MenuTabButton = new Melralia.Browser.Controls.Head.MenuTabButton();
            this.GlobalButton = new Melralia.Browser.Controls.Head.GlobalButton();
            this.TabAlignButton = new Melralia.Browser.Controls.Head.TabAlignButton();
            this.SuspendLayout();
            // 
            // mUMain
            // 
            this.mUMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mUMain.Location = new System.Drawing.Point(2, 90);
            this.mUMain.Margin = new System.Windows.Forms.Padding(0);
            this.mUMain.Name = "mUMain";
            this.mUMain.Size = new System.Drawing.Size(1020, 644);
            this.mUMain.TabIndex = 0;
            // 
            // GlobalSearch
            // 
            this.GlobalSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GlobalSearch.BackColor = System.Drawing.Color.Transparent;
            this.GlobalSearch.Location = new System.Drawing.Point(220, 5);
            this.GlobalSearch.Margin = new System.Windows.Forms.Padding(0);
            this.GlobalSearch.Name = "GlobalSearch";
            this.GlobalSearch.Size = new System.Drawing.Size(583, 30);
            this.GlobalSearch.TabIndex = 1;
            // 
            // LogStateButton
            // 
            this.LogStateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LogStateButton.BackColor = System.Drawing.Color.Transparent;
            this.LogStateButton.Location = new System.Drawing.Point(886, 1);
            this.LogStateButton.Margin = new System.Windows.Forms.Padding(0);
            this.LogStateButton.Name = "LogStateButton";
            this.LogStateButton.Size = new System.Drawing.Size(47, 26);
            this.LogStateButton.TabIndex = 2;
            // 
            // MenuTabButton
            // 
            this.MenuTabButton.BackColor = System.Drawing.Color.Transparent;
            this.MenuTabButton.Location = new System.Drawing.Point(8, 56);
            this.MenuTabButton.Margin = new System.Windows.Forms.Padding(0);
            this.MenuTabButton.Name = "MenuTabButton";
            this.MenuTabButton.Size = new System.Drawing.Size(182, 24);
            this.MenuTabButton.TabIndex = 3;
            // 
            // GlobalButton
            // 
            this.GlobalButton.BackColor = System.Drawing.Color.Transparent;
            this.GlobalButton.Location = new System.Drawing.Point(235, 42);
            this.GlobalButton.Margin = new System.Windows.Forms.Padding(0);
            this.GlobalButton.Name = "GlobalButton";
            this.GlobalButton.Size = new System.Drawing.Size(560, 47);
            this.GlobalButton.TabIndex = 4;
            // 
            // TabAlignButton
            // 
            this.TabAlignButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TabAlignButton.BackColor = System.Drawing.Color.Transparent;
            this.TabAlignButton.Location = new System.Drawing.Point(941, 57);
            this.TabAlignButton.Margin = new System.Windows.Forms.Padding(0);
            this.TabAlignButton.Name = "TabAlignButton";
            this.TabAlignButton.Size = new System.Drawing.Size(78, 24);
            this.TabAlignButton.TabIndex = 5;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 736);
            this.Controls.Add(this.mUMain);
            this.Controls.Add(this.GlobalSearch);
            this.Controls.Add(this.LogStateButton);
            this.Controls.Add(this.MenuTabButton);
            this.Controls.Add(this.GlobalButton);
            this.Controls.Add(this.TabAlignButton);
            this.MinimumSize = new System.Drawing.Size(960, 704);
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(2, 90, 2, 2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "더존ERP iU Browser";
            this.ResumeLayout(false);

		}
		#endregion

		#region Member Variables
		private UMain mUMain;

		private GlobalSearch GlobalSearch;
		private LogStateButton LogStateButton;
		private MenuTabButton MenuTabButton;
		private GlobalButton GlobalButton;
		private TabAlignButton TabAlignButton;
		#endregion

        #region #항목설명보기-8

        string Melralia.Common.Forms.ILoginInfo.UserID
        {
            get 
            {
                return AppBasicInfo.UserID;
            }
        }

        string Melralia.Common.Forms.ILoginInfo.UserName
		{
            get 
            {
                return AppBasicInfo.UserName;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.Password
		{
            get 
            {
                return AppBasicInfo.Password;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.EMail
		{
            get 
            {
                return AppBasicInfo.EMail;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.EmployeeNo
		{
            get 
            {
                return AppBasicInfo.EmployeeNo;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.EmployeeName
		{
            get 
            {
                return AppBasicInfo.EmployeeName;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.NoRes
		{
            get 
            {
                return AppBasicInfo.UserNoRes;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.CompanyCode
		{
            get 
            {
                return AppBasicInfo.CompanyCode;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.CompanyName
		{
            get 
            {
                return AppBasicInfo.CompanyName;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.GroupID
		{
            get 
            {
                return AppBasicInfo.GroupID;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.GroupName
		{
            get 
            {
                return AppBasicInfo.GroupName;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.BizAreaCode
		{
            get 
            {
                return AppBasicInfo.BizAreaCode;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.BizAreaName
		{
            get 
            {
                return AppBasicInfo.BizAreaName;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.NoBizarea
		{
            get 
            {
                return AppBasicInfo.NoBizarea;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.CostCenterCode
		{
            get 
            {
                return AppBasicInfo.CostCenterCode;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.CostCenterName
		{
            get 
            {
                return AppBasicInfo.CostCenterName;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.DeptCode
		{
            get 
            {
                return AppBasicInfo.DeptCode;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.DeptName
		{
            get 
            {
                return AppBasicInfo.DeptName;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.CdPc
		{
            get 
            {
                return AppBasicInfo.CdPc;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.NmPc
		{
            get 
            {
                return AppBasicInfo.NmPc;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.CdDutyRank
		{
            get 
            {
                return AppBasicInfo.CdDutyRank;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.NmDutyRank
		{
            get 
            {
                return AppBasicInfo.NmDutyRank;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.Language
		{
            get 
            {
                return Melralia.Common.Forms.Global.CurLanguage.ToString();
            }
		}


        string Melralia.Common.Forms.ILoginInfo.StDocuApp
		{
            get 
            {
                return AppBasicInfo.StDocuApp;
            }
		}

		string Melralia.Common.Forms.ILoginInfo.AuthBizarea
		{
			get { return AppBasicInfo.AuthBizarea; }
		}

		string Melralia.Common.Forms.ILoginInfo.AuthBizareaName
		{
			get { return AppBasicInfo.AuthBizareaName; }
		}

        string Melralia.Common.Forms.ILoginInfo.AuthDept
		{
			get { return AppBasicInfo.AuthDept; }
		}

        string Melralia.Common.Forms.ILoginInfo.AuthDeptName
		{
			get { return AppBasicInfo.AuthDeptName; }
		}

        string[,] Melralia.Common.Forms.ILoginInfo.EmployeeArr
		{
			get 
            {
                return AppBasicInfo.EmployeeArr;
            }
		}

        int Melralia.Common.Forms.ILoginInfo.EmployeeArrLength
		{
			get 
            {
                return AppBasicInfo.EmployeeArrLength; 
            }
		}

        string[,] Melralia.Common.Forms.ILoginInfo.BizareaArr
		{
            get 
            {
                return AppBasicInfo.BizareaArr;
            }
		}

        int Melralia.Common.Forms.ILoginInfo.BizareaArrLength
		{
            get 
            {
                return AppBasicInfo.BizareaArrLength;
            }
		}

        string[,] Melralia.Common.Forms.ILoginInfo.DeptArr
		{
            get 
            {
                return AppBasicInfo.DeptArr;
            }
		}

        int Melralia.Common.Forms.ILoginInfo.DeptArrLength
		{
            get 
            {
                return AppBasicInfo.DeptArrLength;
            }
		}

        string[,] Melralia.Common.Forms.ILoginInfo.AuthBizareaArr
		{
            get 
            {
                return AppBasicInfo.AuthBizareaArr;
            }
		}

        int Melralia.Common.Forms.ILoginInfo.AuthBizareaArrLength
		{
            get 
            {
                return AppBasicInfo.AuthBizareaArrLength;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.AuthBizareaInCode
		{
            get 
            {
                return AppBasicInfo.AuthBizareaInCode; 
            }
		}

        string[,] Melralia.Common.Forms.ILoginInfo.AuthDeptArr
		{
            get 
            {
                return AppBasicInfo.AuthDeptArr; 
            }
		}

        int Melralia.Common.Forms.ILoginInfo.AuthDeptArrLength
		{
            get 
            {
                return AppBasicInfo.AuthDeptArrLength;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.AuthDeptInCode
		{
            get 
            {
                return AppBasicInfo.AuthDeptInCode;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.YnUnifyOrg
		{
            get 
            {
                return AppBasicInfo.YnUnifyOrg;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.MngLot
		{
            get 
            {
                return AppBasicInfo.MngLot;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.CdPlant
		{
            get 
            {
                return AppBasicInfo.CdPlant;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.NmPlant
		{
            get 
            {
                return AppBasicInfo.NmPlant;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.CdBudget
		{
            get 
            {
                return AppBasicInfo.CdBudget;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.NmBudget
		{
            get 
            {
                return AppBasicInfo.NmBudget;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.YnAcctJo
		{
            get 
            {
                return AppBasicInfo.YnAcctJo;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.YnCash
		{
            get 
            {
                return AppBasicInfo.YnCash;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.YnBiz
		{
            get 
            {
                return AppBasicInfo.YnBiz;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.TpDocuXml
		{
            get 
            {
                return AppBasicInfo.TpDocuXml;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.TpNoDocu
		{
            get 
            {
                return AppBasicInfo.TpNoDocu;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.Yn_Evi
		{
            get 
            {
                return AppBasicInfo.YnEvi;
            }
		}

        bool Melralia.Common.Forms.ILoginInfo.Yn_NTC
		{
            get 
            {
                return AppBasicInfo.Ynntc;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.AuthPJT
		{
            get 
            {
                return AppBasicInfo.AuthPJT;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.AuthPJTName
		{
            get 
            {
                return AppBasicInfo.AuthPJTName;
            }
		}

        string[,] Melralia.Common.Forms.ILoginInfo.AuthPJTArr
		{
            get 
            {
                return AppBasicInfo.AuthPJTArr;
            }
		}

        int Melralia.Common.Forms.ILoginInfo.AuthPJTArrLength
		{
            get 
            {
                return AppBasicInfo.AuthPJTArrLength;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.AuthPJTInCode
		{
            get 
            {
                return AppBasicInfo.AuthPJTInCode;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.SalesGroupCode
		{
            get 
            {
                return AppBasicInfo.SalesGroupCode;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.SalesGroupName
		{
            get 
            {
                return AppBasicInfo.SalesGroupName;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.PurchaseGroupCode
		{
            get 
            {
                return AppBasicInfo.PurchaseGroupCode;
            }
		}

        string Melralia.Common.Forms.ILoginInfo.PurchaseGroupName
		{
            get 
            {
                return AppBasicInfo.PurchaseGroupName;
            }
		}

        Melralia.Common.Forms.Language Melralia.Common.Forms.ILoginInfo.CompanyLanguage
        {
            get
            {
                return AppBasicInfo.CompanyLanguage;
            }
        }

		bool Melralia.Common.Forms.ILoginInfo.YnSelfDeptAuth
        {
            get
            {
                return AppBasicInfo.YnSelfDeptAuth;
            }
        }

		bool Melralia.Common.Forms.ILoginInfo.YN_DBDirect
		{
			get
			{
				return AppBasicInfo.Yn_DBDirect;
			}
		}

		#endregion
	}
}
