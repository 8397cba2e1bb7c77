/*
 * Read-only dictionary built once from a DataView's key and value columns. The constructor copies
 * every row into a Hashtable and into ordered key and value lists, so later changes to the view
 * are not reflected. GetKey and GetDisplyValue scan the Hashtable. IDictionary members that would
 * modify the dictionary throw NotSupportedException.
 */
namespace Selneza.FlexGrid
{
	using System;
	using System.Data;
	using System.Collections;

	public class DataTableDictionary : IDictionary
	{
		Hashtable _ht;
		ArrayList _keys;
		ArrayList _values;
		DataView _dv;
		private String keyColName;
		private string valueColName;

		public DataTableDictionary(DataView dv, string keyColumn, string valueColumn)
		{
			_dv = dv;
			_ht = new Hashtable();
			_keys = new ArrayList();
			_values = new ArrayList();

			// Hashtable.Add throws ArgumentException on a repeated key, so every row must have a
			// distinct key.
			for(int i=0; i<dv.Count; i++)
			{
				object k = dv[i][keyColumn];
				object v = dv[i][valueColumn];
				_ht.Add(k,v);
				_keys.Add(k);
				// The Values list holds trimmed strings, while the Hashtable keeps raw values. For
				// a value of "Seoul  ", Values gives "Seoul" but the indexer gives "Seoul  ".
				_values.Add(v.ToString().Trim());
			}

			this.keyColName		= keyColumn;
			this.valueColName	= valueColumn;
		}
		
		public DataView GetDataView()
		{
			return _dv;
		}

		public string KeyColName
		{
			get
			{
				return this.keyColName;
			}
		}

		public string ValueColName
		{
			get
			{
				return this.valueColName;
			}
		}


		public string GetKey(string findvalue)
		{
			// Linear scan that skips null and DBNull values. If two keys share a value, which key
			// is returned depends on Hashtable order. It returns an empty string when nothing
			// matches.
			foreach (DictionaryEntry de in _ht)
			{
				if(de.Value==null|| de.Value==DBNull.Value) continue;
				if (de.Value.ToString() == findvalue)
				{
					return de.Key.ToString();
				}
			}
			return "";
		}

		public string GetDisplyValue(string findKey)
		{
			foreach (DictionaryEntry de in _ht)
			{
				// Compares by string value and returns an empty string when no key matches.
				if (de.Key.ToString()==findKey)
				{
					return Convert.ToString(de.Value);
				}
			}
			return "";
		}

		#region IDictionary Members

		object IDictionary.this[object key]
		{
			get
			{
				return _ht[key];
			}
			set
			{
				// Writing is not supported; only reading by key works.
				throw new NotSupportedException();
			}
		}

		bool IDictionary.IsFixedSize
		{
			get
			{
				return true;
			}
		}

		bool IDictionary.IsReadOnly
		{
			get
			{
				return true;
			}
		}

		ICollection IDictionary.Keys
		{
			get
			{
				return _keys;
			}
		}

		ICollection IDictionary.Values
		{
			get
			{
				return _values;
			}
		}

		void IDictionary.Add(object key, object value)
		{
			throw new NotSupportedException();
		}

		void IDictionary.Clear()
		{
			throw new NotSupportedException();
		}

		bool IDictionary.Contains(object key)
		{
			return _ht.Contains(key);
		}

		void IDictionary.Remove(object key)
		{
			throw new NotSupportedException();
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			// This enumerator throws, but foreach on the object uses IEnumerable.GetEnumerator
			// below and yields the keys in row order.
			throw new NotSupportedException();
		}

		#endregion

		#region ICollection Members

		int ICollection.Count
		{
			get
			{
				return _ht.Count;
			}
		}

		bool ICollection.IsSynchronized
		{
			get
			{
				return _ht.IsSynchronized;
			}
		}

		object ICollection.SyncRoot
		{
			get
			{
				return _ht.SyncRoot;
			}
		}

		void ICollection.CopyTo(Array arr, int i)
		{
			throw new NotSupportedException();
		}


		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			// Enumerates the keys in the order their rows appeared in the view.
			return _keys.GetEnumerator();
		}


		#endregion

	}
}
