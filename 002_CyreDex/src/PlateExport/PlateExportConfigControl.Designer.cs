namespace CyreDex.PlateExport
{
    partial class PlateExportConfigControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comControls = new CyreDex.PlateExportCommonOptionsControl();
            this.label1 = new System.Windows.Forms.Label();
            this.exFilename = new System.Windows.Forms.Label();
            this.remRowBtn = new System.Windows.Forms.Button();
            this.addRowBtn = new System.Windows.Forms.Button();
            this.dgv1 = new CyreDex.CisDataGridView();
            this.headerTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fieldTypeStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plateSpecificDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.requiredDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Prefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.optionsStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plateExportFieldBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.upBtn = new System.Windows.Forms.Button();
            this.downBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plateExportFieldBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // comControls
            // 
            this.comControls.Location = new System.Drawing.Point(2, 23);
            this.comControls.Name = "comControls";
            this.comControls.Size = new System.Drawing.Size(701, 201);
            this.comControls.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Plate File Name Configuration:";
            // 
            // exFilename
            // 
            this.exFilename.AutoSize = true;
            this.exFilename.Location = new System.Drawing.Point(190, 444);
            this.exFilename.Name = "exFilename";
            this.exFilename.Size = new System.Drawing.Size(100, 13);
            this.exFilename.TabIndex = 18;
            this.exFilename.Text = "Example File Name:";
            // 
            // remRowBtn
            // 
            this.remRowBtn.Location = new System.Drawing.Point(100, 439);
            this.remRowBtn.Name = "remRowBtn";
            this.remRowBtn.Size = new System.Drawing.Size(84, 23);
            this.remRowBtn.TabIndex = 17;
            this.remRowBtn.Text = "&Remove Field";
            this.remRowBtn.UseVisualStyleBackColor = true;
            this.remRowBtn.Click += new System.EventHandler(this.remRowBtn_Click);
            // 
            // addRowBtn
            // 
            this.addRowBtn.Location = new System.Drawing.Point(19, 439);
            this.addRowBtn.Name = "addRowBtn";
            this.addRowBtn.Size = new System.Drawing.Size(75, 23);
            this.addRowBtn.TabIndex = 16;
            this.addRowBtn.Text = "&Add Field";
            this.addRowBtn.UseVisualStyleBackColor = true;
            this.addRowBtn.Click += new System.EventHandler(this.addRowBtn_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.AutoGenerateColumns = false;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.headerTextDataGridViewTextBoxColumn,
            this.fieldTypeStringDataGridViewTextBoxColumn,
            this.plateSpecificDataGridViewCheckBoxColumn,
            this.requiredDataGridViewCheckBoxColumn,
            this.Prefix,
            this.optionsStringDataGridViewTextBoxColumn});
            this.dgv1.DataSource = this.plateExportFieldBindingSource;
            this.dgv1.Location = new System.Drawing.Point(16, 247);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(627, 186);
            this.dgv1.TabIndex = 13;
            this.dgv1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            this.dgv1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgv1_CellValidating);
            // 
            // headerTextDataGridViewTextBoxColumn
            // 
            this.headerTextDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.headerTextDataGridViewTextBoxColumn.DataPropertyName = "HeaderText";
            this.headerTextDataGridViewTextBoxColumn.HeaderText = "Field Name";
            this.headerTextDataGridViewTextBoxColumn.Name = "headerTextDataGridViewTextBoxColumn";
            this.headerTextDataGridViewTextBoxColumn.Width = 85;
            // 
            // fieldTypeStringDataGridViewTextBoxColumn
            // 
            this.fieldTypeStringDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.fieldTypeStringDataGridViewTextBoxColumn.DataPropertyName = "FieldTypeString";
            this.fieldTypeStringDataGridViewTextBoxColumn.HeaderText = "Field Type";
            this.fieldTypeStringDataGridViewTextBoxColumn.Name = "fieldTypeStringDataGridViewTextBoxColumn";
            this.fieldTypeStringDataGridViewTextBoxColumn.ReadOnly = true;
            this.fieldTypeStringDataGridViewTextBoxColumn.Width = 81;
            // 
            // plateSpecificDataGridViewCheckBoxColumn
            // 
            this.plateSpecificDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.plateSpecificDataGridViewCheckBoxColumn.DataPropertyName = "PlateSpecific";
            this.plateSpecificDataGridViewCheckBoxColumn.HeaderText = "Plate Specific";
            this.plateSpecificDataGridViewCheckBoxColumn.Name = "plateSpecificDataGridViewCheckBoxColumn";
            this.plateSpecificDataGridViewCheckBoxColumn.Width = 78;
            // 
            // requiredDataGridViewCheckBoxColumn
            // 
            this.requiredDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.requiredDataGridViewCheckBoxColumn.DataPropertyName = "Required";
            this.requiredDataGridViewCheckBoxColumn.HeaderText = "Required";
            this.requiredDataGridViewCheckBoxColumn.Name = "requiredDataGridViewCheckBoxColumn";
            this.requiredDataGridViewCheckBoxColumn.Width = 56;
            // 
            // Prefix
            // 
            this.Prefix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Prefix.DataPropertyName = "Prefix";
            this.Prefix.HeaderText = "Prefix";
            this.Prefix.Name = "Prefix";
            this.Prefix.Width = 58;
            // 
            // optionsStringDataGridViewTextBoxColumn
            // 
            this.optionsStringDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.optionsStringDataGridViewTextBoxColumn.DataPropertyName = "OptionsString";
            this.optionsStringDataGridViewTextBoxColumn.HeaderText = "Settings";
            this.optionsStringDataGridViewTextBoxColumn.Name = "optionsStringDataGridViewTextBoxColumn";
            this.optionsStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // plateExportFieldBindingSource
            // 
            this.plateExportFieldBindingSource.DataSource = typeof(CyreDex.PlateExportField);
            // 
            // upBtn
            // 
            this.upBtn.Image = global::CyreDex.Properties.Resources.up;
            this.upBtn.Location = new System.Drawing.Point(649, 284);
            this.upBtn.Name = "upBtn";
            this.upBtn.Size = new System.Drawing.Size(23, 23);
            this.upBtn.TabIndex = 20;
            this.upBtn.UseVisualStyleBackColor = true;
            this.upBtn.Click += new System.EventHandler(this.upBtn_Click);
            // 
            // downBtn
            // 
            this.downBtn.Image = global::CyreDex.Properties.Resources.down;
            this.downBtn.Location = new System.Drawing.Point(649, 313);
            this.downBtn.Name = "downBtn";
            this.downBtn.Size = new System.Drawing.Size(23, 23);
            this.downBtn.TabIndex = 19;
            this.downBtn.UseVisualStyleBackColor = true;
            this.downBtn.Click += new System.EventHandler(this.downBtn_Click);
            // 
            // PlateExportConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comControls);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.upBtn);
            this.Controls.Add(this.downBtn);
            this.Controls.Add(this.exFilename);
            this.Controls.Add(this.remRowBtn);
            this.Controls.Add(this.addRowBtn);
            this.Controls.Add(this.dgv1);
            this.Name = "PlateExportConfigControl";
            this.Size = new System.Drawing.Size(680, 465);
            this.Load += new System.EventHandler(this.PlateExportConfigControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plateExportFieldBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private PlateExportCommonOptionsControl comControls;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button upBtn;
        private System.Windows.Forms.Button downBtn;
        private System.Windows.Forms.Label exFilename;
        private System.Windows.Forms.Button remRowBtn;
        private System.Windows.Forms.Button addRowBtn;
        private CisDataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn headerTextDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fieldTypeStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn plateSpecificDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn requiredDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prefix;
        private System.Windows.Forms.DataGridViewTextBoxColumn optionsStringDataGridViewTextBoxColumn;
        public System.ComponentModel.BindingList<PlateExportField> mRows;
        private System.Windows.Forms.BindingSource plateExportFieldBindingSource;
    }
}
