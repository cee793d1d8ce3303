// Stand-in for UnityScript's runtime library (UnityScript.Lang): the growing Array and the builtins that src/ calls.
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	/// <summary>UnityScript's dynamic array: an index set past the end grows it.</summary>
	public class Array
	{
		readonly List<object> items = new List<object>();

		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}

		public int length { get { return items.Count; } }
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value) { return int.Parse(value, CultureInfo.InvariantCulture); }
		public static float parseFloat(int value) { return value; }
	}
}
