using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyreDex.Licensing
{
    partial class LicenseManagerDg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Label label1;
        private Label LicenseStatus;
        private Button regBtn;
        private TextBox licCodeTextBox;
        private Label LicenseExpiry;
        private Label label3;
        private Label LicFileText;
        private Button impExpBtn;
        private Button cancelBtn;
        private GroupBox groupBox1;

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
            label1 = new Label();
            LicenseStatus = new Label();
            LicFileText = new Label();
            label3 = new Label();
            LicenseExpiry = new Label();
            licCodeTextBox = new TextBox();
            regBtn = new Button();
            impExpBtn = new Button();
            cancelBtn = new Button();
            groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(80, 13);
            label1.TabIndex = 0;
            label1.Text = "License Status:";
            // 
            // LicenseStatus
            // 
            LicenseStatus.AutoSize = true;
            LicenseStatus.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LicenseStatus.ForeColor = Color.ForestGreen;
            LicenseStatus.Location = new Point(98, 9);
            LicenseStatus.Name = "LicenseStatus";
            LicenseStatus.Size = new Size(87, 13);
            LicenseStatus.TabIndex = 3;
            LicenseStatus.Text = "REGISTERED";
            // 
            // LicFileText
            // 
            LicFileText.AutoSize = true;
            LicFileText.Location = new Point(12, 32);
            LicFileText.Name = "LicFileText";
            LicFileText.Size = new Size(66, 13);
            LicFileText.TabIndex = 1;
            LicFileText.Text = "License File:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(279, 9);
            label3.Name = "label3";
            label3.Size = new Size(56, 13);
            label3.TabIndex = 2;
            label3.Text = "Expiration:";
            // 
            // LicenseExpiry
            // 
            LicenseExpiry.AutoSize = true;
            LicenseExpiry.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LicenseExpiry.Location = new Point(341, 9);
            LicenseExpiry.Name = "LicenseExpiry";
            LicenseExpiry.Size = new Size(58, 13);
            LicenseExpiry.TabIndex = 5;
            LicenseExpiry.Text = "Permanent";
            // 
            // licCodeTextBox
            // 
            licCodeTextBox.Location = new Point(15, 49);
            licCodeTextBox.Multiline = true;
            licCodeTextBox.Name = "licCodeTextBox";
            licCodeTextBox.ReadOnly = true;
            licCodeTextBox.Size = new Size(384, 129);
            licCodeTextBox.TabIndex = 0;
            // 
            // regBtn
            // 
            regBtn.BackColor = Color.Red;
            regBtn.ForeColor = Color.White;
            regBtn.Location = new Point(6, 55);
            regBtn.Name = "regBtn";
            regBtn.Size = new Size(90, 30);
            regBtn.TabIndex = 1;
            regBtn.Text = "&Release";
            regBtn.UseVisualStyleBackColor = false;
            regBtn.Click += new EventHandler(regBtn_Click);
            // 
            // impExpBtn
            // 
            impExpBtn.BackColor = Color.Red;
            impExpBtn.ForeColor = Color.White;
            impExpBtn.Location = new Point(6, 19);
            impExpBtn.Name = "impExpBtn";
            impExpBtn.Size = new Size(90, 30);
            impExpBtn.TabIndex = 0;
            impExpBtn.Text = "&Transfer...";
            impExpBtn.UseVisualStyleBackColor = false;
            impExpBtn.Click += new EventHandler(impExpBtn_Click);
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new Point(421, 155);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new Size(75, 23);
            cancelBtn.TabIndex = 1;
            cancelBtn.Text = "Close";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(impExpBtn);
            groupBox1.Controls.Add(regBtn);
            groupBox1.Location = new Point(406, 49);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(105, 95);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "License Actions";
            // 
            // LicenseManagerDg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelBtn;
            ClientSize = new Size(521, 190);
            Controls.Add(groupBox1);
            Controls.Add(cancelBtn);
            Controls.Add(licCodeTextBox);
            Controls.Add(LicenseExpiry);
            Controls.Add(LicenseStatus);
            Controls.Add(label1);
            Controls.Add(label3);
            Controls.Add(LicFileText);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "LicenseManagerDg";
            StartPosition = FormStartPosition.CenterParent;
            Text = "License Manager";
            FormClosing += new FormClosingEventHandler(LicenseManagerDg_FormClosing);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
