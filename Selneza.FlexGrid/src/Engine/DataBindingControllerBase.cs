/*
 * Abstract base for a grid's binding controller. It holds the FlexGrid it serves, and subclasses
 * implement OnSetupEditor. Dispose clears the grid reference.
 */
namespace Selneza.FlexGrid.Engine
{
	using System;
	using C1.Win.C1FlexGrid;

	internal abstract class DataBindingControllerBase : IDisposable
	{
		public DataBindingControllerBase(FlexGrid flexGrid)
		{
			this.FlexGrid = flexGrid;
		}

		public void Dispose()
		{
			this.Dispose(true);
		}

		protected virtual void Dispose(bool disposable)
		{
			this.FlexGrid = null;
		}

		public abstract void OnSetupEditor(RowColEventArgs e);

		private FlexGrid cb;
		internal FlexGrid FlexGrid
		{
			get { return this.cb; }
			private set { this.cb = value; }
		}
    }
}
