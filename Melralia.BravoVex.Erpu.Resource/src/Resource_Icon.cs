/*
 * Builds the program icon from the ERPUICon bitmap in Main.Resources_COM, calling GetHicon afresh
 * on each read.
 */
using System.Drawing;
using System.Resources;
using Melralia.BravoVex.Erpu.Resource.Main;

namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// 프로그램 아이콘 (이미지 "ERPUICon" 으로 만든다)
	/// </summary>
	public static class Resource_Icon
	{
		private static readonly ResourceManager _resource = ReflectionAssembly.SetResourceManager("Main.Resources_COM", typeof(Resources_COM).Assembly);

		public static Icon ERPUICon
		{
			// If the resource lacks ERPUICon, GetBitmap returns null and this line throws
			// NullReferenceException.
			get { return Icon.FromHandle(ReflectionAssembly.GetBitmap("ERPUICon", _resource).GetHicon()); }
		}
	}
}
