/*
 * Adds a code box and a name box to the right of the base title label and exposes their text as
 * CodeValue and CodeName. The two boxes are resized on every layout pass so the pair fills the
 * width the label leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Melralia.Common.Forms.Help.Controls
{
	internal class LabelCodeNameBox : LabelBoxBase
	{
		private TextBox _CodeBox;
		private TextBox _NameBox;

		public LabelCodeNameBox()
		{
			InitializeComponent();
		}

		public LabelCodeNameBox(QueryAction action)
			: base(action)
		{
			InitializeComponent();
		}

		[Browsable(false)]
		public override string CodeName
		{
			get { return _NameBox.Text; }
			set { _NameBox.Text = value; }
		}

		[Browsable(false)]
		public override string CodeValue
		{
			get { return _CodeBox.Text; }
			set { _CodeBox.Text = value; }
		}

		public bool ReadOnly
		{
			// This property is write-only and applies the same flag to both boxes.
			set { _CodeBox.ReadOnly = value; _NameBox.ReadOnly = value; }
		}

		public bool Focus()
		{
			return _CodeBox.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this._CodeBox != null) this._CodeBox.Dispose();
				if (this._NameBox != null) this._NameBox.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_CodeBox = new TextBox();
			_CodeBox.Location = new Point(125, 2);
			_CodeBox.Size = new Size(100, 20);
			_CodeBox.TextAlign = HorizontalAlignment.Left;
			_CodeBox.TabIndex = 0;
			Controls.Add(_CodeBox);

			_NameBox = new TextBox();
			_NameBox.Location = new Point(225, 2);
			_NameBox.Size = new Size(145, 20);
			_NameBox.TextAlign = HorizontalAlignment.Left;
			_NameBox.TabIndex = 1;
			Controls.Add(_NameBox);
		}

		
		/// <summary>
		/// For a width of 375 and a WidthSubject of 100, the code box sits at X 105 with width
		/// (375-105)*0.35=94.5, which rounds to even as 94. The name box sits at X 204 with width
		/// 375-209=166, leaving a 5-pixel right margin, and both boxes are centred vertically.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			int width = Width;
			int height = Height;

			double codeWidth = width * 0.32;
			codeWidth = (width - (WidthSubject + 5)) * 0.35;

			if (_CodeBox != null)
			{
				_CodeBox.Location = new Point(WidthSubject + 5, (height - _CodeBox.Height) / 2);
				_CodeBox.Width = Convert.ToInt32(codeWidth);
			}

			if (_NameBox != null)
			{
				_NameBox.Location = new Point(_CodeBox.Location.X + _CodeBox.Width + 5, (height - _NameBox.Height) / 2);
				_NameBox.Width = width - (_CodeBox.Location.X + _CodeBox.Width + 10);
			}
		}
	}
}
