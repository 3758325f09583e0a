using System.Windows.Forms;

namespace CyreDex
{
    /// <summary>
    /// Grid where Escape closes an editing cell and one click opens a combobox cell's drop-down.
    /// </summary>
    public class CisDataGridView : DataGridView
    {
        public CisDataGridView()
        {
            CellMouseClick += OnCellMouseClick;
        }

        // need to override this in order to get editable combobox to close when escape key is pressed
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Only text and combobox cells in edit mode consume Escape. Other keys and states
                // go to the base handling.
                if (CurrentCell is DataGridViewTextBoxCell || CurrentCell is DataGridViewComboBoxCell)
                {
                    if (CurrentCell.IsInEditMode)
                    {
                        ProcessEscapeKey(Keys.Escape);
                        return true;
                    }
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Returns true only when the typed value differs from the cell's current formatted value.
        /// Callers can skip validation on false. e.FormattedValue must be non-null.
        /// </summary>
        public bool PreCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // if data has not changed, there is no need to validate
            string newData = e.FormattedValue.ToString();
            string curData = Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue.ToString();
            return newData != curData;
        }

        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // if header cell was clicked, bail
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // open the drop-down of a combobox cell on the first click
            if (CanSelect && Columns[e.ColumnIndex] is DataGridViewComboBoxColumn && EditingControl == null)
                SendKeys.SendWait("{F4}");
        }
    }
}
