/*
 * Hands out the images of the code-help windows (close and search buttons, the information icon,
 * the title strip of the help panel, the settings title) from one ResourceManager over
 * Resources_HelpForm, plus the help title text and the title colour, which go through the skin
 * lookups of ReflectionAssembly and so give their defaults.
 */
using System.Drawing;
using System.Resources;
using Melralia.BravoVex.Erpu.Resource.HelpForm;

namespace Melralia.BravoVex.Erpu.Resource
{
	/// <summary>
	/// 도움창 리소스
	/// </summary>
	public class HelpFormResource
	{
		static HelpFormResource()
		{
			_resource = ReflectionAssembly.SetResourceManager("HelpForm.Resources_HelpForm", typeof(Resources_HelpForm).Assembly);
		}

		private static ResourceManager _resource;

		private static Bitmap BitmapImage(string imageName)
		{
			return ReflectionAssembly.GetBitmap(imageName, _resource);
		}

		/// <summary>
		/// 도움 패널 닫기 단추
		/// </summary>
		public static Bitmap BP_CLOSEHELP_N		{ get { return BitmapImage("BP_CLOSEHELP_N"); } }
		public static Bitmap BP_CLOSEHELP_O		{ get { return BitmapImage("BP_CLOSEHELP_O"); } }

		/// <summary>
		/// 도움창 컨트롤의 검색 단추
		/// </summary>
		public static Bitmap BP_SEARCH_C		{ get { return BitmapImage("BP_SEARCH_C"); } }
		public static Bitmap BP_SEARCH_D		{ get { return BitmapImage("BP_SEARCH_D"); } }
		public static Bitmap BP_SEARCH_N		{ get { return BitmapImage("BP_SEARCH_N"); } }
		public static Bitmap BP_SEARCH_O		{ get { return BitmapImage("BP_SEARCH_O"); } }

		/// <summary>
		/// 정보 창 아이콘
		/// </summary>
		public static Bitmap POP_INFO_ICON		{ get { return BitmapImage("POP_INFO_ICON"); } }

		/// <summary>
		/// 도움 패널 제목 줄 무늬
		/// </summary>
		public static Bitmap POP_TITLE_HELP		{ get { return BitmapImage("POP_TITLE_HELP"); } }

		/// <summary>
		/// 환경설정 제목 배경
		/// </summary>
		public static Bitmap TitleSetting		{ get { return BitmapImage("TitleSetting"); } }

		/// <summary>
		/// 도움창/로그인 창 제목
		/// </summary>
		public static string HelpTitle			{ get { return ReflectionAssembly.GetString("HelpTitle", "HelpFormResource", "Contoso ERP iU"); } }

		/// <summary>
		/// 도움창 제목 글자색
		/// </summary>
		public static Color HelpFormTitleColor	{ get { return ReflectionAssembly.GetColor("HelpFormTitleColor", "HelpFormResource", Color.FromArgb(51, 51, 51)); } }
	}
}
