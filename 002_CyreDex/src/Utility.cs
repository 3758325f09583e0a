/*
 * Rejects user-entered file names containing characters the platform forbids, plus quotes, and can
 * report the rejection through an error dialog while cancelling a validation event.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyreDex
{
	public static class Utility
	{
		public static bool IsValidFileName(string str)
		{
			// Merges both platform sets, then adds single and double quotes; overlapping
			// characters are simply checked twice.
			var invalidChars = new String( Path.GetInvalidFileNameChars() ) + new String( Path.GetInvalidPathChars() );
			invalidChars += '\'';
			invalidChars += '"';

			foreach ( char c in invalidChars )
			{
				if ( str.Contains( c ) )
					return false;
			}
			return true;
		}

		public static bool ValidateFileNameWithPrompt(string text, CancelEventArgs e)
		{
			//check for invalid file name
			if (!IsValidFileName(text))
			{
				MessageBox.Show("Entered value contains characters that are invalid for filenames.\n",
													"Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// With a null e the caller learns of the failure only through the return value.
				if (e != null)
					e.Cancel = true;
				return false;
			}

			return true;
		}
	}//class
}//namespace
