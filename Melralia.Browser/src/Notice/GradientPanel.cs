/*
 * Paints a panel background as a linear gradient from ColorA to ColorB in the chosen direction.
 * The brush is built lazily from the current client rectangle and cached. Resizing, or changing
 * either colour or the direction, drops the cache and repaints, so the next paint builds a brush
 * that fits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Melralia.Browser.Notice
{
	internal class GradientPanel : Panel
	{
		/// <summary>
		/// Cached brush. Null means it must be rebuilt from the current colours, mode and client
		/// size.
		/// </summary>
		private LinearGradientBrush _gradientBrush;
		private LinearGradientMode _gradientStyle;
		private Color _colorA;
		private Color _colorB;

		public GradientPanel()
		{
			// Redraw even on size changes, to make sure the gradient
			// is always right.
			ResizeRedraw = true;

			_gradientStyle = LinearGradientMode.Vertical;

			_colorA	= Color.White;
			_colorB = Color.LightGray;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Fills the whole client area with the gradient and does not call the base method, so
			// the panel's normal background colour is not painted.
			e.Graphics.FillRectangle(GradientBrush, this.ClientRectangle);
		}

		protected override void OnResize(EventArgs eventargs)
		{
			// the brush depends on the client size
			if( _gradientBrush != null ) _gradientBrush.Dispose();
			_gradientBrush = null;
			// The cache is cleared before the base call, so the repaint that ResizeRedraw triggers
			// builds a brush for the new size.
			base.OnResize(eventargs);
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			// update gradient painting...
			this.Invalidate();
			base.OnScroll(se);
		}

		// 색 정보

		[Category("Behavior"), DefaultValue(typeof(Color), "White")]
		[Description("그라데이션의 시작하는 색을 설정합니다.")]
		public Color ColorA
		{
			get { return _colorA; }
			set
			{
				_colorA = value;
				if( _gradientBrush != null ) _gradientBrush.Dispose();
				// reset the brush, else it takes a while to force an update
				_gradientBrush = null;
				this.Invalidate();
			}
		}

		[Category("Behavior"), DefaultValue(typeof(Color), "LightGray")]
		[Description("그라데이션의 끝색을 설정합니다.")]
		public Color ColorB
		{
			get { return _colorB; }
			set
			{
				_colorB = value;
				if( _gradientBrush != null ) _gradientBrush.Dispose();
				// reset the brush, else it takes a while to force an update
				_gradientBrush = null;
				this.Invalidate();
			}
		}

		// 칠하는 방식

		[Category("Behavior"),
		DefaultValue(typeof(LinearGradientMode), "Vertical")]
		[Description("그라데이션의 방향을 지정 합니다.")]
		public LinearGradientMode GradientFillStyle
		{
			get { return _gradientStyle; }
			set
			{
				_gradientStyle = value;
				if( _gradientBrush != null ) _gradientBrush.Dispose();
				// reset the brush, else it takes a while to force an update
				_gradientBrush = null;
				this.Invalidate();
			}
		}


		private LinearGradientBrush GradientBrush
		{
			get
			{
				if( _gradientBrush == null )
					_gradientBrush = new LinearGradientBrush(this.ClientRectangle, _colorA, _colorB, _gradientStyle);

				return _gradientBrush;
			}
		}
	}
}
