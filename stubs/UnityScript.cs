// Stand-in for UnityScript's library (UnityScript.Lang), not its own code: the JavaScript-style
// Array and the built-in functions that the compiled scripts call. See README.md.
using System.Collections;
using System.Globalization;

namespace UnityScript.Lang
{
	public class Array : CollectionBase
	{
		public object this[int index]
		{
			get => this.InnerList[index];
			set => this.InnerList[index] = value;
		}

		public void push(object value) => this.InnerList.Add(value);

		public object pop()
		{
			object last = this.InnerList[this.Count - 1];
			this.InnerList.RemoveAt(this.Count - 1);
			return last;
		}

		/// <summary>A .NET list becomes an Array of the same items.</summary>
		public static implicit operator Array(ArrayList list)
		{
			Array array = new Array();
			array.InnerList.AddRange(list);
			return array;
		}
	}

	public static class UnityBuiltins
	{
		public static float parseFloat(string value) => float.Parse(value, CultureInfo.InvariantCulture);
	}
}
