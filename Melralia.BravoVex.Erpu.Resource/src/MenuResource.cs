/*
 * Supplies two menu bitmaps, each read by name through ReflectionAssembly.GetBitmap from one
 * ResourceManager that the static constructor builds on first use and nothing in the class
 * reassigns.
 */
using System.Drawing;
using System.Resources;
using Melralia.BravoVex.Erpu.Resource.ControlLib;

namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// MenuResource에 대한 요약 설명입니다.
	/// </summary>
	public class MenuResource
	{
        static MenuResource()
        {
            // No language is passed here, so these images stay the same whatever language is set.
            _resource = ReflectionAssembly.SetResourceManager("ControlLib.Resources_Menu", typeof(Resources_Menu).Assembly);
        }

        private static ResourceManager _resource;

        /// <summary>
        /// 화살표
        /// </summary>
        public static Bitmap Glyphs
        {
            get { return ReflectionAssembly.GetBitmap("Glyphs", _resource); }
        }

        /// <summary>
        /// 즐겨찾기 메뉴 아이콘
        /// </summary>
        public static Bitmap MenuControlImages
        {
            get { return ReflectionAssembly.GetBitmap("MenuControlImages", _resource); }
        }
	}   
}
