/*
 * The types that BinaryFormatter may make when it reads one of the program's own cache or setting
 * files: plain values and enums, arrays of them, Hashtable, ArrayList, BitArray, the generic
 * collections of System.Collections.Generic, DataTable with what it writes of itself, and any type
 * of the assemblies that the reader names. Any other type stops the read with a SerializationException.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;

namespace Melralia.IO
{
	public sealed class AllowedTypesBinder : SerializationBinder
	{
		private readonly Assembly[] _assemblies;

		/// <summary>
		/// assemblies: those whose own types the file holds.
		/// </summary>
		public AllowedTypesBinder(params Assembly[] assemblies)
		{
			_assemblies = assemblies;
		}

		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName), false);
			if (type != null && IsAllowed(type))
				return type;

			throw new SerializationException("허용되지 않은 형식입니다: " + typeName);
		}

		private bool IsAllowed(Type type)
		{
			while (type.IsArray)
				type = type.GetElementType();

			if (Array.IndexOf(_assemblies, type.Assembly) >= 0)
				return true;

			if (type.IsGenericType)
			{
				foreach (Type argument in type.GetGenericArguments())
					if (!IsAllowed(argument)) return false;

				return type.Assembly == typeof(object).Assembly && type.Namespace == "System.Collections.Generic";
			}

			// a DataTable in Binary form writes its column types and DBNull through UnitySerializationHolder
			return type.IsPrimitive
				|| type.IsEnum
				|| type == typeof(object)
				|| type == typeof(string)
				|| type == typeof(decimal)
				|| type == typeof(DateTime)
				|| type == typeof(TimeSpan)
				|| type == typeof(Guid)
				|| type == typeof(Version)
				|| type == typeof(Hashtable)
				|| type == typeof(ArrayList)
				|| type == typeof(BitArray)
				|| type == typeof(DataTable)
				|| type == typeof(PropertyCollection)
				|| type.FullName == "System.UnitySerializationHolder" && type.Assembly == typeof(object).Assembly;
		}
	}
}
