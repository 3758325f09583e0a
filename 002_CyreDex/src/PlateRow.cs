/*
 * Holds one plate's dimensions, material, weight and offsets by passing each property straight
 * through to the matching field of the public data member, so setting a property and writing data
 * directly change the same values. Copy builds a new row and sets each of the eleven properties on
 * it from this row.
 */
using System.Windows.Forms;


namespace CyreDex {
    public class PlateRow {
        /// <summary>
        /// Storage behind every property below; the properties keep no state of their own.
        /// </summary>
        public PlateRowData data;
        /// <summary>
        /// Values move one property at a time through the setters, so a property missing from this
        /// list is not carried into the copy.
        /// </summary>
        public PlateRow Copy() {
            PlateRow copy = new PlateRow();
            copy.Present = this.Present;
            copy.Name = this.Name;
            copy.Width = this.Width;
            copy.Length = this.Length;
            copy.Thick = this.Thick;
            copy.Matl = this.Matl;
            copy.Weight = this.Weight;
            copy.X_offset = this.X_offset;
            copy.Y_offset = this.Y_offset;
            copy.Allow_x_offset = this.Allow_x_offset;
            copy.Allow_y_offset = this.Allow_y_offset;
            return copy;
        } //end method Copy

        public bool Present {
            get { return data.present; }
            set { data.present = value; }
        }
        public string Name {
            get { return data.name; }
            set { data.name = value; }

        }
        public double Width {
            get { return data.width; }
            set { data.width = value; }
        }
        public double Length {
            get { return data.length; }
            set { data.length = value; }
        }
        public double Thick {
            get { return data.thick; }
            set { data.thick = value; }
        }
        public string Matl {
            get { return data.matl; }
            set { data.matl = value; }
        }
        public double Weight {
            get { return data.weight; }
            set { data.weight = value; }
        }
        /// <summary>
        /// Offsets are stored as given; nothing here reads Allow_x_offset or Allow_y_offset before
        /// a write.
        /// </summary>
        public double X_offset {
            get { return data.x_offset; }
            set { data.x_offset = value; }
        }
        public double Y_offset {
            get { return data.y_offset; }
            set { data.y_offset = value; }
        }
        public bool Allow_x_offset {
            get { return data.allow_x_offset; }
            set { data.allow_x_offset = value; }
        }
        public bool Allow_y_offset {
            get { return data.allow_y_offset; }
            set { data.allow_y_offset = value; }
        }
    } //end class PlateRow

} //end namespace
