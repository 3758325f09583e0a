/*
 * Groups the values that MpDgPresenter handlers take by ref. Because this is a struct, a copy
 * shares the same PlateRows list and Matls array but gets its own numbers and flags.
 */
using System.ComponentModel;

namespace CyreDex
{
    public struct MpDgData
    {
        public BindingList<PlateRow> PlateRows;

        public double Width;
        public double Height;
        public double Length;

        public double Ejdist;
        public double Hcl;
        public double Vcl;
        public bool IsMetric;

        public double StackHeight;
        public double MoldWeight;

        public bool Vrails;
        public bool CancelAllowed;

        public string[] Matls;
    }


}
