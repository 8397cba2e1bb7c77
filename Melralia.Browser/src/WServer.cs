/*
 * Keeps the client's server addresses and key in static fields, loaded from ClientRepository when
 * the type initializes. Each setter writes the new value to its field and to the repository and
 * then calls Save, so changes persist, while getters turn null into an empty string. KeyCommon
 * holds the key with its trailing digits removed and is recomputed whenever Key is set.
 */
using System;

namespace Melralia.Browser
{
	class WServer
	{
		private static string assemblyURL = Melralia.Common.Repository.ClientRepository.AssemblyServer;
		private static string businessURL = Melralia.Common.Repository.ClientRepository.BusinessServer;
		private static string key = Melralia.Common.Repository.ClientRepository.ServerKey;
		private static string c3URL = Melralia.Common.Repository.ClientRepository.C3Server;

		public static string AssemblyURL
		{
			get { return assemblyURL ?? string.Empty; }
			set
			{
				assemblyURL = value;

				Melralia.Common.Repository.ClientRepository.AssemblyServer = value;
				Melralia.Common.Repository.ClientRepository.Save();
			}
		}

		public static string BusinessURL
		{
			get { return businessURL ?? string.Empty; }
			set
			{
				businessURL = value;

				Melralia.Common.Repository.ClientRepository.BusinessServer = value;
				Melralia.Common.Repository.ClientRepository.Save();
			}
		}

		public static string Key
		{
			get { return key ?? string.Empty; }
			set
			{
				key = value;

				Melralia.Common.Repository.ClientRepository.ServerKey = value;
				Melralia.Common.Repository.ClientRepository.Save();

				int index = -1;
				// Scans from the end down to index 1 for the last non-digit character. "ABC123"
				// keeps "ABC", while "1234" finds none and is kept whole, because index 0 is never
				// examined.
				for (int i = key.Length - 1; i >= 1; i--)
				{
					if (Char.IsNumber(key[i]))
					{

					}
					else
					{
						index = i;
						break;
					}
				}

				if (index == -1)
					_commonKey = key;
				else
					_commonKey = key.Substring(0, index + 1);
			}
		}

		/// <summary>
		/// Static field initializers run in textual order, so key is already loaded when this line
		/// runs.
		/// </summary>
		private static string _commonKey = CommonKeyOf(key);

		private static string CommonKeyOf(string k)
		{
			// A null or empty key gives an empty common key; otherwise the same trailing-digit
			// rule as in the Key setter applies.
			if (String.IsNullOrEmpty(k))
				return String.Empty;

			for (int i = k.Length - 1; i >= 1; i--)
			{
				if (!Char.IsNumber(k[i]))
					return k.Substring(0, i + 1);
			}
			return k;
		}
		public static string KeyCommon
		{
			get { return _commonKey; }
		}
		public static string C3URL
		{
			get { return c3URL ?? string.Empty; }
			set
			{
				c3URL = value;

				Melralia.Common.Repository.ClientRepository.C3Server = value;
				Melralia.Common.Repository.ClientRepository.Save();
			}
		}

		/// <summary>
		/// Kept only in memory; unlike the server values, it is never written to the repository.
		/// </summary>
		private static bool useDemoCenter;

		internal static bool UseDemoCenter
		{
			get { return useDemoCenter; }
			set { useDemoCenter = value; }
		}
	}
}
