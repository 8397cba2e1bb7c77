using System;
using System.Security.Cryptography;
using System.Text;

namespace Melralia.BravoVex.Erpu.Security
{
	/// <summary>
	/// 암호의 단방향 암호화: SHA-256(회사|사용자|암호) 의 Base64. 이 형식이 아닌 저장 암호는 새 암호가 필요하다.
	/// </summary>
	public class PasswordEncrypter2
	{
		public string Encrypting(string password, string company, string user)
		{
			using (SHA256 sha = SHA256.Create())
				return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(string.Format("{0}|{1}|{2}", company, user, password))));
		}

		public bool IsRequireNewPassword(string dbPassword)
		{
			return dbPassword == null || dbPassword.Length != 44 || !dbPassword.EndsWith("=");
		}

		/// <summary>
		/// 1 맞음, 0 틀림, -1 저장 암호를 읽을 수 없음
		/// </summary>
		public int Verify(string password, string dbPassword, string company, string user)
		{
			if (IsRequireNewPassword(dbPassword)) return -1;
			return Encrypting(password, company, user) == dbPassword ? 1 : 0;
		}
	}
}
