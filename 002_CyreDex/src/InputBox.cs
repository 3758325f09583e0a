/*
 * Shows a fixed-size dialog with a prompt and one text box, where Enter and Escape act as OK and
 * Cancel. GetInput returns the box's text whichever button closed it, so callers check the
 * DialogResult themselves.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CyreDex {
	/// <summary>
	/// Asks for one line of text. GetInput gives what was typed once the box is closed.
	/// </summary>
	public class InputBox : Form {

		private IContainer components=null;
		private Label promptLabel;
		private TextBox inputTextBox;
		private Button okBtn;
		private Button cancelBtn;

		public InputBox(string title, string prompt) {
			InitializeComponent();
			// Must follow InitializeComponent, because promptLabel is still null before it runs.
			Text=title;
			promptLabel.Text=prompt;
		}

		public string GetInput() {
			return inputTextBox.Text;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components!=null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			promptLabel=new Label();
			inputTextBox=new TextBox();
			okBtn=new Button();
			cancelBtn=new Button();
			SuspendLayout();
			// promptLabel
			promptLabel.AutoSize=true;
			promptLabel.Location=new Point(12, 9);
			promptLabel.Name="promptLabel";
			promptLabel.TabIndex=0;
			// inputTextBox
			inputTextBox.Location=new Point(15, 30);
			inputTextBox.Name="inputTextBox";
			inputTextBox.Size=new Size(300, 20);
			inputTextBox.TabIndex=1;
			// okBtn
			okBtn.DialogResult=DialogResult.OK;
			okBtn.Location=new Point(159, 60);
			okBtn.Name="okBtn";
			okBtn.Size=new Size(75, 23);
			okBtn.TabIndex=2;
			okBtn.Text="OK";
			okBtn.UseVisualStyleBackColor=true;
			// cancelBtn
			cancelBtn.DialogResult=DialogResult.Cancel;
			cancelBtn.Location=new Point(240, 60);
			cancelBtn.Name="cancelBtn";
			cancelBtn.Size=new Size(75, 23);
			cancelBtn.TabIndex=3;
			cancelBtn.Text="Cancel";
			cancelBtn.UseVisualStyleBackColor=true;
			// InputBox
			AcceptButton=okBtn;
			AutoScaleDimensions=new SizeF(6f, 13f);
			AutoScaleMode=AutoScaleMode.Font;
			CancelButton=cancelBtn;
			ClientSize=new Size(327, 95);
			Controls.Add(promptLabel);
			Controls.Add(inputTextBox);
			Controls.Add(okBtn);
			Controls.Add(cancelBtn);
			FormBorderStyle=FormBorderStyle.FixedDialog;
			MaximizeBox=false;
			MinimizeBox=false;
			Name="InputBox";
			ShowIcon=false;
			ShowInTaskbar=false;
			StartPosition=FormStartPosition.CenterParent;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
