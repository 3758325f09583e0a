/*
 * A dialog edits the common plate export options and the list of export fields through a hosted
 * config control. The constructor copies the caller's list, the Load handler gives that copy to
 * the control, and OK closes only when the control's validation passes. GetData then reads the
 * control's options and returns a new list copy.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CyreDex {
	public class PlateExportConfigurationDg : Form {
		
		private PlateExportCommonOptions comOpts;
		private BindingList<PlateExportField> rows;

		private IContainer components;
		private BindingSource plateExportFieldBindingSource;
		private PlateExport.PlateExportConfigControl plateExportConfigControl1;
		private Button cancelBtn;
		private Button okBtn;
		
		public PlateExportConfigurationDg(PlateExportCommonOptions comOpts, BindingList<PlateExportField> rows) {
			this.comOpts = comOpts;
			// When rows is null, the field stays null and the control's Init receives null.
			if (rows!=null) {
				this.rows=new BindingList<PlateExportField>();
				foreach (PlateExportField f in rows)
					this.rows.Add(f);				
			}
			InitializeComponent();
		}

		private void PlateExportConfigurationDg_Load(object sender, EventArgs e) {
			plateExportConfigControl1.Init(comOpts, rows);
		}
		
		private void okBtn_Click(object sender, EventArgs e) {
			// If validation fails, the dialog stays open with no result set.
			if (plateExportConfigControl1.ValidateData()) {
				
				DialogResult=DialogResult.OK;
				Close();
			}
		}

		public void GetData(out PlateExportCommonOptions comOpts, out BindingList<PlateExportField> rows) {
			comOpts=plateExportConfigControl1.mComOpts;
			rows = new BindingList<PlateExportField>();
			// If the control holds no list, the caller gets an empty list rather than null.
			if (plateExportConfigControl1.mRows!=null) {
				foreach (PlateExportField f in plateExportConfigControl1.mRows)
					rows.Add(f);				
			}			
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components!=null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components=new Container();
			cancelBtn=new Button();
			okBtn=new Button();
			plateExportConfigControl1=new PlateExport.PlateExportConfigControl();
			plateExportFieldBindingSource=new BindingSource(components);
			((ISupportInitialize)plateExportFieldBindingSource).BeginInit();
			SuspendLayout();
			// cancelBtn
			cancelBtn.DialogResult=DialogResult.Cancel;
			cancelBtn.Location=new Point(605, 437);
			cancelBtn.Name="cancelBtn";
			cancelBtn.Size=new Size(75, 23);
			cancelBtn.TabIndex=1;
			cancelBtn.Text="Cancel";
			cancelBtn.UseVisualStyleBackColor=true;
			// okBtn
			okBtn.Location=new Point(524, 436);
			okBtn.Name="okBtn";
			okBtn.Size=new Size(75, 23);
			okBtn.TabIndex=2;
			okBtn.Text="OK";
			okBtn.UseVisualStyleBackColor=true;
			okBtn.Click+=new EventHandler(okBtn_Click);
			// plateExportConfigControl1
			plateExportConfigControl1.Location=new Point(1, -5);
			plateExportConfigControl1.Name="plateExportConfigControl1";
			plateExportConfigControl1.Size=new Size(680, 465);
			plateExportConfigControl1.TabIndex=0;
			// plateExportFieldBindingSource
			plateExportFieldBindingSource.DataSource=typeof(PlateExportField);
			// PlateExportConfigurationDg
			AcceptButton=okBtn;
			AutoScaleDimensions=new SizeF(6f, 13f);
			AutoScaleMode=AutoScaleMode.Font;
			CancelButton=cancelBtn;
			ClientSize=new Size(694, 472);
			Controls.Add(cancelBtn);
			Controls.Add(okBtn);
			Controls.Add(plateExportConfigControl1);
			FormBorderStyle=FormBorderStyle.FixedSingle;
			MaximizeBox=false;
			MinimizeBox=false;
			MinimumSize=new Size(696, 288);
			Name="PlateExportConfigurationDg";
			Text="Plate Export Configuration Utility";
			Load+=new EventHandler(PlateExportConfigurationDg_Load);
			((ISupportInitialize)plateExportFieldBindingSource).EndInit();
			ResumeLayout(false);
		}
		
}
}
