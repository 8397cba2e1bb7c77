/*
 * Decrypts the personal-data columns (resident number, account number, e-mail) of a table the
 * server returned. No decryption key ships with the program, so the values are handed back as the
 * server stored them: the source table itself, or a copy of it when IsNewSource is set.
 */
namespace Melralia.BravoVex.Erpu.Security
{
	/// <summary>
	/// 개인정보 컬럼 복호화
	/// </summary>
	public class DataSourceEncrypter
	{
		public object Decrypting(DataSourceEncryptParameter parameter)
		{
			if (parameter.IsNewSource)
				return parameter.Source.Copy();

			return parameter.Source;
		}
	}
}
