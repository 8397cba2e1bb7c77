/*
 * Shows a grid listing each licensed module with its purchased license count and maintenance
 * expiry date. The constructor order matters: controls are created, the three grid columns are
 * defined, the module column gets a code-to-name map loaded from a company code table, and finally
 * the main frame's license list is copied into a DataTable and bound to the grid. The close button
 * is centered again on every resize.
 */
namespace Melralia.Browser.UserControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Melralia.Common.Forms;
    using Melralia.Common.Controls;
    using Melralia.Windows.RaltaVex;
    using Selneza.FlexGrid;
    using Melralia.Browser.Controls;
    using Melralia.BravoVex.Erpu.Resource;
    using Melralia.BravoVex.Erpu.ConnectLib;
    using Melralia.BravoVex.Erpu.Forms;

    public class TermViewForm : FormBase
    {
        private FlexGrid flexTerm;
        private URollOverButton btnClose;

        #region Private Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TermViewForm));
            this.flexTerm = new Selneza.FlexGrid.FlexGrid(this.components);
            this.btnClose = new Melralia.Browser.Controls.URollOverButton();
            ((System.ComponentModel.ISupportInitialize)(this.flexTerm)).BeginInit();
            this.SuspendLayout();
            // 
            // flexTerm
            // 
            this.flexTerm.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this.flexTerm.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.flexTerm.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flexTerm.AutoResize = false;
            this.flexTerm.ColumnInfo = "1,1,0,0,0,90,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
            this.flexTerm.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.flexTerm.EnabledHeaderCheck = true;
            this.flexTerm.Font = new System.Drawing.Font("굴림", 9F);
            this.flexTerm.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.flexTerm.Location = new System.Drawing.Point(8, 8);
            this.flexTerm.Name = "flexTerm";
            this.flexTerm.Rows.Count = 1;
            this.flexTerm.Rows.DefaultSize = 18;
            this.flexTerm.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexTerm.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.flexTerm.ShowSort = false;
            this.flexTerm.Size = new System.Drawing.Size(379, 346);
            this.flexTerm.StyleInfo = resources.GetString("flexTerm.StyleInfo");
            this.flexTerm.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.CacheImages = true;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.DisabledImage = Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CLOSE_D;
            this.btnClose.Location = new System.Drawing.Point(165, 362);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.MouseOverImage = Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CLOSE_O;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CLOSE_N;
            this.btnClose.PushedImage = Melralia.BravoVex.Erpu.Resource.HelpMultiLangResource.POP_CLOSE_C;
            this.btnClose.Size = new System.Drawing.Size(64, 22);
            this.btnClose.TabIndex = 1;
            // 
            // TermViewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(394, 394);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.flexTerm);
            this.Name = "TermViewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "유지보수 기간";
            ((System.ComponentModel.ISupportInitialize)(this.flexTerm)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        #endregion

        public TermViewForm()
        {
            InitializeComponent();
            InitializeGrid();
            InitializePaint();
            // Binding runs last, so the column keys and the NM_MODULE data map already exist when
            // the rows arrive.
            LicenseInfo();
        }

        private void InitializeGrid()
        {
            flexTerm.BeginSetting(1, 1, false);
            flexTerm.SetCol("NM_MODULE", "모듈명", 100);
            flexTerm.SetCol("QT_MAINTENANCE", "구매 라이센스 개수", 130, false, typeof(int), FormatTpType.MONEY);
            flexTerm.SetCol("DT_EXPIRATION", "유지보수 만료일", 100, false, typeof(string), FormatTpType.DATE);

            flexTerm.AllowCache = false;
            flexTerm.ExtendLastCol = true;

            flexTerm.EndSetting(GridStyleEnum.Green, C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn, SumPositionEnum.None);
        }

        private void InitializePaint()
        {
            string companyCode = Global.MainFrame.LoginInfo.CompanyCode;
            // Quotes in the company code are doubled to fit the SQL literal, and a null code
            // becomes empty. The code PD gets a fixed display name, while other codes use their
            // stored name.
            string strTsql = string.Format(@"SELECT CD_SYSDEF CODE, CASE WHEN CD_SYSDEF = 'PD' THEN '제조' ELSE NM_SYSDEF END NAME FROM MA_CODEDTL WHERE CD_COMPANY = '{0}' AND CD_FIELD = 'MA_B000039' AND USE_YN = 'Y'", (companyCode ?? string.Empty).Replace("'", "''"));
            System.Data.DataTable dt = DataHelperManager.GetDataTable(strTsql);

            // The grid shows NAME for each stored NM_MODULE value that matches a CODE in this
            // table.
            flexTerm.SetDataMap("NM_MODULE", dt, "CODE", "NAME");

            btnClose.Click += new EventHandler(BtnClose_Click);
        }

        protected override void OnResize(EventArgs e)
        {
            // Resize can be raised before InitializeComponent has created the button; in that case
            // the method returns without placing it and without calling the base.
            if (btnClose == null)
                return;

            // Centered horizontally, 9 px above the bottom edge: a 394 by 394 client with a 64 by
            // 22 button gives (165, 363).
            btnClose.Location = new Point((ClientSize.Width - btnClose.Width) / 2, ClientSize.Height - btnClose.Height - 9);

            base.OnResize(e);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LicenseInfo()
        {
            System.Data.DataTable dtData = new System.Data.DataTable();
            dtData.Columns.Add("NM_MODULE", typeof(string));
            dtData.Columns.Add("QT_MAINTENANCE", typeof(int));
            dtData.Columns.Add("DT_EXPIRATION", typeof(string));

            string strModuleName;
            System.Data.DataRow dr;

            // Builds one row per license unit, with column names matching the grid keys. The
            // module is stored as its ToString text so the data map can translate it.
            foreach (Melralia.Common.Forms.LicenseUnit unit in Global.MainFrame.LicenseInfo.LicenseList)
            {
                strModuleName = (unit.Module.ToString() == null ? string.Empty : unit.Module.ToString());
                dr = dtData.NewRow();
                dr["NM_MODULE"] = strModuleName;
                dr["QT_MAINTENANCE"] = unit.QTY;
                dr["DT_EXPIRATION"] = unit.ExpirationDate;

                dtData.Rows.Add(dr);
            }

            flexTerm.Binding = dtData;
        }
    }
}
