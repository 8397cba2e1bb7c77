/*
 * Creates the grid's binding controller. It always returns a DataBindingController typed as the
 * base class, so callers never depend on the concrete type.
 */
namespace Selneza.FlexGrid.Engine
{
	/// <summary>
	/// 팩토리는 생성할 클래스를 추가했을 때 이곳만 수정하면 되므로 추후 확장이 편리하다.
	/// </summary>
	internal class DataBindingControllerFactory
	{
		/// <summary>
		/// 그리드 컨트롤러의 팩토리 생성메서드(현재 사용되는 형태)
		/// </summary>
		/// <param name="flexGrid">팩토리가 생성할 컨트롤의 FlexGrid속성에 선언되어질 FlexGrid 컨트롤 인스턴스</param>
		/// <returns>내부 팩토리로 생성한 DataBindingControllerBase 인스턴스</returns>
		public static DataBindingControllerBase CreateInstance(FlexGrid flexGrid)
		{
			return new DataBindingController(flexGrid);
		}
	}
}
