/*
 * Supplies the grid dialogs' bitmaps (filter window title, history memo title pieces) from
 * ControlLib/Resources_Grid.resx, read by the grid through reflection on these static properties.
 */
using System.Drawing;
using System.Resources;

namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// 그리드 창 리소스
	/// </summary>
	public class GridResource
	{
		private static readonly ResourceManager _resource = ReflectionAssembly.SetResourceManager("ControlLib.Resources_Grid", typeof(GridResource).Assembly);

		/// <summary>
		/// [필터] 제목
		/// </summary>
		public static Bitmap POP_TITLE_FILTERING { get { return ReflectionAssembly.GetBitmap("POP_TITLE_FILTERING", _resource); } }

		/// <summary>
		/// [메모] 제목 왼쪽, 무늬, 오른쪽
		/// </summary>
		public static Bitmap MEMO_TITLE_LEFT { get { return ReflectionAssembly.GetBitmap("MEMO_TITLE_LEFT", _resource); } }
		public static Bitmap MEMO_TITLE_PATTERN { get { return ReflectionAssembly.GetBitmap("MEMO_TITLE_PATTERN", _resource); } }
		public static Bitmap MEMO_TITLE_RIGHT { get { return ReflectionAssembly.GetBitmap("MEMO_TITLE_RIGHT", _resource); } }
	}
}
