/*
 * Lays out four grids and two buttons; the constructor runs that setup, whose only wired event is
 * the empty Load handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Selneza.FlexGrid
{
	public class FormSubTest : Form
	{
		private FlexGrid _flex소계;
		private FlexGrid _flex그룹집계;
		private FlexGrid _flex컬럼;
		private Button btn소계추가;
		private Button btn소계삭제;
		private FlexGrid flexGrid1;

		/// <summary>
		/// Releases components, the container that each grid is passed when it is constructed.
		/// </summary>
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
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormSubTest));
			_flex소계 = new FlexGrid(components);
			_flex그룹집계 = new FlexGrid(components);
			_flex컬럼 = new FlexGrid(components);
			btn소계추가 = new Button();
			btn소계삭제 = new Button();
			flexGrid1 = new FlexGrid(components);
			((ISupportInitialize)_flex소계).BeginInit();
			((ISupportInitialize)_flex그룹집계).BeginInit();
			((ISupportInitialize)_flex컬럼).BeginInit();
			((ISupportInitialize)flexGrid1).BeginInit();
			SuspendLayout();
			_flex소계.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
			_flex소계.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			_flex소계.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			_flex소계.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			_flex소계.AutoResize = false;
			_flex소계.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			_flex소계.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			_flex소계.EnabledHeaderCheck = true;
			_flex소계.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			_flex소계.Location = new Point(12, 49);
			_flex소계.Name = "_flex소계";
			_flex소계.Rows.Count = 1;
			_flex소계.Rows.DefaultSize = 20;
			_flex소계.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			_flex소계.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			_flex소계.ShowSort = false;
			_flex소계.Size = new Size(183, 373);
			_flex소계.StyleInfo = componentResourceManager.GetString("_flex소계.StyleInfo");
			_flex소계.TabIndex = 0;
			_flex그룹집계.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
			_flex그룹집계.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			_flex그룹집계.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			_flex그룹집계.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_flex그룹집계.AutoResize = false;
			_flex그룹집계.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			_flex그룹집계.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			_flex그룹집계.EnabledHeaderCheck = true;
			_flex그룹집계.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			_flex그룹집계.Location = new Point(201, 49);
			_flex그룹집계.Name = "_flex그룹집계";
			_flex그룹집계.Rows.Count = 1;
			_flex그룹집계.Rows.DefaultSize = 20;
			_flex그룹집계.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			_flex그룹집계.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			_flex그룹집계.ShowSort = false;
			_flex그룹집계.Size = new Size(570, 373);
			_flex그룹집계.StyleInfo = componentResourceManager.GetString("_flex그룹집계.StyleInfo");
			_flex그룹집계.TabIndex = 1;
			_flex컬럼.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
			_flex컬럼.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			_flex컬럼.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			_flex컬럼.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_flex컬럼.AutoResize = false;
			_flex컬럼.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			_flex컬럼.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			_flex컬럼.EnabledHeaderCheck = true;
			_flex컬럼.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			_flex컬럼.Location = new Point(12, 428);
			_flex컬럼.Name = "_flex컬럼";
			_flex컬럼.Rows.Count = 1;
			_flex컬럼.Rows.DefaultSize = 20;
			_flex컬럼.ScrollBars = ScrollBars.Horizontal;
			_flex컬럼.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			_flex컬럼.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			_flex컬럼.ShowSort = false;
			_flex컬럼.Size = new Size(759, 22);
			_flex컬럼.StyleInfo = componentResourceManager.GetString("_flex컬럼.StyleInfo");
			_flex컬럼.TabIndex = 2;
			btn소계추가.Location = new Point(12, 20);
			btn소계추가.Name = "btn소계추가";
			btn소계추가.Size = new Size(75, 23);
			btn소계추가.TabIndex = 3;
			btn소계추가.Text = "소계추가";
			btn소계추가.UseVisualStyleBackColor = true;
			btn소계삭제.Location = new Point(93, 20);
			btn소계삭제.Name = "btn소계삭제";
			btn소계삭제.Size = new Size(75, 23);
			btn소계삭제.TabIndex = 4;
			btn소계삭제.Text = "소계삭제";
			btn소계삭제.UseVisualStyleBackColor = true;
			flexGrid1.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
			flexGrid1.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			flexGrid1.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			flexGrid1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			flexGrid1.AutoResize = false;
			flexGrid1.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			flexGrid1.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			flexGrid1.EnabledHeaderCheck = true;
			flexGrid1.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			flexGrid1.Location = new Point(12, 456);
			flexGrid1.Name = "flexGrid1";
			flexGrid1.Rows.Count = 1;
			flexGrid1.Rows.DefaultSize = 20;
			flexGrid1.ScrollBars = ScrollBars.Horizontal;
			flexGrid1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			flexGrid1.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			flexGrid1.ShowSort = false;
			flexGrid1.Size = new Size(759, 22);
			flexGrid1.StyleInfo = componentResourceManager.GetString("flexGrid1.StyleInfo");
			flexGrid1.TabIndex = 5;
			AutoScaleDimensions = new SizeF(7f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(783, 490);
			Controls.Add(flexGrid1);
			Controls.Add(btn소계삭제);
			Controls.Add(btn소계추가);
			Controls.Add(_flex컬럼);
			Controls.Add(_flex그룹집계);
			Controls.Add(_flex소계);
			Name = "FormSubTest";
			Text = "FormSubTest";
			base.Load += FormSubTest_Load;
			((ISupportInitialize)_flex소계).EndInit();
			((ISupportInitialize)_flex그룹집계).EndInit();
			((ISupportInitialize)_flex컬럼).EndInit();
			((ISupportInitialize)flexGrid1).EndInit();
			ResumeLayout(false);
		}

		private IContainer components = null;
		public FormSubTest()
		{
			InitializeComponent();
		}

		private void FormSubTest_Load(object sender, EventArgs e)
		{
		}
	}
}
