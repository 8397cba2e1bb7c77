/*
 * Prepares the grid's cell editor each time editing starts. It first records in ConfigChecker
 * whether the current column is numeric. When the editor is a TextBox, it applies a mask for one
 * column format and sets MaxLength from the DataChecker's limit for the column. It then passes the
 * event on through CallOnSetupEditor and clips a ComboBox editor's region. Any exception is shown
 * in a message box instead of being rethrown.
 */
namespace Selneza.FlexGrid.Engine
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using C1.Win.C1FlexGrid;
	using Melralia.Common.Forms.Help;
	using Selneza.FlexGrid.Checker;
	using Selneza.FlexGrid.Utils;

	internal class DataBindingControllerBackup : DataBindingControllerBase
	{
		#region 호출생성자

		public DataBindingControllerBackup(FlexGrid flexGrid)
			: base(flexGrid)
		{

		}

		#endregion

		protected override void Dispose(bool disposable)
		{
			base.Dispose(disposable);
		}

		public override void OnSetupEditor(RowColEventArgs e)
		{
			try
			{
				// 숫자 컬럼이면 ConfigChecker.CurrentCellIsNumeric 플래그를 셋한다.
				if (this.FlexGrid.IsNumericColumn(this.FlexGrid.Cols[this.FlexGrid.Col]))
					this.FlexGrid.ConfigChecker.CurrentCellNumericCol = true;
				else
					this.FlexGrid.ConfigChecker.CurrentCellNumericCol = false;

				#region Editor의 MaxLength 설정

				// SetDataChecker에서 MaxLength가 설정 되어 있으면
				TextBox tb = this.FlexGrid.Editor as TextBox;

				//Mask 처리 Editor가 발생할 경우
				if (tb != null && this.FlexGrid[e.Row, e.Col] != null && this.FlexGrid.Cols[e.Col].Format == "0#####-#######")
					tb.Text = DataConvertor.FormatEditor("0#####-#######", this.FlexGrid[e.Row, e.Col].ToString());

				// Editor is null or not a TextBox for other editor types, such as a ComboBox, so
				// the length rules apply only to text editors.
				if (tb != null)
				{
					if (this.FlexGrid.ConfigChecker.CurrentCellNumericCol)
					{
						// 숫자열 에디터의 특별 설정에 대한 처리코드가 필요하면 여기에서 한다.
					}
					else
					{
						// 문자열 에디터의 특별 설정에 대한 처리코드가 필요하면 여기에서 한다.
					}

					if (this.FlexGrid.DataChecker.ContainsMaxLength(this.FlexGrid.Cols[e.Col].Name))
					{
						ItemMaxLength maxLength = this.FlexGrid.DataChecker.GetMaxLength(this.FlexGrid.Cols[e.Col].Name);

						// Whole numbers get NumberDigit characters. Decimals also count the point:
						// with NumberDigit 10 and DecimalDigit 2, MaxLength is 10 + 2 + 1 = 13.
						if (maxLength.DecimalDigit == 0)
							tb.MaxLength = maxLength.NumberDigit;
						else
							tb.MaxLength = maxLength.NumberDigit + maxLength.DecimalDigit + 1; // +1은 소수점의 갯수를 포함하기 위해서임
					}
					else
					{
						// For a TextBox, 0 means the default maximum length. Resetting it here
						// keeps a limit set for an earlier cell from carrying over.
						tb.MaxLength = 0; //무제한으로 풀어준다.     
					}
				}

				#endregion

				#region C1FlexGrid의 기본 Event인 SetupEditor와 연결

				// 사용자가 자기만의 코드에 의해서 구현시킨다.
                this.FlexGrid.CallOnSetupEditor(e);

                // 214 cell 글꼴 오류 수정 입력셀 ComboBox region
                if (this.FlexGrid.Editor is ComboBox && this.FlexGrid.Editor != null)
                {
                    ComboBox cb = this.FlexGrid.Editor as ComboBox;
                    // Clips the combo by one pixel on the right and bottom edges.
                    cb.Region = new System.Drawing.Region(new Rectangle(0, 0, cb.Width - 1, cb.Height - 1));
                }
				#endregion
			}
			catch (Exception ex)
			{
				// Errors are reported in a message box and go no further, so editing continues.
				MessageBox.Show(ex.Message, "그리드 OnSetupEditor Exception");
			}
		}
	}
}
