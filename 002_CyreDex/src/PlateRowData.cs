/*
 * Holds one plate row: a presence flag, name, size, material, weight, and X and Y offsets, each
 * with its own allow flag.
 */
namespace CyreDex
{
	public struct PlateRowData
	{
        public bool present;
        public string name;
        public double width;
        public double length;
        public double thick;
        public string matl;
        public double weight;
        public double x_offset;
        public double y_offset;
        public bool allow_x_offset;
        public bool allow_y_offset;
    }
}
