// Stand-in for the Unity engine's UnityScript runtime helpers, not the runtime itself.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	/// <summary>UnityScript's dynamic array: a list of objects.</summary>
	public class Array : List<object>
	{
		public Array() { }

		public static implicit operator Array(System.Array array) { Array a = new Array(); foreach (object o in array) a.Add(o); return a; }
	}
}
