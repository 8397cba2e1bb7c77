/*
 * Sort and subtotal dialog. A column-list grid sits on the left and a group-list grid on the
 * right, with arrow buttons between them. A subtotal combo with add and delete buttons sits above,
 * and apply and cancel sit below.
 */
namespace Selneza.FlexGrid.Forms
{
	using System.Windows.Forms;
	using Melralia.Common.Forms;
	using C1.Win.C1FlexGrid;

	public class frmSubTotal : Melralia.Common.Forms.CommonDialog
	{
		private System.Windows.Forms.Button btn취소;
		private System.Windows.Forms.Button btn추가;
		/// <summary>
		/// flex is the right-hand group grid (placed at x=294), and flexColumn is the left-hand
		/// column-list grid (placed at x=12).
		/// </summary>
		private FlexGrid flex;
		private System.Windows.Forms.Button btn왼쪽;
		private System.Windows.Forms.Button btn오른쪽;
		private FlexGrid flexColumn;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Its DropDownList style lets the user pick only from entries already in the list, not
		/// type new text.
		/// </summary>
		private System.Windows.Forms.ComboBox cbo소계;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btn삭제;
		private System.Windows.Forms.Button btn적용;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Both grids were created with this.components as their container, so disposing it here
		/// also disposes them; base.Dispose then releases the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// Layout is suspended and both grids are wrapped in BeginInit/EndInit, so all their
		/// property settings are applied together before the form lays them out.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubTotal));
			this.btn취소 = new System.Windows.Forms.Button();
			this.btn추가 = new System.Windows.Forms.Button();
			this.btn왼쪽 = new System.Windows.Forms.Button();
			this.btn오른쪽 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cbo소계 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btn삭제 = new System.Windows.Forms.Button();
			this.btn적용 = new System.Windows.Forms.Button();
			this.flex = new Selneza.FlexGrid.FlexGrid(this.components);
			this.flexColumn = new Selneza.FlexGrid.FlexGrid(this.components);
			((System.ComponentModel.ISupportInitialize)(this.flex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flexColumn)).BeginInit();
			this.SuspendLayout();
			// 
			// btn취소
			// 
			this.btn취소.Location = new System.Drawing.Point(495, 419);
			this.btn취소.Name = "btn취소";
			this.btn취소.Size = new System.Drawing.Size(77, 23);
			this.btn취소.TabIndex = 10;
			this.btn취소.Text = "취소";
			this.btn취소.UseVisualStyleBackColor = true;
			// 
			// btn추가
			// 
			this.btn추가.Location = new System.Drawing.Point(376, 8);
			this.btn추가.Name = "btn추가";
			this.btn추가.Size = new System.Drawing.Size(103, 23);
			this.btn추가.TabIndex = 11;
			this.btn추가.Text = "소계 추가";
			this.btn추가.UseVisualStyleBackColor = true;
			// 
			// btn왼쪽
			// 
			this.btn왼쪽.Location = new System.Drawing.Point(212, 229);
			this.btn왼쪽.Name = "btn왼쪽";
			this.btn왼쪽.Size = new System.Drawing.Size(75, 23);
			this.btn왼쪽.TabIndex = 8;
			this.btn왼쪽.Text = "◀";
			this.btn왼쪽.UseVisualStyleBackColor = true;
			// 
			// btn오른쪽
			// 
			this.btn오른쪽.Location = new System.Drawing.Point(212, 188);
			this.btn오른쪽.Name = "btn오른쪽";
			this.btn오른쪽.Size = new System.Drawing.Size(75, 23);
			this.btn오른쪽.TabIndex = 7;
			this.btn오른쪽.Text = "▶";
			this.btn오른쪽.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 12);
			this.label1.TabIndex = 12;
			this.label1.Text = "▶ 소계리스트";
			// 
			// cbo소계
			// 
			this.cbo소계.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo소계.FormattingEnabled = true;
			this.cbo소계.Location = new System.Drawing.Point(101, 10);
			this.cbo소계.Name = "cbo소계";
			this.cbo소계.Size = new System.Drawing.Size(253, 20);
			this.cbo소계.TabIndex = 13;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 12);
			this.label2.TabIndex = 12;
			this.label2.Text = "▶ 전체 컬럼 리스트";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(291, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(85, 12);
			this.label3.TabIndex = 12;
			this.label3.Text = "▶ 그룹 리스트";
			// 
			// btn삭제
			// 
			this.btn삭제.Location = new System.Drawing.Point(485, 8);
			this.btn삭제.Name = "btn삭제";
			this.btn삭제.Size = new System.Drawing.Size(103, 23);
			this.btn삭제.TabIndex = 14;
			this.btn삭제.Text = "소계 삭제";
			this.btn삭제.UseVisualStyleBackColor = true;
			// 
			// btn적용
			// 
			this.btn적용.Location = new System.Drawing.Point(386, 419);
			this.btn적용.Name = "btn적용";
			this.btn적용.Size = new System.Drawing.Size(103, 23);
			this.btn적용.TabIndex = 11;
			this.btn적용.Text = "적용";
			this.btn적용.UseVisualStyleBackColor = true;
			// 
			// flex
			// 
			this.flex.AllowFreezing = ((C1.Win.C1FlexGrid.AllowFreezingEnum)(((C1.Win.C1FlexGrid.AllowFreezingEnum.Columns | C1.Win.C1FlexGrid.AllowFreezingEnum.Rows) 
            | C1.Win.C1FlexGrid.AllowFreezingEnum.Both)));
			this.flex.AllowResizing = ((C1.Win.C1FlexGrid.AllowResizingEnum)((((C1.Win.C1FlexGrid.AllowResizingEnum.None | C1.Win.C1FlexGrid.AllowResizingEnum.Columns) 
            | C1.Win.C1FlexGrid.AllowResizingEnum.Rows) 
            | C1.Win.C1FlexGrid.AllowResizingEnum.Both)));
            this.flex.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flex.AutoResize = false;
			this.flex.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			this.flex.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.flex.EnabledHeaderCheck = true;
			this.flex.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.flex.Location = new System.Drawing.Point(294, 57);
			this.flex.Name = "flex";
			this.flex.Rows.Count = 1;
			this.flex.Rows.DefaultSize = 20;
			this.flex.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flex.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			this.flex.ShowSort = false;
			this.flex.Size = new System.Drawing.Size(279, 347);
			this.flex.StyleInfo = resources.GetString("flex.StyleInfo");
			this.flex.TabIndex = 9;
			// 
			// flexColumn
			// 
			this.flexColumn.AllowFreezing = ((C1.Win.C1FlexGrid.AllowFreezingEnum)(((C1.Win.C1FlexGrid.AllowFreezingEnum.Columns | C1.Win.C1FlexGrid.AllowFreezingEnum.Rows) 
            | C1.Win.C1FlexGrid.AllowFreezingEnum.Both)));
			this.flexColumn.AllowResizing = ((C1.Win.C1FlexGrid.AllowResizingEnum)((((C1.Win.C1FlexGrid.AllowResizingEnum.None | C1.Win.C1FlexGrid.AllowResizingEnum.Columns) 
            | C1.Win.C1FlexGrid.AllowResizingEnum.Rows) 
            | C1.Win.C1FlexGrid.AllowResizingEnum.Both)));
            this.flexColumn.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.flexColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.flexColumn.AutoResize = false;
			this.flexColumn.ColumnInfo = "1,1,0,0,0,0,Columns:0{TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t";
			this.flexColumn.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.flexColumn.EnabledHeaderCheck = true;
			this.flexColumn.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.flexColumn.Location = new System.Drawing.Point(12, 57);
			this.flexColumn.Name = "flexColumn";
			this.flexColumn.Rows.Count = 1;
			this.flexColumn.Rows.DefaultSize = 20;
			this.flexColumn.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.flexColumn.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
			this.flexColumn.ShowSort = false;
			this.flexColumn.Size = new System.Drawing.Size(194, 347);
			this.flexColumn.StyleInfo = resources.GetString("flexColumn.StyleInfo");
			this.flexColumn.TabIndex = 6;
			// 
			// frmSubTotal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(616, 454);
			this.Controls.Add(this.btn삭제);
			this.Controls.Add(this.cbo소계);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btn취소);
			this.Controls.Add(this.btn적용);
			this.Controls.Add(this.btn추가);
			this.Controls.Add(this.flex);
			this.Controls.Add(this.btn왼쪽);
			this.Controls.Add(this.btn오른쪽);
			this.Controls.Add(this.flexColumn);
			this.Name = "frmSubTotal";
			this.Text = "정렬 및 소계";
			((System.ComponentModel.ISupportInitialize)(this.flex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flexColumn)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		/// <summary>
		/// Private, so instances can only be made from inside this class.
		/// </summary>
		private frmSubTotal()
		{
			// This must run first, because the grid fields stay null until it creates them.
			InitializeComponent();

			// Declares four columns: a hidden zero-width name key, the caption, and two bool
			// checkbox columns for display and subtotal.
			flex.BeginSetting(1, 1, false);
			flex.SetCol("COLNAME", "", 0);
			flex.SetCol("COLCAPTION", "컬럼명", 300);
			flex.SetCol("COLVISIBLE", "화면표시", 100, true, typeof(bool));
			flex.SetCol("COLTOTAL", "소계대상", 100, true, typeof(bool));
            // This closes the column block with the green style, no sorting and no sum row.
            flex.EndSetting(GridStyleEnum.Green, C1.Win.C1FlexGrid.AllowSortingEnum.None, SumPositionEnum.None);

			flex.HasMyMenu = true;
			// Lets the user drag rows to reorder them in the group grid.
			flex.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Rows;
			// Sets the alternate row colour to match normal rows, which turns off banding.
			flex.Styles.Alternate.BackColor = flex.Styles.Normal.BackColor;
			
		}
	}
}
