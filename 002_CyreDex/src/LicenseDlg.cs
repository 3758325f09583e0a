/*
 * Plain data holders for grid rows and dialog settings. CheckSpec keeps its tolerance both as a
 * number and as four-decimal text, and either property updates the other.
 */
using System.Drawing.Drawing2D;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using CyreDex.Licensing;

namespace CyreDex
{
	public class InterfReportRow
	{
		public InterfReportRow(string c2c, string dists)
		{
			compToComp = c2c;
			distances = dists;
		}
		public string compToComp {get;set;}
		public string distances {get;set;}
	}

	public class CheckSpec
	{
		string within;
		double withinD;
		
		public CheckSpec(bool metric)
		{
			Active=true;
			// The default tolerance is 0.05 when metric and 0.002 otherwise. It is set through
			// WithinD so that the text form is filled in as well.
			if (metric)
				WithinD = 0.05;
			else
				WithinD = 0.002;
		}
		public bool Active {get;set;}
		public string Check {get;set;}
		public string Against {get;set;}
		public string Within {
			get{return within;}
			set
			{
				within = value;
				double temp;
				// Text that does not parse as a double is stored as typed and leaves withinD
				// unchanged. Parsed text is rewritten, so "0.05" becomes "0.0500".
				if (double.TryParse(within,out temp))
				{
					withinD = temp;
					within = string.Format("{0:0.0000}",withinD);
				}
			}
		}
		public double WithinD
		{ 
			get{return withinD;}
			set
			{
				withinD = value;
				within = string.Format("{0:0.0000}",withinD);
			}
		}
		
	}

	public class ComParams
	{
		public string[] GroupNames {get;set;}
		public bool Metric {get;set;}
		public string Path {get;set;}
		public ComParams()
		{
		}
	}

	public class TblockFieldRow
	{
		public string title {get;set;}
		public string value {get;set;}
	}
}
