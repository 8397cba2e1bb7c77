using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Melralia.IO;

namespace Melralia.Common.Forms.Help.IO
{
	/// <summary>
	/// 사용자 설정 파일 읽기
	/// </summary>
	internal static class UFile
	{
		/// <summary>
		/// 직렬화해 둔 개체를 읽는다
		/// </summary>
		public static object Read(string path)
		{
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				return new BinaryFormatter { Binder = new AllowedTypesBinder() }.Deserialize(stream);
			}
		}
	}
}
