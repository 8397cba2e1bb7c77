/*
 * Pairs a captured screen image with its title as one printable page entry. Both values are stored
 * exactly as given and exposed through read-write properties, so a page can be built in one call
 * or filled in afterwards.
 */
using System.Drawing;

namespace Melralia.Browser.ScreenPrint
{
    /// <summary>
    /// PrintedPageItem에 대한 요약 설명입니다.
    /// </summary>
	internal class PrintedPageItem
    {
		private System.Drawing.Image _Images;
		private string _Title;

        /// <summary>
        /// Leaves Image and Title null until their properties are set.
        /// </summary>
        public PrintedPageItem() { }
		public PrintedPageItem(System.Drawing.Image image, string title)
		{
            // Keeps the caller's image reference.
            _Images = image;
            _Title = title;

		}

        /// <summary>
        /// 인쇄될 화면 이미지
        /// </summary>
        public System.Drawing.Image Image
        {
            get
            {
                return _Images;
            }
            set
            {
                _Images = value;
            }
        }

        /// <summary>
        /// 인쇄될 화면 제목
        /// </summary>
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
            }
        }
    }
}
