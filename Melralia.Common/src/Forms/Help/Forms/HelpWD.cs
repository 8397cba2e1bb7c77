/*
 * Builds a help window on HelpBase from a HelpParam: the constructor runs designer setup, button
 * setup and grid setup, then hooks a one-time Paint handler. Loading registers the window with
 * Global.MainFrame and shows it. The first paint fills combo boxes, applies SetBaseControl,
 * searches unless a required search key is blank, and enables the button box. Chosen rows are read
 * through ReturnValue. Every HelpID switch here has only a default branch, so all IDs get the base
 * behaviour.
 */
namespace Melralia.Common.Forms.Help.Forms
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Text;

	using Melralia.Common.Controls;
	using Melralia.Common.Controls.GridExt;
	using Melralia.Common.BpControls;
	using Melralia.Common.BpControls.Grid;
	using Melralia.Common.BpControls.Grid.Column;
	using Melralia.ERPU;
	using Melralia.ERPU.Forms;
	using Melralia.ERPU.Security;
	using Melralia.ERPU.Win;
	using Melralia.ERPU.Resource;
	using Melralia.Common.Util;
	using Melralia.Common.Forms.Help;
	using Melralia.Common.Forms;
	using Selneza.FlexGrid;

	public class HelpWD : Melralia.Common.Forms.Help.Forms.HelpBase
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메소드입니다. 이 메소드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "HelpWD";
		}
		#endregion
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Any setup failure is rethrown as a new Exception with a user-facing message, keeping the
		/// original as InnerException.
		/// </summary>
		public HelpWD(HelpParam param)
			: base(param)
		{
			try
			{
				InitializeComponent();
				InitializeBaseControl();

				InitGrid();

				// The handler is attached last, after the grid is set up, so the first paint can
				// rely on it.
				this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			}
			catch (Exception exception)
			{
				StringBuilder localMsg = new StringBuilder();
				localMsg.AppendLine("도움창 생성중 오류가 발생했습니다.");
				localMsg.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
				throw new Exception(localMsg.ToString(), exception);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			try
			{
				Global.MainFrame.SetUserControl(this);
				this.Show();
				// DoEvents lets pending window messages be processed before OnLoad returns.
				Application.DoEvents();
			}
			catch (Exception exception)
			{
				StringBuilder localMsg = new StringBuilder();
				localMsg.AppendLine("도움창 생성중 오류가 발생했습니다.");
				localMsg.Append("다시 시도해 보시거나 관리자에게 문의하시기 바랍니다.");
				throw new Exception(localMsg.ToString(), exception);
			}
		}

		private void OnPaint(object sender, PaintEventArgs e)
		{
			try
			{
				// Removing the handler first makes this body run on the first paint only; a new
				// delegate for the same method on the same instance matches the subscribed one.
				this.Paint -= new System.Windows.Forms.PaintEventHandler(this.OnPaint);
				SetComboBox();
				SetBaseControl();
				// For example, with IsRequireSearchKey true and a search box holding only spaces,
				// the trimmed text is empty and no search runs; every other case searches at once.
				if (_HelpParam.IsRequireSearchKey && GetTextName("검색").ToString().Trim().Equals(""))
				{
					// 검색 grid에 펼치기 기능 불필요해서 자동으로 검색하지 않도록 한다.
				}
				else
					Search();
				_ButtonBox.Enabled = true;
			}
			catch (Exception exception)
			{
				throw exception;
			}
		}

		private void InitializeBaseControl()
		{
			switch (_HelpParam.HelpID)
			{
				default:
					break;
			}

			this.SetButtonDictionary();
		}

		private void InitGrid()
		{
			try
			{
				ArrayList intHidden = new ArrayList();

				switch (_HelpParam.HelpID)
				{
					default:
						break;
				}

				// The list is still empty here because no HelpID case adds entries before it
				// reaches the base overload.
				InitGrid(intHidden);

				switch (_HelpParam.HelpID)
				{
					default:
						break;
				}
			}
			catch (Exception exception)
			{
				throw exception;
			}
		}

		/// <summary>
		/// 기본 컨트롤(콤보박스, 버튼박스)을 도움창 업무별로 다르게 수정해야할때 작성
		/// </summary>
		private void SetBaseControl()
		{
			switch (_HelpParam.HelpID)
			{
				default:
					break;
			}
		}

		public DataRow[] ReturnValue
		{
			get
			{
				return _Return;
			}
		}
	}
}
