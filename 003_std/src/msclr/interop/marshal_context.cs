namespace msclr.interop
{
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	internal class marshal_context : System.IDisposable
	{
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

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

		protected virtual void Dispose([param: MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseCleanUpList();
			}
		}

		/// <summary>
		/// The list is released only on explicit disposal. No finalizer path cleans it up.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
