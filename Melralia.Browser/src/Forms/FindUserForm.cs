/*
 * A borderless modal dialog that edits user rows in a grid and lets the caller pick one user. Load
 * builds the columns, binds rows read by a stored procedure and maps USER_GUBUN codes to labels.
 * Add and Del change the bound rows, and Save sends only the changed rows to insert, update and
 * delete procedures through Global.MainFrame.Save. Choosing a user, by button, Enter or
 * double-click, copies four fields of the current row into ReturnValues and sets DialogResult.OK,
 * while Escape sets Cancel. The password column is masked both when drawn and while edited.
 */
namespace Melralia.Browser.Forms
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	
	using ERPU.Resource;
	using Melralia.Common.Forms;
	using Melralia.Common.Controls;
	using Melralia.BravoVex.Erpu.ConnectLib;
	using Melralia.BravoVex.Erpu.Forms ;
	using Selneza.FlexGrid;
	using Melralia.Common.BpControls;
	using Melralia.Common.Util;
	using Melralia.Security;

	using Browser.Controls;

	public class FindUserForm : FormBase
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private FlexGrid	_flex;
		private Browser.Controls.UImageButton btnDel;
		private Browser.Controls.UImageButton btnAdd;
		private Browser.Controls.UImageButton btnSave;
		private Browser.Controls.UImageButton btnChoice;

		/// <summary>
		/// Holds company, group, user ID and password in that order. Only BtnChoice_Click fills it,
		/// so after a cancel every entry is still null.
		/// </summary>
		string[] _result = new string[4];

		public FindUserForm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			InitEvent();
		}

		#region InitEvent
		private void InitEvent()
		{
			this.Load += new EventHandler(FindUserForm_Load);
			this.btnAdd.Click += new EventHandler(BtnAdd_Click);
			this.btnDel.Click += new EventHandler(BtnDel_Click);
			this.btnSave.Click += new EventHandler(BtnSave_Click);
			this.btnChoice.Click += new EventHandler(BtnChoice_Click);
			this._flex.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(Flex_AfterDataRefresh);
			this._flex.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(Flex_OwnerDrawCell);
			this._flex.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(Flex_SetupEditor);
			this._flex.KeyDown += new KeyEventHandler(Flex_KeyDown);
			this._flex.MouseDown += new MouseEventHandler(Flex_MouseDown);
		}
		#endregion
		
		#region Control Event
		#region FindUserForm_Load
		private void FindUserForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this._flex.BeginSetting(1, 1, true);

				// CD_COMPANY and ID_USER, the two keys the delete procedure takes, are the only
				// columns given the extra false argument.
				this._flex.SetCol("CD_COMPANY", "회사", 80, false);
				this._flex.SetCol("CD_GROUP", "그룹", 80);
				this._flex.SetCol("ID_USER", "사용자ID", 80, false);
				this._flex.SetCol("PASS_WORD", "패스워드", 80);
				this._flex.SetCol("USER_GUBUN", "사용자구분", 100);
				this._flex.SetCol("BIGO", "설명", 300);

				this._flex.HasMyMenu		= true;

				this._flex.UseDebugView		= false;

				this._flex.EndSetting(GridStyleEnum.GrayBlue
							, C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn 
							, SumPositionEnum.None);

				DataTable dtUser	= DataHelperManager.GetDataTable("UP_CM_BROWSER_USER_SELECT");

				// An in-memory code table whose codes "0" and "1" are shown as labels in
				// USER_GUBUN. AcceptChanges leaves its rows in the unchanged state.
				DataTable dtGubun	= new DataTable();
				dtGubun.Columns.Add("CODE", typeof(string));
				dtGubun.Columns.Add("VALUE", typeof(string));

				dtGubun.Rows.Add(new object[] {"0","테스트사용자"});
				dtGubun.Rows.Add(new object[] {"1","실제사용자"});

				dtGubun.AcceptChanges();

				this._flex.SetDataMap("USER_GUBUN", dtGubun, "CODE", "VALUE");

				// A missing USER_GUBUN column only produces a message, and binding still goes
				// ahead. Otherwise, new rows start with code "0".
				if(!dtUser.Columns.Contains("USER_GUBUN"))
					Global.MainFrame.ShowMessage("USER_GUBUN 컬럼이 존재하지 않습니다.");
				else
					dtUser.Columns["USER_GUBUN"].DefaultValue	= "0";

				this._flex.Binding	= dtUser;

				this._flex.Focus();
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion

		#region BtnAdd_Click
		private void BtnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				this._flex.Rows.Add();

				// Moves to the appended last row. For example, with one fixed row and three data
				// rows, Count becomes 5 and Row becomes 4. Col = Cols.Fixed then selects the first
				// non-fixed column.
				this._flex.Row = this._flex.Rows.Count - 1;
				this._flex.AddFinished();

				this._flex.Col = this._flex.Cols.Fixed;

				this._flex.Focus();
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion

		#region BtnDel_Click
		private void BtnDel_Click(object sender, EventArgs e)
		{
			try
			{
				// Removes whichever row is current.
				this._flex.Rows.Remove(this._flex.Row);
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion

		#region BtnSave_Click
		private void BtnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// The change set is read before AcceptChanges marks every row unchanged. If Save
				// throws, AcceptChanges and the button reset are skipped, so the edits stay
				// pending for another try.
				Save(this._flex.GetChanges());
				Global.MainFrame.ShowMessage(공통메세지.저장되었습니다);

				this._flex.AcceptChanges();
				this.btnSave.Enabled	= false;
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion

		#region BtnChoice_Click
		private void BtnChoice_Click(object sender, EventArgs e)
		{
			try
			{
				// Stops with a message when the grid has no data row to pick.
				if(!this._flex.HasNormalRow)
				{
					Global.MainFrame.ShowMessage("선택된 사용자가 없습니다.");
					return;
				}

				// The indexer reads the named column of the current row.
				_result[0]	= this._flex["CD_COMPANY"].ToString();
				_result[1]	= this._flex["CD_GROUP"].ToString();
				_result[2]	= this._flex["ID_USER"].ToString();
				_result[3]	= this._flex["PASS_WORD"].ToString();

				// Setting DialogResult on a modal form closes it and returns this value to
				// ShowDialog.
				this.DialogResult	= DialogResult.OK;
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion

		#region Flex_AfterDataRefresh
		private void Flex_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				// Keeps the Save button in step with whether the bound data has pending changes.
				this.btnSave.Enabled	= this._flex.IsDataChanged;
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion

		#region Flex_OwnerDrawCell
		private void Flex_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
		{
			try
			{
				// Header rows are skipped so the column caption stays readable. Data text is
				// replaced by the same number of asterisks, for example "abc12" becomes "*****".
				if(e.Row >= this._flex.Rows.Fixed && this._flex.Cols[e.Col].Name == "PASS_WORD")
					e.Text = new string('*', e.Text.Length);
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion

		#region Flex_SetupEditor
		private void Flex_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				// One editor can serve several columns, so other columns reset PasswordChar to
				// '\0'. Without the reset, the mask would carry over from the password column.
				TextBox txt = this._flex.Editor as TextBox;
				if(txt != null)
				{
					if(this._flex.Cols[e.Col].Name == "PASS_WORD")
					{
						txt.PasswordChar = '*';
					}
					else
					{
						txt.PasswordChar = '\0';
					}
				}
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion

		#region Flex_KeyDown
		private void Flex_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				switch(e.KeyData)
				{
					case Keys.Enter:
						this.BtnChoice_Click(null, EventArgs.Empty);
						break;
					case Keys.Escape:
						this.DialogResult = DialogResult.Cancel;
						break;
				}
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion

		#region Flex_MouseDown
		private void Flex_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// Only a left double-click on a data row chooses, and clicks on the header row are
				// ignored.
				if (this._flex.MouseRow >= this._flex.Rows.Fixed && e.Button == MouseButtons.Left)
				{
					if (e.Clicks == 2)
					{
						this.BtnChoice_Click(null, EventArgs.Empty);
					}
				}
			}
			catch(Exception ex)
			{
				Global.MainFrame.MsgEnd(ex);
			}
		}
		#endregion
		#endregion

		#region ButtonClick Method
		#region Save
		/// <summary>
		/// Each changed row is mapped to the insert, update or delete procedure with the listed
		/// columns as parameters. Delete needs only the two key columns, and the caller ignores the
		/// result.
		/// </summary>
		private ResultData Save(DataTable dt)
		{
			SpInfo si = new SpInfo();			
			si.DataValue = dt;
			si.SpNameInsert = "UP_CM_BROWSER_USER_INSERT";
			si.SpParamsInsert = new string[6] {"CD_COMPANY", "CD_GROUP", "ID_USER", "PASS_WORD", "USER_GUBUN", "BIGO"};
			si.SpNameUpdate = "UP_CM_BROWSER_USER_UPDATE";
			si.SpParamsUpdate = new string[6] {"CD_COMPANY", "CD_GROUP", "ID_USER", "PASS_WORD", "USER_GUBUN", "BIGO"};
			si.SpNameDelete = "UP_CM_BROWSER_USER_DELETE";
			si.SpParamsDelete = new string[2]{"CD_COMPANY", "ID_USER"};
			return (ResultData)Global.MainFrame.Save(si);
		}
		#endregion
		#endregion

		#region Property
		/// <summary>
		/// Returns the array itself rather than a copy.
		/// </summary>
		public string[] ReturnValues
		{
			get{return this._result;}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindUserForm));
			this._flex = new FlexGrid(this.components);
			this.btnDel = new Browser.Controls.UImageButton();
			this.btnAdd = new Browser.Controls.UImageButton();
			this.btnSave = new Browser.Controls.UImageButton();
			this.btnChoice = new Browser.Controls.UImageButton();
			((System.ComponentModel.ISupportInitialize)(this._flex)).BeginInit();
			this.SuspendLayout();
			// 
			// _flex
			// 
			this._flex.AllowFreezing = ((C1.Win.C1FlexGrid.AllowFreezingEnum)((C1.Win.C1FlexGrid.AllowFreezingEnum.Columns | C1.Win.C1FlexGrid.AllowFreezingEnum.Rows)));
			this._flex.AllowResizing = ((C1.Win.C1FlexGrid.AllowResizingEnum)((C1.Win.C1FlexGrid.AllowResizingEnum.Both | C1.Win.C1FlexGrid.AllowResizingEnum.Columns)));
			this._flex.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this._flex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._flex.AutoResize = false;
			this._flex.ColumnInfo = "1,1,0,0,0,90,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			this._flex.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this._flex.EnabledHeaderCheck = true;
			this._flex.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this._flex.Location = new System.Drawing.Point(12, 12);
			this._flex.Name = "_flex";
			this._flex.Rows.Count = 1;
			this._flex.Rows.DefaultSize = 18;
			this._flex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this._flex.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			this._flex.ShowSort = false;
			this._flex.Size = new System.Drawing.Size(815, 427);
			this._flex.StyleInfo = resources.GetString("_flex.StyleInfo");
			this._flex.TabIndex = 0;
			// 
			// btnDel
			// 
			this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDel.BackColor = System.Drawing.Color.Transparent;
			this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDel.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnDel.Location = new System.Drawing.Point(93, 445);
			this.btnDel.Margin = new System.Windows.Forms.Padding(0);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(75, 23);
			this.btnDel.TabIndex = 2;
			this.btnDel.Text = "삭제";
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.BackColor = System.Drawing.Color.Transparent;
			this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnAdd.Location = new System.Drawing.Point(12, 445);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "추가";
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.BackColor = System.Drawing.Color.Transparent;
			this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSave.Location = new System.Drawing.Point(174, 445);
			this.btnSave.Margin = new System.Windows.Forms.Padding(0);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "저장";
			// 
			// btnChoice
			// 
			this.btnChoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnChoice.BackColor = System.Drawing.Color.Transparent;
			this.btnChoice.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnChoice.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnChoice.Location = new System.Drawing.Point(717, 445);
			this.btnChoice.Margin = new System.Windows.Forms.Padding(0);
			this.btnChoice.Name = "btnChoice";
			this.btnChoice.Size = new System.Drawing.Size(110, 23);
			this.btnChoice.TabIndex = 4;
			this.btnChoice.Text = "사용자 선택";
			// 
			// FindUserForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.ClientSize = new System.Drawing.Size(839, 480);
			this.Controls.Add(this.btnChoice);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this._flex);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FindUserForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "더존ERP iU";
			((System.ComponentModel.ISupportInitialize)(this._flex)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
