/*
 * A Panel that holds a single right-aligned label. Every layout pass sizes the label to the
 * panel's full height and to its width minus 3. Text reads and writes the label's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Common.Forms.Help.Controls
{
	///
	/// LabelTextBox화면 구성에 필요한 컨트롤
	///	
	internal class LabelTitle : Panel
	{
		private System.Windows.Forms.Label _Label;
		#region Constructor
		public LabelTitle()
		{
			InitializeComponent();
		}

		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			_Label						= new System.Windows.Forms.Label();
			_Label.TextAlign			= System.Drawing.ContentAlignment.MiddleRight;			
			_Label.Location				= new System.Drawing.Point(0, 0);

			this.Controls.Add(_Label);

			TabStop						= false;
		}
		#endregion
		#region Dispose
		///
		/// 사용된 모든 리소스를 정리합니다.
		///
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_Label != null) _Label.Dispose();
			}

			base.Dispose (disposing);
		}

		#endregion

		#region Layout
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			int height	= this.Height;
			int width	= this.Width;

			if (_Label != null)
			{				
				_Label.Height	= height;
				_Label.Width	= width - 3;
			}
		}
		#endregion

		#region Property
		/// <summary>
		/// Declared without override, this hides Control.Text. Reading Text through a Control or
		/// Panel reference returns the panel's own text, not the label's.
		/// </summary>
		public string Text
		{
			get{return _Label.Text;}
			set{_Label.Text = value;}
		}

		#endregion
	}
}
