// Stand-in for the Unity engine's Boo and UnityScript runtime helpers, not the runtime itself.
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string a, object b) { return a + (b == null ? "" : b.ToString()); }

		public static string op_Addition(string a, string b) { return a + b; }

		public static int UnboxInt32(object value) { return System.Convert.ToInt32(value); }
	}
}

namespace UnityScript.Lang
{
	/// <summary>UnityScript's dynamic array: a list of objects.</summary>
	public class Array : List<object>
	{
		public Array() { }

		public static implicit operator Array(System.Array array) { Array a = new Array(); foreach (object o in array) a.Add(o); return a; }
	}

	public static class Extensions
	{
		public static int get_length(System.Array array) { return array.Length; }
	}
}
