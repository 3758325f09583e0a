/*
 * A Windows Forms dialog shows interference check results as a read-only grid bound to an array of
 * rows, and passes each user action to the presenter. The constructor stores the presenter and
 * rows, builds the controls, picks the 3D or 2D radio, then binds the rows. Re-running checks
 * swaps in the presenter's new array and rebinds it. Backup calls the presenter and closes, and
 * the FormClosed handler reports the close.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CyreDex {
	public class InterfReportDg : Form {
	
		private InterfReportPresenterBase mPresenter;

		private InterfReportRow[] mRows;

		private IContainer components;
		private Button CancelBtn;
		private Button BackupButton;
		private ToolTip toolTip1;
		private Button ReRunChecksButton;
		private RadioButton ViewIn3dButton;
		private RadioButton ViewIn2dButton;
		private CisDataGridView dgv;
		private BindingSource interfReportRowBindingSource;
		private DataGridViewTextBoxColumn compToCompDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn distancesDataGridViewTextBoxColumn;
		
		public InterfReportDg(InterfReportPresenterBase presenter, InterfReportRow[] rows, bool in3d) {
			// The presenter is stored before the controls are built, because the checked radio and
			// the data binding below can raise handlers that call it.
			mPresenter=presenter;
			mRows=rows;
			InitializeComponent();
			// Setting Checked here raises CheckedChanged, so the presenter gets On3dRadio or
			// On2dRadio while the dialog is still being built.
			if (in3d)
				ViewIn3dButton.Checked=true;
			else
				ViewIn2dButton.Checked=true;
			foreach (DataGridViewColumn dgvc in dgv.Columns)
				dgvc.DefaultCellStyle.WrapMode=DataGridViewTriState.True;
			interfReportRowBindingSource.DataSource=mRows;
			dgv.Focus();
		}
		
//-------------------------- events to main form ----------------		
		private void BackupButton_Click(object sender, EventArgs e) {
			mPresenter.OnBackup();
			Close();
		}

		private void ViewIn3dButton_CheckedChanged(object sender, EventArgs e) {
			if(ViewIn3dButton.Checked)
				mPresenter.On3dRadio();
		}
		
		private void ViewIn2dButton_CheckedChanged(object sender, EventArgs e) {
			if (ViewIn2dButton.Checked)
				mPresenter.On2dRadio();
		}
		
		private void ReRunChecksButton_Click(object sender, EventArgs e) {
			// The presenter's returned array replaces the old one, and rebinding the BindingSource
			// is what makes the grid show it.
			mRows = mPresenter.OnRecheck();
			interfReportRowBindingSource.DataSource=mRows;
			dgv.Refresh();
		}
		
		private void InterfReportDg_FormClosed(object sender, FormClosedEventArgs e) {
			mPresenter.OnClose();
		}

		/// <summary>
		/// Row index 0 is the first bound row, so the presenter gets the index of the clicked row
		/// in the grid's current order.
		/// </summary>
		private void dgv_SelectionChanged(object sender, EventArgs e) {
			if (dgv.CurrentCell!=null) {
				// The whole row is selected, not only the cell that was clicked.
				dgv.Rows[dgv.CurrentCell.RowIndex].Selected=true;
				mPresenter.OnRowChanged(dgv.CurrentCell.RowIndex);
			}
		}

		private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {	
		}

		private void dgv_CellClick(object sender, DataGridViewCellEventArgs e) {
		}

		private void dgv_CellEnter(object sender, DataGridViewCellEventArgs e) {
		}
		
		private void CancelBtn_Click(object sender, EventArgs e) {
			Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components!=null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components=new Container();
			ComponentResourceManager resources=new ComponentResourceManager(typeof(InterfReportDg));
			CancelBtn=new Button();
			BackupButton=new Button();
			ReRunChecksButton=new Button();
			toolTip1=new ToolTip(components);
			ViewIn3dButton=new RadioButton();
			ViewIn2dButton=new RadioButton();
			dgv=new CisDataGridView();
			compToCompDataGridViewTextBoxColumn=new DataGridViewTextBoxColumn();
			distancesDataGridViewTextBoxColumn=new DataGridViewTextBoxColumn();
			interfReportRowBindingSource=new BindingSource(components);
			((ISupportInitialize)dgv).BeginInit();
			((ISupportInitialize)interfReportRowBindingSource).BeginInit();
			SuspendLayout();
			// CancelBtn
			CancelBtn.Anchor=AnchorStyles.Bottom;
			CancelBtn.DialogResult=DialogResult.Cancel;
			CancelBtn.Location=new Point(133, 432);
			CancelBtn.Name="CancelBtn";
			CancelBtn.Size=new Size(75, 23);
			CancelBtn.TabIndex=5;
			CancelBtn.Text="Cancel";
			CancelBtn.UseVisualStyleBackColor=true;
			CancelBtn.Click+=new EventHandler(CancelBtn_Click);
			// BackupButton
			BackupButton.Anchor=AnchorStyles.Bottom;
			BackupButton.Image=(Image)resources.GetObject("BackupButton.Image");
			BackupButton.Location=new Point(97, 394);
			BackupButton.Name="BackupButton";
			BackupButton.Size=new Size(33, 32);
			BackupButton.TabIndex=1;
			BackupButton.UseVisualStyleBackColor=true;
			BackupButton.Click+=new EventHandler(BackupButton_Click);
			// ReRunChecksButton
			ReRunChecksButton.Anchor=AnchorStyles.Bottom;
			ReRunChecksButton.Image=(Image)resources.GetObject("ReRunChecksButton.Image");
			ReRunChecksButton.Location=new Point(212, 394);
			ReRunChecksButton.Name="ReRunChecksButton";
			ReRunChecksButton.Size=new Size(32, 32);
			ReRunChecksButton.TabIndex=4;
			toolTip1.SetToolTip(ReRunChecksButton, "Run interference checks again");
			ReRunChecksButton.UseVisualStyleBackColor=true;
			ReRunChecksButton.Click+=new EventHandler(ReRunChecksButton_Click);
			// ViewIn3dButton
			ViewIn3dButton.Anchor=AnchorStyles.Bottom;
			ViewIn3dButton.Appearance=Appearance.Button;
			ViewIn3dButton.AutoSize=true;
			ViewIn3dButton.Image=(Image)resources.GetObject("ViewIn3dButton.Image");
			ViewIn3dButton.Location=new Point(136, 394);
			ViewIn3dButton.Name="ViewIn3dButton";
			ViewIn3dButton.Size=new Size(32, 32);
			ViewIn3dButton.TabIndex=2;
			ViewIn3dButton.TabStop=true;
			toolTip1.SetToolTip(ViewIn3dButton, "View interference in 3D");
			ViewIn3dButton.UseVisualStyleBackColor=true;
			ViewIn3dButton.CheckedChanged+=new EventHandler(ViewIn3dButton_CheckedChanged);
			// ViewIn2dButton
			ViewIn2dButton.Anchor=AnchorStyles.Bottom;
			ViewIn2dButton.Appearance=Appearance.Button;
			ViewIn2dButton.AutoSize=true;
			ViewIn2dButton.Image=(Image)resources.GetObject("ViewIn2dButton.Image");
			ViewIn2dButton.Location=new Point(176, 394);
			ViewIn2dButton.Name="ViewIn2dButton";
			ViewIn2dButton.Size=new Size(32, 32);
			ViewIn2dButton.TabIndex=3;
			ViewIn2dButton.TabStop=true;
			toolTip1.SetToolTip(ViewIn2dButton, "View interference in 2D");
			ViewIn2dButton.UseVisualStyleBackColor=true;
			ViewIn2dButton.CheckedChanged+=new EventHandler(ViewIn2dButton_CheckedChanged);
			// dgv
			dgv.AllowUserToAddRows=false;
			dgv.AllowUserToDeleteRows=false;
			dgv.Anchor=AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgv.AutoGenerateColumns=false;
			dgv.AutoSizeRowsMode=DataGridViewAutoSizeRowsMode.AllCells;
			dgv.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgv.Columns.AddRange(new DataGridViewColumn[] {
				compToCompDataGridViewTextBoxColumn,
				distancesDataGridViewTextBoxColumn});
			dgv.DataSource=interfReportRowBindingSource;
			dgv.Location=new Point(13, 13);
			dgv.MultiSelect=false;
			dgv.Name="dgv";
			dgv.ReadOnly=true;
			dgv.RowHeadersVisible=false;
			dgv.Size=new Size(315, 375);
			dgv.TabIndex=0;
			dgv.SelectionChanged+=new EventHandler(dgv_SelectionChanged);
			// compToCompDataGridViewTextBoxColumn
			compToCompDataGridViewTextBoxColumn.AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
			compToCompDataGridViewTextBoxColumn.DataPropertyName="compToComp";
			compToCompDataGridViewTextBoxColumn.HeaderText="Components";
			compToCompDataGridViewTextBoxColumn.Name="compToCompDataGridViewTextBoxColumn";
			compToCompDataGridViewTextBoxColumn.ReadOnly=true;
			// distancesDataGridViewTextBoxColumn
			distancesDataGridViewTextBoxColumn.AutoSizeMode=DataGridViewAutoSizeColumnMode.Fill;
			distancesDataGridViewTextBoxColumn.DataPropertyName="distances";
			distancesDataGridViewTextBoxColumn.HeaderText="Distances";
			distancesDataGridViewTextBoxColumn.Name="distancesDataGridViewTextBoxColumn";
			distancesDataGridViewTextBoxColumn.ReadOnly=true;
			// interfReportRowBindingSource
			interfReportRowBindingSource.DataSource=typeof(InterfReportRow);
			// InterfReportDg
			AutoScaleDimensions=new SizeF(6f, 13f);
			AutoScaleMode=AutoScaleMode.Font;
			CancelButton=CancelBtn;
			ClientSize=new Size(340, 461);
			ControlBox=false;
			Controls.Add(dgv);
			Controls.Add(ViewIn2dButton);
			Controls.Add(ViewIn3dButton);
			Controls.Add(ReRunChecksButton);
			Controls.Add(BackupButton);
			Controls.Add(CancelBtn);
			MaximizeBox=false;
			MinimizeBox=false;
			Name="InterfReportDg";
			ShowIcon=false;
			Text="Interference Checking Results";
			FormClosed+=new FormClosedEventHandler(InterfReportDg_FormClosed);
			((ISupportInitialize)dgv).EndInit();
			((ISupportInitialize)interfReportRowBindingSource).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		
	}
}
