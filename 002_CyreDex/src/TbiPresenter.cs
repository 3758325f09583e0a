/*
 * Lets the presenter replace the caller's TblockFieldRow array by ref on a format change.
 */
namespace CyreDex
{
	public interface TbiPresenter
	{
		void OnChangeFormat(ref TblockFieldRow[] curTable);
		TblockFieldRow[] GetRows();
		string GetName();
		string GetDesc();
	}
}
