/*
 * Edits a plate-export configuration: a list of PlateExportField rows bound to the grid, plus
 * common options edited in comControls. Each Init overload sets mComOpts and mRows, then
 * SharedInit binds the list and hooks comControls up. Every edit path (add, remove, move,
 * double-click, cell edit, caps or underscore toggle) ends in TableMayHaveChanged, which reapplies
 * per-cell read-only flags and rebuilds the example file name. Callers should call ValidateData
 * before reading mComOpts back, because only that call copies the final option values out of
 * comControls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyreDex.PlateExport
{
    public partial class PlateExportConfigControl : UserControl
    {
        /// <summary>
        /// These indices must match the designer's column order (field name, type, plate specific,
        /// required, prefix, settings); reordering the columns without updating them would put the
        /// read-only flags and prefix validation on the wrong cells.
        /// </summary>
        private const int TITLE = 0;
        private const int TYPE = 1;
        private const int PLATESPECIFIC = 2;
        private const int REQUIRED = 3;
        private const int PREFIX = 4;
        private const int OPTIONS = 5;
       
        public PlateExportCommonOptions mComOpts;

        public PlateExportConfigControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One of the Init overloads must run before the buttons are used, since the click handlers
        /// read mRows.Count without checking for null.
        /// </summary>
        public void InitToDefaults()
        {
            mComOpts = new PlateExportCommonOptions();
            mComOpts.InitToDefaults();
            mRows = PlateExportFieldFactory.CreateDefaults();
            SharedInit();
        }

        public void Init(PlateExportCommonOptions comOpts, BindingList<PlateExportField> rows)
        {
            mComOpts = comOpts;
            mRows = rows;
            SharedInit();
        }

        /// <summary>
        /// Handed to comControls so that toggling all-caps or underscores regenerates the example
        /// name; the flag value is ignored because GenerateFileName reads the current state back
        /// from comControls.
        /// </summary>
        private class PeNotifier : PlateExportCommonOptionsControl.EventNotifier
        {
            private PlateExportConfigControl dg;

            public PeNotifier(PlateExportConfigControl dg)
            {
                this.dg = dg;
            }

            public void allCapsCheckChanged(bool val)
            {
                dg.TableMayHaveChanged();
            }

            public void useUnderscoreCheckChanged(bool val)
            {
                dg.TableMayHaveChanged();
            }
        }

        /// <summary>
        /// TableMayHaveChanged runs last because GenerateFileName queries comControls, which must
        /// already be initialised with the options; DefaultOutDir is overwritten on every init,
        /// including options read from a file.
        /// </summary>
        private void SharedInit()
        {
            dgv1.AutoGenerateColumns = false;
            plateExportFieldBindingSource.DataSource = mRows;
            dgv1.BackgroundColor = Color.White;

            mComOpts.DefaultOutDir = "<Job Directory>";
            comControls.Init(mComOpts, new PeNotifier(this));
        
            TableMayHaveChanged();
        }

        /// <summary>
        /// Any exception from opening or reading the file gives the same defaults as
        /// InitToDefaults; both fields are reset, so values partly written by Read before it threw
        /// are discarded.
        /// </summary>
        public void Init(string cfgFile)
        {
            try
            {
                PlateExportConfigFileIO pefio = new PlateExportConfigFileIO(cfgFile);
                pefio.Read(out mComOpts, out mRows);
            }
            catch
            {
                // really no need to complain here
                mComOpts = new PlateExportCommonOptions();
                mComOpts.InitToDefaults();
                mRows = PlateExportFieldFactory.CreateDefaults();
             
            }

            SharedInit();
        }

        private void PlateExportConfigControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Bounded by both counts so a list and grid that briefly differ in length never index past
        /// either; the type and settings columns are read-only in the designer and so are not set
        /// here.
        /// </summary>
        private void ConfigTable()
        {
            if (mRows == null)
            {
                return;
            }

            for (int i = 0; i < mRows.Count && i < dgv1.Rows.Count; i++)
            {
                dgv1.Rows[i].Cells[ TITLE ].ReadOnly = !mRows[i].HeaderTextCanChange;
                dgv1.Rows[i].Cells[ PLATESPECIFIC ].ReadOnly = !mRows[i].PlateSpecificCanChange;
                dgv1.Rows[i].Cells[ REQUIRED ].ReadOnly = !mRows[i].RequiredCanChange;
                dgv1.Rows[i].Cells[ PREFIX ].ReadOnly = !mRows[i].CanHavePrefix;
            }
        }

      
        /// <summary>
        /// The new row goes just after the current row, or at the end if none is current: with the
        /// current row at index 2 of 5 it is inserted at 3. It starts as a JOBNO placeholder and is
        /// removed again if the field dialog is not confirmed with OK.
        /// </summary>
        private void addRowBtn_Click(object sender, EventArgs e)
        {
            if (mRows.Count >= 20)
            {
                MessageBox.Show("Sorry, no more than 20 fields may be added at this time.");
                return;
            }

            int newIdx;
            if (dgv1.CurrentRow == null)
            {
                newIdx = mRows.Count;
            }
            else if ((dgv1.CurrentRow.Index + 1) <= mRows.Count)
            {
                newIdx = dgv1.CurrentRow.Index + 1;
            }
            else
            {
                newIdx = mRows.Count;
            }

            mRows.Insert(newIdx, PlateExportFieldFactory.Go(PlateExportField.PefType.JOBNO));

            int newCol = 0;
            if (dgv1.CurrentCell != null)
            {
                newCol = dgv1.CurrentCell.ColumnIndex;
            }

            // Selects the same column in the inserted row, falling back to column 0.
            dgv1[newCol, newIdx].Selected = true;

            if (ConfigureRow(newIdx) != DialogResult.OK)
            {
                mRows.RemoveAt(newIdx);
            }

            TableMayHaveChanged();
        }

        private void remRowBtn_Click(object sender, EventArgs e)
        {
            if (dgv1.CurrentRow == null)
            {
                return;
            }

            // Removes without confirmation; removing from the bound list also removes the grid
            // row.
            mRows.RemoveAt(dgv1.CurrentRow.Index);
            TableMayHaveChanged();
        }

        /// <summary>
        /// Returns Abort for indices outside the list, such as the -1 row index a header
        /// double-click reports. On OK, the dialog's returned field replaces the list element
        /// rather than editing it in place.
        /// </summary>
        private DialogResult ConfigureRow(int row)
        {
            if (row < 0 || row >= mRows.Count)
            {
                return DialogResult.Abort;
            }

            using PlateExportFieldConfigDg fieldDg = new PlateExportFieldConfigDg(mRows[row]);
            DialogResult r = fieldDg.ShowDialog() ;

            if ( r == DialogResult.OK)
            {
                mRows[row] = fieldDg.GetField();
                TableMayHaveChanged();
            }

            return r;
        }

        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ConfigureRow(e.RowIndex);
        }

        private void TableMayHaveChanged()
        {
            ConfigTable();
            GenerateFileName();
        }

        /// <summary>
        /// Concatenates every row's example text, then applies the options: texts joining to "ab
        /// cd" with both options on show "Ex: AB_CD.ckd"; an empty list shows "Ex: .ckd".
        /// </summary>
        private void GenerateFileName()
        {
            if (mRows == null)
            {
                return;
            }

            string val = "";
            foreach (PlateExportField pef in mRows)
            {
                val += pef.GetExampleText();
            }

            if (comControls.UseAllCaps())
            {
                val = val.ToUpper();
            }

            if (comControls.UseUnderscores())
            {
               val =  val.Replace(' ', '_');
            }

            exFilename.Text = "Ex: " + val + ".ckd";
        }

        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            TableMayHaveChanged();
        }

        /// <summary>
        /// Swaps the current item with its neighbour by removing and reinserting it. Example:
        /// current row 3 of 5 moving down gives newRow 4; row 0 moving up gives -1 and returns
        /// unchanged.
        /// </summary>
        public static void MoveCurrentRow<T>(BindingList<T> datasource, DataGridView dgv, bool up)
        {
            if (dgv.CurrentRow == null)
            {
                return;
            }

            int currCol = dgv.CurrentCell.ColumnIndex;
            int currRow = dgv.CurrentCell.RowIndex;

            int newRow = up ? (currRow - 1) : (currRow + 1);

            if (currRow < 0 || currRow >= datasource.Count)
            {
                return;
            }

            if (newRow < 0 || newRow >= datasource.Count)
            {
                return;
            }

            T cr = datasource[currRow];

            datasource.Remove(cr);
            datasource.Insert(newRow, cr);

            // Reselects the moved item in the same column at its new position.
            dgv[currCol, newRow].Selected = true;
            dgv.Refresh();
        }

        private void upBtn_Click(object sender, EventArgs e)
        {
            if (dgv1.CurrentRow == null)
            {
                return;
            }

            MoveCurrentRow(mRows, dgv1, true);
            TableMayHaveChanged();
        }

        private void downBtn_Click(object sender, EventArgs e)
        {
            if (dgv1.CurrentRow == null)
            {
                return;
            }


            MoveCurrentRow(mRows, dgv1, false);
            TableMayHaveChanged();
        }

        /// <summary>
        /// Only the common output settings are checked; the field rows are not. errMsg starts empty
        /// and comControls fills it on failure.
        /// </summary>
        private bool ValidateOutput( out string errMsg )
        {
            errMsg = "";

            if (!comControls.ValidateOutput(ref errMsg))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// On success, the unbound values are pulled into comControls first, and then mComOpts is
        /// replaced with the object comControls returns.
        /// </summary>
        public bool ValidateData()
        {
            string errMsg;

            if (!ValidateOutput(out errMsg))
            {
                MessageBox.Show(errMsg, "Invalid Input", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return false;
            }



            comControls.UpdateUnboundDataFromDg();
            mComOpts = comControls.GetParams();

            return true;
        }

        private void dgv1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only prefix edits are checked, as file-name text; passing the event args lets the
            // utility act on the pending edit.
            if (e.ColumnIndex == PREFIX)
            {
                Utility.ValidateFileNameWithPrompt(e.FormattedValue.ToString(), e);
            }
        }
    }
}
