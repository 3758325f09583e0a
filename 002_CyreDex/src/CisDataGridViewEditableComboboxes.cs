/*
 * Extends the base grid so combobox cells accept typed-in values that are not yet in their lists.
 * When a combobox editor is shown, it is switched to the editable DropDown style. ProcessDialogKey
 * makes Enter on the last row finish the edit, and it closes an open list when a character key is
 * typed. PostCellValidating then adds the typed text to the column's items and stores it as the
 * cell value.
 */
using System;
using System.Windows.Forms;

namespace CyreDex
{
    public class CisDataGridViewEditableComboboxes : CisDataGridView
    {
        public CisDataGridViewEditableComboboxes()
        {
            EditingControlShowing += OnEditingControlShowing;
        }

        // need to override this in order to allow for adding items to combobox by typing them in
        protected override bool ProcessDialogKey(Keys keyData)
        {
            int i, j;
            // Enter normally moves to the row below, which leaves the cell and validates it; on
            // the last row there is no row below, so the current cell is moved away and back to
            // force the edit to end and validation to run.
            if (CurrentCell is DataGridViewComboBoxCell && keyData == Keys.Enter
                && CurrentRow.Index == RowCount - 1 && CurrentCell.IsInEditMode)
            {
                i = CurrentCell.RowIndex;
                j = CurrentCell.ColumnIndex;
                CurrentCell = FirstDisplayedCell;
                CurrentCell = Rows[i].Cells[j];
            }
            // Modifier bits are stripped so that, for example, Shift+A is tested as A.
            Keys key = keyData;
            if (((int)key & (int)Keys.Shift) > 0) key ^= Keys.Shift;
            if (((int)key & (int)Keys.Alt) > 0) key ^= Keys.Alt;
            if (((int)key & (int)Keys.Control) > 0) key ^= Keys.Control;
            // In the Keys enum, 48 to 90 covers the digit and letter keys, and 96 to 111 the
            // numeric keypad keys.
            if (((int)key >= 48 && (int)key <= 90) || ((int)key >= 96 && (int)key <= 111)) //all keys within this range is Alphanumeric keys
            {
                if(EditingControl is DataGridViewComboBoxEditingControl)
                {
                    DataGridViewComboBoxEditingControl c = EditingControl as DataGridViewComboBoxEditingControl;
                    if (c.DropDownStyle == ComboBoxStyle.DropDown && c.DroppedDown)
                    {
                        c.DroppedDown = false;
                        Refresh();
                    }
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Meant to run during cell validation. It does nothing for non-combobox cells or for
        /// values already in the cell's items.
        /// </summary>
        public void PostCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //add typed-in value to combobox items
            if (CurrentCell is DataGridViewComboBoxCell)
            {
                DataGridViewComboBoxCell combobox = CurrentCell as DataGridViewComboBoxCell;
                if (combobox != null && !combobox.Items.Contains(e.FormattedValue))
                {
                    DataGridViewComboBoxColumn comboboxcolumn = Columns[combobox.ColumnIndex] as DataGridViewComboBoxColumn;
                    if (comboboxcolumn != null)
                    {
                        // The value goes into the column's items before it is assigned, since a
                        // combobox cell rejects a value that is absent from its items.
                        comboboxcolumn.Items.Add(e.FormattedValue);
                    }

                    if (IsCurrentCellDirty)
                    {
                        CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }

                    combobox.Value = e.FormattedValue;
                }
            }
        }

        void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewComboBoxEditingControl comboboxEditingControl = e.Control as DataGridViewComboBoxEditingControl;
            // DropDown style has an editable text box, so the user can type values that are not in
            // the list.
            if (comboboxEditingControl != null && comboboxEditingControl.DropDownStyle != ComboBoxStyle.DropDown)
            {
                comboboxEditingControl.DropDownStyle = ComboBoxStyle.DropDown;
            }
        }
    }
}
