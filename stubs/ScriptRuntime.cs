// Plain stand-in for the engine's script runtime, with only what is called.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right)
		{
			return left + right;
		}

		public static object Coerce(object value, Type toType)
		{
			return value;
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object collection)
		{
			return new ListEnumerator { list = (IList) collection };
		}

		public static void Update(IEnumerator enumerator, object newValue)
		{
			ListEnumerator place = (ListEnumerator) enumerator;
			place.list[place.index] = newValue;
		}

		private class ListEnumerator : IEnumerator
		{
			public IList list;
			public int index = -1;

			public object Current
			{
				get { return list[index]; }
			}

			public bool MoveNext()
			{
				return ++index < list.Count;
			}

			public void Reset()
			{
				index = -1;
			}
		}
	}
}
