// Stand-in for an ERP page (the real page assemblies are not available here): the sample page
// P_CZ_SAMPLE that the seed menu names under 사용자정의. A PageBase with a code-help box (department),
// a multi-select business-area box (BpComboBox) and an item-code column checked through the item code
// help, over a FlexGrid bound to the company's rows of CZ_SAMPLE, read and saved through DataHelperManager
// with the procedures UP_CZ_SAMPLE_SELECT/INSERT/UPDATE/DELETE; the main toolbar (and its F-keys)
// call the handlers below: search, add, delete, save, print and close.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Melralia.BravoVex.Erpu.ConnectLib;
using Melralia.Common.BpControls;
using Melralia.Common.Forms;
using Melralia.Common.Forms.Help;
using Melralia.Common.Util;
using Selneza.FlexGrid;

namespace cz
{
	public class P_CZ_SAMPLE : PageBase
	{
		private Panel _condition;
		private Label _lblDept;
		private BpCodeTextBox _bpDept;
		private Label _lblBizArea;
		private BpComboBox _bpBizArea;
		private FlexGrid _flex;
		private bool _itemChecking;

		public P_CZ_SAMPLE()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			_condition = new Panel();
			_lblDept = new Label();
			_bpDept = new BpCodeTextBox();
			_lblBizArea = new Label();
			_bpBizArea = new BpComboBox();
			_flex = new FlexGrid();

			_lblDept.Text = "부서";
			_lblDept.SetBounds(8, 8, 60, 21);
			_bpDept.Name = "bpDept";
			_bpDept.HelpID = HelpID.P_MA_DEPT_SUB;
			_bpDept.SetBounds(70, 5, 240, 21);
			_lblBizArea.Text = "사업장";
			_lblBizArea.SetBounds(330, 8, 60, 21);
			_bpBizArea.Name = "bpBizArea";
			_bpBizArea.HelpID = HelpID.P_MA_BIZAREA_SUB1;
			_bpBizArea.SetBounds(392, 5, 243, 21);

			_condition.Dock = DockStyle.Top;
			_condition.Height = 32;
			_condition.Controls.Add(_lblDept);
			_condition.Controls.Add(_bpDept);
			_condition.Controls.Add(_lblBizArea);
			_condition.Controls.Add(_bpBizArea);

			_flex.Name = "flex";
			_flex.Dock = DockStyle.Fill;
			_flex.AutoClipboard = true;
			_flex.CheckPenInfo.EnabledCheckPen = true;

			mDataArea.Controls.Add(_flex);
			mDataArea.Controls.Add(_condition);
			this.Size = new Size(800, 500);
		}

		protected override void InitLoad()
		{
			_flex.BeginSetting(1, 1, true);
			_flex.SetCol("CD_ITEM", "품목코드", 100, true);
			_flex.SetCol("NM_ITEM", "품목명", 180, true);
			_flex.SetCol("QT", "수량", 80, true, typeof(decimal), FormatTpType.MONEY);
			_flex.SetCol("DC_RMK", "비고", 200, true);
			_flex.EndSetting(GridStyleEnum.Green, AllowSortingEnum.SingleColumn, SumPositionEnum.None);
			_flex.VerifyNotNull = new string[] { "CD_ITEM" };
			_flex.VerifyPrimaryKey = new string[] { "CD_ITEM" };
			// 메모 이력: 행의 MEMO_CD 가 메모 키, 분류는 메모 목록(ListMemo)이 읽는 ACA0010
			_flex.CellNoteInfo.EnabledCellNote = true;
			_flex.CellNoteInfo.CategoryID = "ACA0010";
		}

