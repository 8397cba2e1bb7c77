/*
 * Hands out the language-dependent button images of the code-help windows and dialogs. Like
 * MultiLangResource it reads them from the MultiLang resource set of the current language, built
 * from Global.CurLanguage on first use and replaced by SetResourceManager; a name the language
 * lacks is read from the Korean set.
 */
using System.Drawing;
using System.Resources;
using Melralia.Common.Forms;

namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// 도움창 다국어 리소스
	/// </summary>
	public class HelpMultiLangResource
	{
		static HelpMultiLangResource()
		{
			_resource = ReflectionAssembly.SetResourceManager(Global.CurLanguage);
		}

		private static ResourceManager _resource;

		private static Bitmap GetBitmap(string name)
		{
			object image = _resource.GetObject(name);
			if (image == null)
				image = ReflectionAssembly.SetResourceManager(Language.KO).GetObject(name);
			return (Bitmap)image;
		}

		/// <summary>
		/// 리소스 매니저 인스턴스를 설정합니다.
		/// </summary>
		/// <param name="language">국적</param>
		public static void SetResourceManager(Language language)
		{
			_resource = ReflectionAssembly.SetResourceManager(language);
		}

		/// <summary>
		/// [도움창] 취소 단추
		/// </summary>
		public static Bitmap POP_CANCEL_C { get { return GetBitmap("POP_CANCEL_C"); } }
		public static Bitmap POP_CANCEL_D { get { return GetBitmap("POP_CANCEL_D"); } }
		public static Bitmap POP_CANCEL_N { get { return GetBitmap("POP_CANCEL_N"); } }
		public static Bitmap POP_CANCEL_O { get { return GetBitmap("POP_CANCEL_O"); } }
		/// <summary>
		/// [도움창] 닫기 단추
		/// </summary>
		public static Bitmap POP_CLOSE_C { get { return GetBitmap("POP_CLOSE_C"); } }
		public static Bitmap POP_CLOSE_D { get { return GetBitmap("POP_CLOSE_D"); } }
		public static Bitmap POP_CLOSE_N { get { return GetBitmap("POP_CLOSE_N"); } }
		public static Bitmap POP_CLOSE_O { get { return GetBitmap("POP_CLOSE_O"); } }
		/// <summary>
		/// [도움창] 확인 단추
		/// </summary>
		public static Bitmap POP_CONFIRM_C { get { return GetBitmap("POP_CONFIRM_C"); } }
		public static Bitmap POP_CONFIRM_D { get { return GetBitmap("POP_CONFIRM_D"); } }
		public static Bitmap POP_CONFIRM_N { get { return GetBitmap("POP_CONFIRM_N"); } }
		public static Bitmap POP_CONFIRM_O { get { return GetBitmap("POP_CONFIRM_O"); } }
		/// <summary>
		/// [도움창] 필터 단추
		/// </summary>
		public static Bitmap POP_FILTER_C { get { return GetBitmap("POP_FILTER_C"); } }
		public static Bitmap POP_FILTER_D { get { return GetBitmap("POP_FILTER_D"); } }
		public static Bitmap POP_FILTER_N { get { return GetBitmap("POP_FILTER_N"); } }
		public static Bitmap POP_FILTER_O { get { return GetBitmap("POP_FILTER_O"); } }
		/// <summary>
		/// [도움창] 이미지 보기 단추
		/// </summary>
		public static Bitmap POP_IMAGE_C { get { return GetBitmap("POP_IMAGE_C"); } }
		public static Bitmap POP_IMAGE_D { get { return GetBitmap("POP_IMAGE_D"); } }
		public static Bitmap POP_IMAGE_N { get { return GetBitmap("POP_IMAGE_N"); } }
		public static Bitmap POP_IMAGE_O { get { return GetBitmap("POP_IMAGE_O"); } }
		/// <summary>
		/// [도움창] 원격지원 단추
		/// </summary>
		public static Bitmap POP_NEORS_C { get { return GetBitmap("POP_NEORS_C"); } }
		public static Bitmap POP_NEORS_D { get { return GetBitmap("POP_NEORS_D"); } }
		public static Bitmap POP_NEORS_N { get { return GetBitmap("POP_NEORS_N"); } }
		public static Bitmap POP_NEORS_O { get { return GetBitmap("POP_NEORS_O"); } }
		/// <summary>
		/// [도움창] 새로고침 단추
		/// </summary>
		public static Bitmap POP_REFRESH_C { get { return GetBitmap("POP_REFRESH_C"); } }
		public static Bitmap POP_REFRESH_D { get { return GetBitmap("POP_REFRESH_D"); } }
		public static Bitmap POP_REFRESH_N { get { return GetBitmap("POP_REFRESH_N"); } }
		public static Bitmap POP_REFRESH_O { get { return GetBitmap("POP_REFRESH_O"); } }
		/// <summary>
		/// [도움창] 검색 단추
		/// </summary>
		public static Bitmap POP_SEARCH_C { get { return GetBitmap("POP_SEARCH_C"); } }
		public static Bitmap POP_SEARCH_D { get { return GetBitmap("POP_SEARCH_D"); } }
		public static Bitmap POP_SEARCH_N { get { return GetBitmap("POP_SEARCH_N"); } }
		public static Bitmap POP_SEARCH_O { get { return GetBitmap("POP_SEARCH_O"); } }
		/// <summary>
		/// [도움창] 글꼴 설정 단추
		/// </summary>
		public static Bitmap POP_SETFONT_C { get { return GetBitmap("POP_SETFONT_C"); } }
		public static Bitmap POP_SETFONT_D { get { return GetBitmap("POP_SETFONT_D"); } }
		public static Bitmap POP_SETFONT_N { get { return GetBitmap("POP_SETFONT_N"); } }
		public static Bitmap POP_SETFONT_O { get { return GetBitmap("POP_SETFONT_O"); } }
		/// <summary>
		/// [도움창] 도움말 보기 단추
		/// </summary>
		public static Bitmap POP_VIEWHELP_C { get { return GetBitmap("POP_VIEWHELP_C"); } }
		public static Bitmap POP_VIEWHELP_D { get { return GetBitmap("POP_VIEWHELP_D"); } }
		public static Bitmap POP_VIEWHELP_N { get { return GetBitmap("POP_VIEWHELP_N"); } }
		public static Bitmap POP_VIEWHELP_O { get { return GetBitmap("POP_VIEWHELP_O"); } }
	}
}
