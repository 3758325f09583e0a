namespace msclr.interop
{
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	internal partial class marshal_context : System.IDisposable
	{
		public marshal_context()
		{
		}

		/// <summary>
		/// Only entries that implement IDisposable are disposed. Any other entries stay in the list
		/// untouched.
		/// </summary>
		private void ReleaseCleanUpList()
		{
			LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
			if (enumerator.MoveNext())
			{
				do
				{
					System.IDisposable disposable = enumerator.Current as System.IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				while (enumerator.MoveNext());
			}
		}

		public partial class StringMarshaler
		{
			/// <summary>
			/// Gives a UTF-16 copy of the string. The copy is recorded in the context's list, so it
			/// lives until the context is disposed.
			/// </summary>
			public static unsafe char* marshal_as(string* _from, LinkedList<object> _clean_up_list)
			{
				char* result;
				_clean_up_list.AddLast(new HGlobalString(&result, *_from));
				return result;
			}
		}
	}
}
