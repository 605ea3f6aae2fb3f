// Stand-in for UnityScript.Lang (the UnityScript runtime), written for this project from the game's calls:
// the growable JavaScript-style Array and the `length` extension on System.Array.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public Array() { }

		public int length { get { return items.Count; } }

		public object this[int index]
		{
			get { return index < items.Count ? items[index] : null; }
			set { while (items.Count <= index) items.Add(null); items[index] = value; }
		}

		public int Push(object value) { items.Add(value); return items.Count; }

		public static implicit operator Array(System.Array source)
		{
			Array result = new Array();
			foreach (object item in source) result.items.Add(item);
			return result;
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array array) { return array.Length; }
	}
}

// `using UnityScript;` only imports this namespace.
namespace UnityScript { internal static class Imported { } }