		#region 도구 모음
		public override void OnToolBarSearchButtonClicked(object sender, EventArgs e)
		{
			try
			{
				DataTable dt = DataHelperManager.GetDataTable("UP_CZ_SAMPLE_SELECT",
					new object[] { MainFrame.LoginInfo.CompanyCode, string.Empty });
				_flex.Binding = dt;
				dt.ColumnChanged += OnItemCodeChanged;

				if (!_flex.HasNormalRow)
					MainFrame.ShowMessage(공통메세지.조회건이없습니다);
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}

		public override void OnToolBarAddButtonClicked(object sender, EventArgs e)
		{
			if (_flex.DataTable == null) return;

			DataRow row = _flex.DataTable.NewRow();
			row["CD_COMPANY"] = MainFrame.LoginInfo.CompanyCode;
			row["QT"] = 0;
			_flex.DataTable.Rows.Add(row);
			_flex.Row = _flex.Rows.Count - 1;
			_flex.Col = _flex.Cols["CD_ITEM"].Index;
			_flex.Focus();
		}

		public override void OnToolBarDeleteButtonClicked(object sender, EventArgs e)
		{
			if (!_flex.HasNormalRow || _flex.Row < _flex.Rows.Fixed) return;

			_flex.GetDataRow(_flex.Row).Delete();
		}

		public override void OnToolBarSaveButtonClicked(object sender, EventArgs e)
		{
			try
			{
				if (Save())
					MainFrame.ShowMessage(공통메세지.저장되었습니다);
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
		}

		public override void OnToolBarPrintButtonClicked(object sender, EventArgs e)
		{
			if (!_flex.HasNormalRow)
			{
				MainFrame.ShowMessage(공통메세지.인쇄할목록이없습니다);
				return;
			}

			// 그리드를 그대로 한 쪽에 그려 미리보기로 보인다.
			PrintDocument document = new PrintDocument();
			document.DocumentName = PageName;
			document.PrintPage += delegate(object s, PrintPageEventArgs pe)
			{
				using (Bitmap bitmap = new Bitmap(_flex.Width, _flex.Height))
				{
					_flex.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
					pe.Graphics.DrawImage(bitmap, pe.MarginBounds.Location);
				}
			};
			using (PrintPreviewDialog preview = new PrintPreviewDialog())
			{
				preview.Document = document;
				preview.ShowDialog();
			}
		}

		public override bool OnToolBarExitButtonClicked(object sender, EventArgs e)
		{
			if (!_flex.IsDataChanged) return true;

			switch (MainFrame.ShowMessage(공통메세지.저장하시겠습니까))
			{
				case DialogResult.Yes:
					return Save();
				case DialogResult.No:
					return true;
				default:
					return false;
			}
		}
		#endregion

		#region 코드 도움 (품목코드 열)
		/// <summary>
		/// 품목코드 칸에 코드를 넣으면 품목 도움창(P_MA_PITEM_SUB, 로그인 공장)으로 검사한다: 한 건이면
		/// 품목명을 채우고, 없거나 여러 건이면 도움창에서 고른 행을, 취소하면 빈 값을 넣는다.
		/// </summary>
		private void OnItemCodeChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (_itemChecking || e.Column.ColumnName != "CD_ITEM") return;

			string code = e.Row["CD_ITEM"].ToString();
			if (code == string.Empty) return;

			_itemChecking = true;
			try
			{
				HelpParam param = new HelpParam(HelpID.P_MA_PITEM_SUB, MainFrame);
				param.P09_CD_PLANT = MainFrame.LoginInfo.CdPlant;
				param.P92_DETAIL_SEARCH_CODE = code;
				HelpReturn ret = (HelpReturn)MainFrame.CodeSearch(param);

				e.Row["CD_ITEM"] = ret.DialogResult == DialogResult.OK ? ret.CodeValue : string.Empty;
				e.Row["NM_ITEM"] = ret.DialogResult == DialogResult.OK ? ret.CodeName : string.Empty;
			}
			catch (Exception ex)
			{
				MsgEnd(ex);
			}
			finally
			{
				_itemChecking = false;
			}
		}
		#endregion

		/// <summary>
		/// 바뀐 행을 검사(MainFrame.VerifyGrid: 품목코드 필수, 중복 불가)하고 저장한다 (추가 INSERT, 수정 UPDATE, 삭제 DELETE; 값은 열 이름으로).
		/// </summary>
		private bool Save()
		{
			if (!MainFrame.VerifyGrid(_flex)) return false;

			DataTable changes = _flex.GetChanges();
			if (changes == null) return false;

			SpInfo spInfo = new SpInfo();
			spInfo.DataValue = changes;
			spInfo.CompanyID = MainFrame.LoginInfo.CompanyCode;
			spInfo.UserID = MainFrame.LoginInfo.UserID;
			spInfo.PageID = PageID;
			spInfo.SpNameInsert = "UP_CZ_SAMPLE_INSERT";
			spInfo.SpParamsInsert = new string[] { "CD_COMPANY", "CD_ITEM", "NM_ITEM", "QT", "DC_RMK", "ID_INSERT", "MEMO_CD" };
			spInfo.SpNameUpdate = "UP_CZ_SAMPLE_UPDATE";
			spInfo.SpParamsUpdate = new string[] { "CD_COMPANY", "CD_ITEM", "NM_ITEM", "QT", "DC_RMK", "ID_UPDATE", "MEMO_CD" };
			spInfo.SpNameDelete = "UP_CZ_SAMPLE_DELETE";
			spInfo.SpParamsDelete = new string[] { "CD_COMPANY", "CD_ITEM" };

			DataHelperManager.Save(spInfo);
			_flex.AcceptChanges();
			return true;
		}
	}
}
