/*
 * Holds a ComParams and a CheckSpec array as the dialog's state and mirrors the array into a
 * four-column grid: Active, Check, Against and Within. Each button first commits the grid edit and
 * rebuilds the array from the grid. It then hands both values to one presenter method by ref and
 * redraws the grid from whatever the presenter left, so the presenter may replace either. The
 * Check and Against combo columns share one list of choices, grown from the group names, the rows
 * and any group typed into a cell.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CyreDex {
	/// <summary>
	/// Edits the interference check rows. Every button hands the current parameters and rows to the
	/// presenter by ref and then shows what the presenter left in them.
	/// </summary>
	public class InterfCheckingDg : Form {

		/// <summary>
		/// Matches the presenter's On... methods, so they can be passed to CallPresenter as method
		/// groups.
		/// </summary>
		private delegate void PresenterCall(ref ComParams com, ref CheckSpec[] rows);

		private InterfCheckPresenterInterface mPresenter;
		private ComParams mCom;
		private CheckSpec[] mRows;

		private IContainer components=null;
		private CisDataGridViewEditableComboboxes dgv;
		private DataGridViewCheckBoxColumn activeDataGridViewCheckBoxColumn;
		private DataGridViewComboBoxColumn checkDataGridViewComboBoxColumn;
		private DataGridViewComboBoxColumn againstDataGridViewComboBoxColumn;
		private DataGridViewTextBoxColumn withinDataGridViewTextBoxColumn;
		private Button OpenBtn;
		private Button SaveBtn;
		private Button SaveAsBtn;
		private Button CheckBtn;
		private Button CloseBtn;

		public InterfCheckingDg(InterfCheckPresenterInterface presenter, ComParams com, CheckSpec[] rows) {
			mPresenter=presenter;
			mCom=com;
			mRows=rows;
			InitializeComponent();
			ShowData();
		}

		/// <summary>
		/// The choices are the group names plus every group the rows already name, so each cell
		/// value is one of its column's items. The grid holds one row per check.
		/// </summary>
		private void ShowData() {
			dgv.Rows.Clear();
			checkDataGridViewComboBoxColumn.Items.Clear();
			againstDataGridViewComboBoxColumn.Items.Clear();
			// A null GroupNames or null mRows counts as empty, so the grid and its choices come
			// out blank rather than throwing.
			foreach (string name in mCom.GroupNames ?? new string[0])
				AddChoice(name);
			foreach (CheckSpec row in mRows ?? new CheckSpec[0]) {
				AddChoice(row.Check);
				AddChoice(row.Against);
				// Cell order must match the column order built in InitializeComponent; ReadRows
				// and dgv_UserAddedRow read and write the same indexes 0 to 3.
				dgv.Rows.Add(row.Active, row.Check, row.Against, row.Within);
			}
		}

		private void AddChoice(string name) {
			// Empty names are skipped, so a row with one blank group adds no choice for that side.
			if (string.IsNullOrEmpty(name))
				return;
			if (!checkDataGridViewComboBoxColumn.Items.Contains(name))
				checkDataGridViewComboBoxColumn.Items.Add(name);
			if (!againstDataGridViewComboBoxColumn.Items.Contains(name))
				againstDataGridViewComboBoxColumn.Items.Add(name);
		}

		/// <summary>
		/// The rows that name a group, read back through CheckSpec's properties.
		/// </summary>
		private CheckSpec[] ReadRows() {
			// true.Equals treats an unticked or null Active cell as false. The Where drops the
			// empty new-row placeholder and any row whose both groups are blank. For example,
			// Check "Cavity" with Against empty is kept, but both empty is dropped even if Within
			// was typed.
			return dgv.Rows.Cast<DataGridViewRow>()
				.Select(r => new CheckSpec(mCom.Metric) {
					Active=true.Equals(r.Cells[0].Value),
					Check=r.Cells[1].Value as string,
					Against=r.Cells[2].Value as string,
					Within=Convert.ToString(r.Cells[3].Value) })
				.Where(row => !string.IsNullOrEmpty(row.Check) || !string.IsNullOrEmpty(row.Against))
				.ToArray();
		}

		private void CallPresenter(PresenterCall call) {
			// EndEdit fails when the current cell does not commit. In that case nothing is read or
			// sent to the presenter, and the grid keeps its state.
			if (!dgv.EndEdit())
				return;
			mRows=ReadRows();
			call(ref mCom, ref mRows);
			// Redrawing also rebuilds both columns' items, so any group the presenter put into the
			// rows becomes a choice.
			ShowData();
		}

//-------------------------- events to main form ----------------
		/// <summary>
		/// A group typed into a Check or Against cell is kept and offered in both columns.
		/// </summary>
		private void dgv_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			string text=e.FormattedValue as string;
			// Only non-empty text in a combo column is handled. When PreCellValidating returns
			// false, the event is left as it came.
			if (!(dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) || string.IsNullOrEmpty(text) || !dgv.PreCellValidating(sender, e))
				return;
			// The editing box selects the typed text first, so changing the column's items can find it.
			ComboBox box=dgv.EditingControl as ComboBox;
			if (box!=null) {
				if (!box.Items.Contains(text))
					box.Items.Add(text);
				box.SelectedItem=text;
			}
			// After PostCellValidating, AddChoice makes the typed text an item of both columns, so
			// the committed value is valid and the other column offers it too.
			dgv.PostCellValidating(sender, e);
			AddChoice(text);
		}

		/// <summary>
		/// A row the user starts (the current row) shows a new check's defaults.
		/// </summary>
		private void dgv_UserAddedRow(object sender, DataGridViewRowEventArgs e) {
			// Check and Against stay empty, so ReadRows drops this row until a group is picked.
			// The default Within depends on mCom.Metric.
			CheckSpec row=new CheckSpec(mCom.Metric);
			dgv.CurrentRow.Cells[0].Value=row.Active;
			dgv.CurrentRow.Cells[3].Value=row.Within;
		}

		private void OpenBtn_Click(object sender, EventArgs e) {
			CallPresenter(mPresenter.OnClickOpen);
		}

		private void SaveBtn_Click(object sender, EventArgs e) {
			CallPresenter(mPresenter.OnClickSave);
		}

		private void SaveAsBtn_Click(object sender, EventArgs e) {
			CallPresenter(mPresenter.OnClickSaveAs);
		}

		/// <summary>
		/// The dialog closes with OK only when the presenter's check succeeds.
		/// </summary>
		private void CheckBtn_Click(object sender, EventArgs e) {
			// Set inside the delegate; it stays false when EndEdit fails, because the delegate
			// then never runs.
			bool ok=false;
			CallPresenter(delegate(ref ComParams com, ref CheckSpec[] rows) { ok=mPresenter.OnCheck(ref com, ref rows); });
			if (ok) {
				DialogResult=DialogResult.OK;
				// Close is needed as well, because a form shown with Show, as the tests do, is not
				// closed by setting DialogResult alone.
				Close();
			}
		}

		private void CloseBtn_Click(object sender, EventArgs e) {
			// CloseBtn also carries DialogResult Cancel, so a modal dialog returns Cancel; Close
			// covers a dialog shown modeless.
			Close();
		}

		/// <summary>
		/// Runs however the form closes, so the presenter hears OnClose once.
		/// </summary>
		private void InterfCheckingDg_FormClosed(object sender, FormClosedEventArgs e) {
			mPresenter.OnClose();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components!=null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			dgv=new CisDataGridViewEditableComboboxes();
			activeDataGridViewCheckBoxColumn=new DataGridViewCheckBoxColumn();
			checkDataGridViewComboBoxColumn=new DataGridViewComboBoxColumn();
			againstDataGridViewComboBoxColumn=new DataGridViewComboBoxColumn();
			withinDataGridViewTextBoxColumn=new DataGridViewTextBoxColumn();
			OpenBtn=new Button();
			SaveBtn=new Button();
			SaveAsBtn=new Button();
			CheckBtn=new Button();
			CloseBtn=new Button();
			((ISupportInitialize)dgv).BeginInit();
			SuspendLayout();
			// dgv
			dgv.Anchor=AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgv.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgv.Columns.AddRange(new DataGridViewColumn[] {
				activeDataGridViewCheckBoxColumn,
				checkDataGridViewComboBoxColumn,
				againstDataGridViewComboBoxColumn,
				withinDataGridViewTextBoxColumn});
			dgv.Location=new Point(13, 13);
			dgv.MultiSelect=false;
			dgv.Name="dgv";
			dgv.RowHeadersVisible=false;
			dgv.Size=new Size(455, 260);
			dgv.TabIndex=0;
			dgv.CellValidating+=new DataGridViewCellValidatingEventHandler(dgv_CellValidating);
			dgv.UserAddedRow+=new DataGridViewRowEventHandler(dgv_UserAddedRow);
			// activeDataGridViewCheckBoxColumn
			activeDataGridViewCheckBoxColumn.HeaderText="Active";
			activeDataGridViewCheckBoxColumn.Name="activeDataGridViewCheckBoxColumn";
			activeDataGridViewCheckBoxColumn.Width=50;
			// checkDataGridViewComboBoxColumn
			checkDataGridViewComboBoxColumn.AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
			checkDataGridViewComboBoxColumn.HeaderText="Check";
			checkDataGridViewComboBoxColumn.Name="checkDataGridViewComboBoxColumn";
			// againstDataGridViewComboBoxColumn
			againstDataGridViewComboBoxColumn.AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
			againstDataGridViewComboBoxColumn.HeaderText="Against";
			againstDataGridViewComboBoxColumn.Name="againstDataGridViewComboBoxColumn";
			// withinDataGridViewTextBoxColumn
			withinDataGridViewTextBoxColumn.HeaderText="Within";
			withinDataGridViewTextBoxColumn.Name="withinDataGridViewTextBoxColumn";
			withinDataGridViewTextBoxColumn.Width=80;
			// OpenBtn
			OpenBtn.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			OpenBtn.Location=new Point(13, 285);
			OpenBtn.Name="OpenBtn";
			OpenBtn.Size=new Size(75, 23);
			OpenBtn.TabIndex=1;
			OpenBtn.Text="&Open...";
			OpenBtn.UseVisualStyleBackColor=true;
			OpenBtn.Click+=new EventHandler(OpenBtn_Click);
			// SaveBtn
			SaveBtn.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			SaveBtn.Location=new Point(94, 285);
			SaveBtn.Name="SaveBtn";
			SaveBtn.Size=new Size(75, 23);
			SaveBtn.TabIndex=2;
			SaveBtn.Text="&Save";
			SaveBtn.UseVisualStyleBackColor=true;
			SaveBtn.Click+=new EventHandler(SaveBtn_Click);
			// SaveAsBtn
			SaveAsBtn.Anchor=AnchorStyles.Bottom | AnchorStyles.Left;
			SaveAsBtn.Location=new Point(175, 285);
			SaveAsBtn.Name="SaveAsBtn";
			SaveAsBtn.Size=new Size(75, 23);
			SaveAsBtn.TabIndex=3;
			SaveAsBtn.Text="Save &As...";
			SaveAsBtn.UseVisualStyleBackColor=true;
			SaveAsBtn.Click+=new EventHandler(SaveAsBtn_Click);
			// CheckBtn
			CheckBtn.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
			CheckBtn.Location=new Point(312, 285);
			CheckBtn.Name="CheckBtn";
			CheckBtn.Size=new Size(75, 23);
			CheckBtn.TabIndex=4;
			CheckBtn.Text="&Check";
			CheckBtn.UseVisualStyleBackColor=true;
			CheckBtn.Click+=new EventHandler(CheckBtn_Click);
			// CloseBtn
			CloseBtn.Anchor=AnchorStyles.Bottom | AnchorStyles.Right;
			CloseBtn.DialogResult=DialogResult.Cancel;
			CloseBtn.Location=new Point(393, 285);
			CloseBtn.Name="CloseBtn";
			CloseBtn.Size=new Size(75, 23);
			CloseBtn.TabIndex=5;
			CloseBtn.Text="Close";
			CloseBtn.UseVisualStyleBackColor=true;
			CloseBtn.Click+=new EventHandler(CloseBtn_Click);
			// InterfCheckingDg
			AutoScaleDimensions=new SizeF(6f, 13f);
			AutoScaleMode=AutoScaleMode.Font;
			CancelButton=CloseBtn;
			ClientSize=new Size(480, 320);
			Controls.Add(dgv);
			Controls.Add(OpenBtn);
			Controls.Add(SaveBtn);
			Controls.Add(SaveAsBtn);
			Controls.Add(CheckBtn);
			Controls.Add(CloseBtn);
			MinimizeBox=false;
			Name="InterfCheckingDg";
			ShowIcon=false;
			Text="Interference Checking";
			FormClosed+=new FormClosedEventHandler(InterfCheckingDg_FormClosed);
			((ISupportInitialize)dgv).EndInit();
			ResumeLayout(false);
		}
	}
}
