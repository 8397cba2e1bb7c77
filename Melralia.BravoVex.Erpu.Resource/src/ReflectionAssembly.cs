/*
 * Builds the ResourceManagers that the resource classes read their images from, and answers the
 * skin lookups (string, colour, font, number by key and section). No skin store ships with the
 * program, so every skin lookup gives the default its caller passes.
 */
using System.Drawing;
using System.Reflection;
using System.Resources;
using Melralia.Common.Forms;

namespace Melralia.BravoVex.Erpu.Resource
{
    /// <summary>
    /// 리소스 매니저 / 스킨 값 조회
    /// </summary>
    internal static class ReflectionAssembly
    {
        private const string BaseNamespace = "Melralia.BravoVex.Erpu.Resource.";

        /// <summary>
        /// 어셈블리에 포함된 리소스의 매니저 ("Main.Resources_COM" 등)
        /// </summary>
        internal static ResourceManager SetResourceManager(string partialBaseName, Assembly asm)
        {
            return new ResourceManager(BaseNamespace + partialBaseName, asm);
        }

        /// <summary>
        /// 언어별 이미지 리소스 매니저 (KO 가 전체, 다른 언어는 다른 이미지만)
        /// </summary>
        internal static ResourceManager SetResourceManager(Language language)
        {
            string name;
            switch (language)
            {
                case Language.ENG: name = "EN"; break;
                case Language.JPN: name = "JP"; break;
                case Language.CHN: name = "CH"; break;
                default: name = "KO"; break;
            }
            return SetResourceManager("MultiLang.Resources_" + name, typeof(ReflectionAssembly).Assembly);
        }

        internal static Bitmap GetBitmap(string name, ResourceManager rm)
        {
            return (Bitmap)rm.GetObject(name);
        }

        internal static string GetString(string key, string section, string defaultValue)
        {
            return defaultValue;
        }

        internal static Color GetColor(string key, string section, Color defaultValue)
        {
            return defaultValue;
        }

        internal static Font GetFont(string key, string section, Font defaultValue)
        {
            return defaultValue;
        }

        internal static int GetInt(string key, string section, int defaultValue)
        {
            return defaultValue;
        }
    }
}
