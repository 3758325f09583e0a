namespace CyreDex
{
    partial class PlateExportCommonOptionsControl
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
            this.useDefaultOutDirButton = new System.Windows.Forms.Button();
            this.changeOutDirButton = new System.Windows.Forms.Button();
            this.outDir = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbEyeboltsOnly = new System.Windows.Forms.CheckBox();
            this.cbAddPtThreads = new System.Windows.Forms.CheckBox();
            this.rbWireHoles = new System.Windows.Forms.RadioButton();
            this.cbAddGenThreads = new System.Windows.Forms.CheckBox();
            this.rbExtractedHoles = new System.Windows.Forms.RadioButton();
            this.outputFormatGroupBox = new System.Windows.Forms.GroupBox();
            this.cbOutputCatiaV5 = new System.Windows.Forms.CheckBox();
            this.cbOutputCatiaV4 = new System.Windows.Forms.CheckBox();
            this.cbOutputPara = new System.Windows.Forms.CheckBox();
            this.cbOutputStep = new System.Windows.Forms.CheckBox();
            this.cbOutputSat = new System.Windows.Forms.CheckBox();
            this.cbOutputIges = new System.Windows.Forms.CheckBox();
            this.cbOutputCkd = new System.Windows.Forms.CheckBox();
            this.useUnderscoreCb = new System.Windows.Forms.CheckBox();
            this.allCapsCb = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4.SuspendLayout();
            this.outputFormatGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // useDefaultOutDirButton
            // 
            this.useDefaultOutDirButton.Location = new System.Drawing.Point(455, 29);
            this.useDefaultOutDirButton.Name = "useDefaultOutDirButton";
            this.useDefaultOutDirButton.Size = new System.Drawing.Size(75, 23);
            this.useDefaultOutDirButton.TabIndex = 16;
            this.useDefaultOutDirButton.Text = "Use Default";
            this.useDefaultOutDirButton.UseVisualStyleBackColor = true;
            this.useDefaultOutDirButton.Click += new System.EventHandler(this.useDefaultOutDirButton_Click);
            // 
            // changeOutDirButton
            // 
            this.changeOutDirButton.Location = new System.Drawing.Point(424, 29);
            this.changeOutDirButton.Name = "changeOutDirButton";
            this.changeOutDirButton.Size = new System.Drawing.Size(25, 23);
            this.changeOutDirButton.TabIndex = 15;
            this.changeOutDirButton.Text = "...";
            this.changeOutDirButton.UseVisualStyleBackColor = true;
            this.changeOutDirButton.Click += new System.EventHandler(this.changeOutDirButton_Click);
            // 
            // outDir
            // 
            this.outDir.Location = new System.Drawing.Point(18, 30);
            this.outDir.Name = "outDir";
            this.outDir.Size = new System.Drawing.Size(400, 20);
            this.outDir.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Output Directory:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbEyeboltsOnly);
            this.groupBox4.Controls.Add(this.cbAddPtThreads);
            this.groupBox4.Controls.Add(this.rbWireHoles);
            this.groupBox4.Controls.Add(this.cbAddGenThreads);
            this.groupBox4.Controls.Add(this.rbExtractedHoles);
            this.groupBox4.Location = new System.Drawing.Point(310, 62);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(189, 133);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Hole Options";
            // 
            // cbEyeboltsOnly
            // 
            this.cbEyeboltsOnly.AutoSize = true;
            this.cbEyeboltsOnly.Location = new System.Drawing.Point(6, 110);
            this.cbEyeboltsOnly.Name = "cbEyeboltsOnly";
            this.cbEyeboltsOnly.Size = new System.Drawing.Size(119, 17);
            this.cbEyeboltsOnly.TabIndex = 0;
            this.cbEyeboltsOnly.Text = "Eye Bolt Holes Only";
            this.cbEyeboltsOnly.UseVisualStyleBackColor = true;
            // 
            // cbAddPtThreads
            // 
            this.cbAddPtThreads.AutoSize = true;
            this.cbAddPtThreads.Location = new System.Drawing.Point(6, 88);
            this.cbAddPtThreads.Name = "cbAddPtThreads";
            this.cbAddPtThreads.Size = new System.Drawing.Size(173, 17);
            this.cbAddPtThreads.TabIndex = 3;
            this.cbAddPtThreads.Text = "Add Pipe Tap Symbolic Thread";
            this.cbAddPtThreads.UseVisualStyleBackColor = true;
            // 
            // rbWireHoles
            // 
            this.rbWireHoles.AutoSize = true;
            this.rbWireHoles.Location = new System.Drawing.Point(6, 42);
            this.rbWireHoles.Name = "rbWireHoles";
            this.rbWireHoles.Size = new System.Drawing.Size(103, 17);
            this.rbWireHoles.TabIndex = 1;
            this.rbWireHoles.Text = "Wireframe Holes";
            this.rbWireHoles.UseVisualStyleBackColor = true;
            // 
            // cbAddGenThreads
            // 
            this.cbAddGenThreads.AutoSize = true;
            this.cbAddGenThreads.Location = new System.Drawing.Point(6, 65);
            this.cbAddGenThreads.Name = "cbAddGenThreads";
            this.cbAddGenThreads.Size = new System.Drawing.Size(175, 17);
            this.cbAddGenThreads.TabIndex = 2;
            this.cbAddGenThreads.Text = "Add Gen. Tap Symbolic Thread";
            this.cbAddGenThreads.UseVisualStyleBackColor = true;
            // 
            // rbExtractedHoles
            // 
            this.rbExtractedHoles.AutoSize = true;
            this.rbExtractedHoles.Checked = true;
            this.rbExtractedHoles.Location = new System.Drawing.Point(6, 19);
            this.rbExtractedHoles.Name = "rbExtractedHoles";
            this.rbExtractedHoles.Size = new System.Drawing.Size(100, 17);
            this.rbExtractedHoles.TabIndex = 0;
            this.rbExtractedHoles.TabStop = true;
            this.rbExtractedHoles.Text = "Extracted Holes";
            this.rbExtractedHoles.UseVisualStyleBackColor = true;
            // 
            // outputFormatGroupBox
            // 
            this.outputFormatGroupBox.Controls.Add(this.cbOutputCatiaV5);
            this.outputFormatGroupBox.Controls.Add(this.cbOutputCatiaV4);
            this.outputFormatGroupBox.Controls.Add(this.cbOutputPara);
            this.outputFormatGroupBox.Controls.Add(this.cbOutputStep);
            this.outputFormatGroupBox.Controls.Add(this.cbOutputSat);
            this.outputFormatGroupBox.Controls.Add(this.cbOutputIges);
            this.outputFormatGroupBox.Controls.Add(this.cbOutputCkd);
            this.outputFormatGroupBox.Location = new System.Drawing.Point(14, 62);
            this.outputFormatGroupBox.Name = "outputFormatGroupBox";
            this.outputFormatGroupBox.Size = new System.Drawing.Size(290, 66);
            this.outputFormatGroupBox.TabIndex = 12;
            this.outputFormatGroupBox.TabStop = false;
            this.outputFormatGroupBox.Text = "Output Formats";
            // 
            // cbOutputCatiaV5
            // 
            this.cbOutputCatiaV5.AutoSize = true;
            this.cbOutputCatiaV5.Location = new System.Drawing.Point(153, 43);
            this.cbOutputCatiaV5.Name = "cbOutputCatiaV5";
            this.cbOutputCatiaV5.Size = new System.Drawing.Size(65, 17);
            this.cbOutputCatiaV5.TabIndex = 6;
            this.cbOutputCatiaV5.Text = "Catia v5";
            this.cbOutputCatiaV5.UseVisualStyleBackColor = true;
            // 
            // cbOutputCatiaV4
            // 
            this.cbOutputCatiaV4.AutoSize = true;
            this.cbOutputCatiaV4.Location = new System.Drawing.Point(82, 43);
            this.cbOutputCatiaV4.Name = "cbOutputCatiaV4";
            this.cbOutputCatiaV4.Size = new System.Drawing.Size(65, 17);
            this.cbOutputCatiaV4.TabIndex = 5;
            this.cbOutputCatiaV4.Text = "Catia v4";
            this.cbOutputCatiaV4.UseVisualStyleBackColor = true;
            // 
            // cbOutputPara
            // 
            this.cbOutputPara.AutoSize = true;
            this.cbOutputPara.Location = new System.Drawing.Point(7, 43);
            this.cbOutputPara.Name = "cbOutputPara";
            this.cbOutputPara.Size = new System.Drawing.Size(69, 17);
            this.cbOutputPara.TabIndex = 3;
            this.cbOutputPara.Text = "Parasolid";
            this.cbOutputPara.UseVisualStyleBackColor = true;
            // 
            // cbOutputStep
            // 
            this.cbOutputStep.AutoSize = true;
            this.cbOutputStep.Location = new System.Drawing.Point(118, 20);
            this.cbOutputStep.Name = "cbOutputStep";
            this.cbOutputStep.Size = new System.Drawing.Size(54, 17);
            this.cbOutputStep.TabIndex = 2;
            this.cbOutputStep.Text = "STEP";
            this.cbOutputStep.UseVisualStyleBackColor = true;
            // 
            // cbOutputSat
            // 
            this.cbOutputSat.AutoSize = true;
            this.cbOutputSat.Location = new System.Drawing.Point(178, 20);
            this.cbOutputSat.Name = "cbOutputSat";
            this.cbOutputSat.Size = new System.Drawing.Size(47, 17);
            this.cbOutputSat.TabIndex = 4;
            this.cbOutputSat.Text = "SAT";
            this.cbOutputSat.UseVisualStyleBackColor = true;
            // 
            // cbOutputIges
            // 
            this.cbOutputIges.AutoSize = true;
            this.cbOutputIges.Location = new System.Drawing.Point(61, 20);
            this.cbOutputIges.Name = "cbOutputIges";
            this.cbOutputIges.Size = new System.Drawing.Size(51, 17);
            this.cbOutputIges.TabIndex = 1;
            this.cbOutputIges.Text = "IGES";
            this.cbOutputIges.UseVisualStyleBackColor = true;
            // 
            // cbOutputCkd
            // 
            this.cbOutputCkd.AutoSize = true;
            this.cbOutputCkd.Location = new System.Drawing.Point(7, 20);
            this.cbOutputCkd.Name = "cbOutputCkd";
            this.cbOutputCkd.Size = new System.Drawing.Size(48, 17);
            this.cbOutputCkd.TabIndex = 0;
            this.cbOutputCkd.Text = "CKD";
            this.cbOutputCkd.UseVisualStyleBackColor = true;
            // 
            // useUnderscoreCb
            // 
            this.useUnderscoreCb.AutoSize = true;
            this.useUnderscoreCb.Checked = true;
            this.useUnderscoreCb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.useUnderscoreCb.Location = new System.Drawing.Point(6, 20);
            this.useUnderscoreCb.Name = "useUnderscoreCb";
            this.useUnderscoreCb.Size = new System.Drawing.Size(139, 17);
            this.useUnderscoreCb.TabIndex = 17;
            this.useUnderscoreCb.Text = "Replace space with \"_\"";
            this.useUnderscoreCb.UseVisualStyleBackColor = true;
            this.useUnderscoreCb.CheckedChanged += new System.EventHandler(this.useUnderscoreCb_CheckedChanged);
            // 
            // allCapsCb
            // 
            this.allCapsCb.AutoSize = true;
            this.allCapsCb.Location = new System.Drawing.Point(6, 38);
            this.allCapsCb.Name = "allCapsCb";
            this.allCapsCb.Size = new System.Drawing.Size(106, 17);
            this.allCapsCb.TabIndex = 18;
            this.allCapsCb.Text = "Force ALL CAPS";
            this.allCapsCb.UseVisualStyleBackColor = true;
            this.allCapsCb.CheckedChanged += new System.EventHandler(this.allCapsCb_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.useUnderscoreCb);
            this.groupBox1.Controls.Add(this.allCapsCb);
            this.groupBox1.Location = new System.Drawing.Point(505, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(154, 133);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Misc.";
            // 
            // PlateExportCommonOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.useDefaultOutDirButton);
            this.Controls.Add(this.changeOutDirButton);
            this.Controls.Add(this.outDir);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.outputFormatGroupBox);
            this.Name = "PlateExportCommonOptionsControl";
            this.Size = new System.Drawing.Size(701, 201);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.outputFormatGroupBox.ResumeLayout(false);
            this.outputFormatGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button useDefaultOutDirButton;
        private System.Windows.Forms.Button changeOutDirButton;
        private System.Windows.Forms.TextBox outDir;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox cbEyeboltsOnly;
        private System.Windows.Forms.CheckBox cbAddPtThreads;
        private System.Windows.Forms.RadioButton rbWireHoles;
        private System.Windows.Forms.CheckBox cbAddGenThreads;
        private System.Windows.Forms.RadioButton rbExtractedHoles;
        private System.Windows.Forms.GroupBox outputFormatGroupBox;
        private System.Windows.Forms.CheckBox cbOutputCatiaV5;
        private System.Windows.Forms.CheckBox cbOutputCatiaV4;
        private System.Windows.Forms.CheckBox cbOutputPara;
        private System.Windows.Forms.CheckBox cbOutputStep;
        private System.Windows.Forms.CheckBox cbOutputSat;
        private System.Windows.Forms.CheckBox cbOutputIges;
        private System.Windows.Forms.CheckBox cbOutputCkd;
        private System.Windows.Forms.CheckBox useUnderscoreCb;
        private System.Windows.Forms.CheckBox allCapsCb;
        private System.Windows.Forms.GroupBox groupBox1;

    }
}
