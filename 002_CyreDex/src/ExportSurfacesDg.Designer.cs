namespace CyreDex
{
    partial class ExportSurfacesDg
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cavPartGeo = new System.Windows.Forms.CheckBox();
            this.cavPlGeo = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.corePlGeo = new System.Windows.Forms.CheckBox();
            this.corePartGeo = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.cavMrgGeo = new System.Windows.Forms.CheckBox();
            this.cavHeGeo = new System.Windows.Forms.CheckBox();
            this.coreMrgGeo = new System.Windows.Forms.CheckBox();
            this.coreHeGeo = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(241, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select the geometry to convert to part references:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Note: Sublevels will also be converted.";
            // 
            // cavPartGeo
            // 
            this.cavPartGeo.AutoSize = true;
            this.cavPartGeo.Checked = true;
            this.cavPartGeo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cavPartGeo.Location = new System.Drawing.Point(6, 19);
            this.cavPartGeo.Name = "cavPartGeo";
            this.cavPartGeo.Size = new System.Drawing.Size(129, 17);
            this.cavPartGeo.TabIndex = 3;
            this.cavPartGeo.Text = "Part Geometry (100.1)";
            this.cavPartGeo.UseVisualStyleBackColor = true;
            // 
            // cavPlGeo
            // 
            this.cavPlGeo.AutoSize = true;
            this.cavPlGeo.Checked = true;
            this.cavPlGeo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cavPlGeo.Location = new System.Drawing.Point(6, 42);
            this.cavPlGeo.Name = "cavPlGeo";
            this.cavPlGeo.Size = new System.Drawing.Size(166, 17);
            this.cavPlGeo.TabIndex = 4;
            this.cavPlGeo.Text = "Parting Line Geometry (100.2)";
            this.cavPlGeo.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cavMrgGeo);
            this.groupBox1.Controls.Add(this.cavHeGeo);
            this.groupBox1.Controls.Add(this.cavPlGeo);
            this.groupBox1.Controls.Add(this.cavPartGeo);
            this.groupBox1.Location = new System.Drawing.Point(16, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(183, 114);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cavity Half Geometry";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.coreMrgGeo);
            this.groupBox2.Controls.Add(this.corePlGeo);
            this.groupBox2.Controls.Add(this.coreHeGeo);
            this.groupBox2.Controls.Add(this.corePartGeo);
            this.groupBox2.Location = new System.Drawing.Point(205, 39);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(183, 114);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Core Half Geometry";
            // 
            // corePlGeo
            // 
            this.corePlGeo.AutoSize = true;
            this.corePlGeo.Checked = true;
            this.corePlGeo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.corePlGeo.Location = new System.Drawing.Point(6, 42);
            this.corePlGeo.Name = "corePlGeo";
            this.corePlGeo.Size = new System.Drawing.Size(166, 17);
            this.corePlGeo.TabIndex = 6;
            this.corePlGeo.Text = "Parting Line Geometry (200.2)";
            this.corePlGeo.UseVisualStyleBackColor = true;
            // 
            // corePartGeo
            // 
            this.corePartGeo.AutoSize = true;
            this.corePartGeo.Checked = true;
            this.corePartGeo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.corePartGeo.Location = new System.Drawing.Point(6, 19);
            this.corePartGeo.Name = "corePartGeo";
            this.corePartGeo.Size = new System.Drawing.Size(129, 17);
            this.corePartGeo.TabIndex = 5;
            this.corePartGeo.Text = "Part Geometry (200.1)";
            this.corePartGeo.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(313, 159);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(232, 159);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Convert";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // cavHeGeo
            // 
            this.cavHeGeo.AutoSize = true;
            this.cavHeGeo.Location = new System.Drawing.Point(6, 65);
            this.cavHeGeo.Name = "cavHeGeo";
            this.cavHeGeo.Size = new System.Drawing.Size(166, 17);
            this.cavHeGeo.TabIndex = 5;
            this.cavHeGeo.Text = "Hydraulics && Electrical (100.8)";
            this.cavHeGeo.UseVisualStyleBackColor = true;
            // 
            // cavMrgGeo
            // 
            this.cavMrgGeo.AutoSize = true;
            this.cavMrgGeo.Location = new System.Drawing.Point(6, 89);
            this.cavMrgGeo.Name = "cavMrgGeo";
            this.cavMrgGeo.Size = new System.Drawing.Size(174, 17);
            this.cavMrgGeo.TabIndex = 6;
            this.cavMrgGeo.Text = "Manif., Runners, Gating (100.9)";
            this.cavMrgGeo.UseVisualStyleBackColor = true;
            // 
            // coreMrgGeo
            // 
            this.coreMrgGeo.AutoSize = true;
            this.coreMrgGeo.Location = new System.Drawing.Point(6, 89);
            this.coreMrgGeo.Name = "coreMrgGeo";
            this.coreMrgGeo.Size = new System.Drawing.Size(174, 17);
            this.coreMrgGeo.TabIndex = 8;
            this.coreMrgGeo.Text = "Manif., Runners, Gating (200.9)";
            this.coreMrgGeo.UseVisualStyleBackColor = true;
            // 
            // coreHeGeo
            // 
            this.coreHeGeo.AutoSize = true;
            this.coreHeGeo.Location = new System.Drawing.Point(6, 65);
            this.coreHeGeo.Name = "coreHeGeo";
            this.coreHeGeo.Size = new System.Drawing.Size(166, 17);
            this.coreHeGeo.TabIndex = 7;
            this.coreHeGeo.Text = "Hydraulics && Electrical (200.8)";
            this.coreHeGeo.UseVisualStyleBackColor = true;
            // 
            // ExportSurfacesDg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(393, 187);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportSurfacesDg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Convert to Part References";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cavPartGeo;
        private System.Windows.Forms.CheckBox cavPlGeo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox corePlGeo;
        private System.Windows.Forms.CheckBox corePartGeo;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox cavMrgGeo;
        private System.Windows.Forms.CheckBox cavHeGeo;
        private System.Windows.Forms.CheckBox coreMrgGeo;
        private System.Windows.Forms.CheckBox coreHeGeo;
    }
}
