// Stand-in for UnityScript's dynamic array (UnityScript.Lang.Array from UnityScript.Lang.dll).
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items;

		public Array(params object[] values)
		{
			items = new List<object>(values ?? new object[0]);
		}

		public object this[int index]
		{
			get { return items[index]; }
			set { items[index] = value; }
		}
	}
}
