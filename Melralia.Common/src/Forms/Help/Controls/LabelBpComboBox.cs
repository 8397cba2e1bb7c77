/*
 * Places a BpComboBox in Inner mode to the right of the caption area of a LabelBoxBase and passes
 * its selected codes and names straight through.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Melralia.Common;
using Melralia.Common.Util;
using Melralia.Common.Controls;
using Melralia.Common.Forms;
using Melralia.Common.BpControls;

namespace Melralia.Common.Forms.Help.Controls
{
	internal class LabelBpComboBox : LabelBoxBase
	{
		private BpComboBox _BpComboBox;

		#region 생성자, 소멸자
		public LabelBpComboBox()
		{
			this.InitializeComponent();
		}

		public LabelBpComboBox(QueryAction action) : base(action)
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_BpComboBox != null) _BpComboBox.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._BpComboBox = new BpComboBox();

			this._BpComboBox.Location = new System.Drawing.Point(125, 2);
			this._BpComboBox.Size = new System.Drawing.Size(245, 20);
			this._BpComboBox.BpControlMode = BpControlMode.Inner;

			this.Controls.Add(this._BpComboBox);

		}
		#endregion 생성자, 소멸자

		#region 프로퍼티
		[Browsable(false)]
		public string[] CodeValues
		{
			get
			{
				return _BpComboBox.CodeValues;
			}
		}
		[Browsable(false)]
		public string[] CodeNames
		{
			get
			{
				return _BpComboBox.CodeNames;
			}
		}
		
		public BpComboBox BpComboBox
		{
			get
			{
				return _BpComboBox;
			}
		}
		#endregion 프로퍼티

		#region public void Focus()
		/// <summary>
		/// Moves focus to the inner combo box rather than to this container.
		/// </summary>
		public void Focus()
		{
			_BpComboBox.Focus();
		}
		#endregion

		#region protected override void OnLayout(LayoutEventArgs e)
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			int width = this.Width;
			int height = this.Height;

			if (_BpComboBox != null)
			{
				_BpComboBox.Location = new System.Drawing.Point(this.WidthSubject + 5, (height - _BpComboBox.Height) / 2);
				// Makes the combo fill the space after the caption, with 5 px on each side. For
				// example, Width 370 and WidthSubject 120 give X 125 and width 240.
				_BpComboBox.Width = width - (this.WidthSubject + 10);
			}
		}
		#endregion
	}
}
