/*
 * Keeps one working PlateExportField in field and builds the common controls plus a type-specific
 * options panel from it. Picking another type discards the working field for a fresh one from
 * PlateExportFieldFactory and rebuilds the panel and layout. OK checks the header and prefix as
 * file names and lets the panel accept or refuse. Only then does it write the common controls back
 * into the working field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace CyreDex {
	/// <summary>
	/// Adds or edits one file name field. The dialog works on a copy, so the field handed in is
	/// left as it was unless OK passes every check; GetField then gives the edited field.
	/// </summary>
	public class PlateExportFieldConfigDg : Form {

		private PlateExportField field;
		private PlateExportFieldOptionsPanel optionsPanel;

		private IContainer components=null;
		private Label typeLabel;
		private ComboBox typeComboBox;
		private Label headerLabel;
		private TextBox headerTextBox;
		private Label prefixLabel;
		private TextBox prefixTextBox;
		private CheckBox requiredCheckBox;
		private CheckBox plateSpecificCheckBox;
		private Button okBtn;
		private Button cancelBtn;

		public PlateExportFieldConfigDg(PlateExportField field) {
			InitializeComponent();
			// SelectedIndex and PefType are converted by casting, so PefTypeStrings must list the
			// names in enum value order.
			typeComboBox.Items.AddRange(PlateExportField.PefTypeStrings);
			ShowField(Copy(field));
			// Attached after ShowField, so the first SelectedIndex assignment does not reach the
			// handler.
			typeComboBox.SelectedIndexChanged+=new EventHandler(typeComboBox_SelectedIndexChanged);
		}

		public PlateExportField GetField() {
			return field;
		}

		/// <summary>
		/// A new field of the same type with the same values, so the options panels can write into
		/// it without touching the original.
		/// </summary>
		private static PlateExportField Copy(PlateExportField f) {
			// The factory gives the matching subclass. Only the four subclasses tested below get
			// their own values copied; any other type keeps the factory's defaults beyond the four
			// common values.
			PlateExportField copy=PlateExportFieldFactory.Go(f.FieldType);
			copy.HeaderText=f.HeaderText;
			copy.Required=f.Required;
			copy.PlateSpecific=f.PlateSpecific;
			copy.Prefix=f.Prefix;
			// Each pair is rebuilt, so editing the copy's list or its pairs leaves the original
			// untouched.
			if (f is PlateCodeExportField)
				((PlateCodeExportField)copy).Items=((PlateCodeExportField)f).Items.ConvertAll(p => new Pair<string, string>(p.First, p.Second));
			else if (f is GenericComboboxPlateExportField)
				((GenericComboboxPlateExportField)copy).Items=new List<string>(((GenericComboboxPlateExportField)f).Items);
			else if (f is FixedTextPlateExportField)
				((FixedTextPlateExportField)copy).Text=((FixedTextPlateExportField)f).Text;
			else if (f is DateExportField)
				((DateExportField)copy).DatePattern=((DateExportField)f).DatePattern;
			return copy;
		}

		private void ShowField(PlateExportField f) {
			field=f;
			// Setting SelectedIndex can raise SelectedIndexChanged. Because field already holds f,
			// the handler sees the same type and does nothing.
			typeComboBox.SelectedIndex=(int)f.FieldType;
			headerTextBox.Text=f.HeaderText;
			// Each value is always shown, but its control is enabled only where the field says
			// that value can change.
			headerTextBox.Enabled=f.HeaderTextCanChange;
			requiredCheckBox.Checked=f.Required;
			requiredCheckBox.Enabled=f.RequiredCanChange;
			plateSpecificCheckBox.Checked=f.PlateSpecific;
			plateSpecificCheckBox.Enabled=f.PlateSpecificCanChange;
			prefixTextBox.Text=f.Prefix;
			prefixTextBox.Enabled=f.CanHavePrefix;

			// The old panel is removed and disposed before a new one is made, so repeated type
			// changes leave exactly one panel on the form.
			if (optionsPanel!=null) {
				Controls.Remove(optionsPanel);
				optionsPanel.Dispose();
			}
			optionsPanel=OptionsPanelFactory.Go(f.FieldType, f);
			// Layout runs top down. For example, if the check box ends at y 110 and there is no
			// panel, the buttons sit at y 120 and the client area is 120+23+12 = 155 high.
			int bottom=plateSpecificCheckBox.Bottom+10;
			if (optionsPanel!=null) {
				optionsPanel.Location=new Point(12, bottom);
				bottom=optionsPanel.Bottom+10;
			}
			okBtn.Location=new Point(156, bottom);
			cancelBtn.Location=new Point(237, bottom);
			ClientSize=new Size(324, cancelBtn.Bottom+12);
			// OnLoad and the focus change run only after the panel is placed, sized into the form
			// and added to Controls.
			if (optionsPanel!=null) {
				Controls.Add(optionsPanel);
				optionsPanel.OnLoad();
				if (optionsPanel.DefaultControl()!=null)
					ActiveControl=optionsPanel.DefaultControl();
			}
		}

		private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			PlateExportField.PefType type=(PlateExportField.PefType)typeComboBox.SelectedIndex;
			// Only a real change of type replaces the field. The new field comes with factory
			// defaults that ShowField writes into every control, so values entered for the old
			// type are lost.
			if (type!=field.FieldType)
				ShowField(PlateExportFieldFactory.Go(type));
		}

		private void okBtn_Click(object sender, EventArgs e) {
			// On any refusal the dialog stays open and field is not written.
			if (!Utility.ValidateFileNameWithPrompt(headerTextBox.Text, null)
				|| !Utility.ValidateFileNameWithPrompt(prefixTextBox.Text, null))
				return;
			// The panel's check runs after the file-name checks and before the common values are
			// written.
			if (optionsPanel!=null && !optionsPanel.OnOk())
				return;
			field.HeaderText=headerTextBox.Text;
			field.Required=requiredCheckBox.Checked;
			field.PlateSpecific=plateSpecificCheckBox.Checked;
			field.Prefix=prefixTextBox.Text;
			// okBtn has no DialogResult of its own, so OK is reported only once every check has
			// passed.
			DialogResult=DialogResult.OK;
			Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components!=null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			typeLabel=new Label();
			typeComboBox=new ComboBox();
			headerLabel=new Label();
			headerTextBox=new TextBox();
			prefixLabel=new Label();
			prefixTextBox=new TextBox();
			requiredCheckBox=new CheckBox();
			plateSpecificCheckBox=new CheckBox();
			okBtn=new Button();
			cancelBtn=new Button();
			SuspendLayout();
			// typeLabel
			typeLabel.AutoSize=true;
			typeLabel.Location=new Point(12, 15);
			typeLabel.Name="typeLabel";
			typeLabel.Text="Type:";
			// typeComboBox
			typeComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
			typeComboBox.Location=new Point(90, 12);
			typeComboBox.Name="typeComboBox";
			typeComboBox.Size=new Size(180, 21);
			typeComboBox.TabIndex=0;
			// headerLabel
			headerLabel.AutoSize=true;
			headerLabel.Location=new Point(12, 42);
			headerLabel.Name="headerLabel";
			headerLabel.Text="Header:";
			// headerTextBox
			headerTextBox.Location=new Point(90, 39);
			headerTextBox.Name="headerTextBox";
			headerTextBox.Size=new Size(180, 20);
			headerTextBox.TabIndex=1;
			// prefixLabel
			prefixLabel.AutoSize=true;
			prefixLabel.Location=new Point(12, 68);
			prefixLabel.Name="prefixLabel";
			prefixLabel.Text="Prefix:";
			// prefixTextBox
			prefixTextBox.Location=new Point(90, 65);
			prefixTextBox.Name="prefixTextBox";
			prefixTextBox.Size=new Size(180, 20);
			prefixTextBox.TabIndex=2;
			// requiredCheckBox
			requiredCheckBox.AutoSize=true;
			requiredCheckBox.Location=new Point(15, 93);
			requiredCheckBox.Name="requiredCheckBox";
			requiredCheckBox.TabIndex=3;
			requiredCheckBox.Text="Required";
			requiredCheckBox.UseVisualStyleBackColor=true;
			// plateSpecificCheckBox
			plateSpecificCheckBox.AutoSize=true;
			plateSpecificCheckBox.Location=new Point(120, 93);
			plateSpecificCheckBox.Name="plateSpecificCheckBox";
			plateSpecificCheckBox.TabIndex=4;
			plateSpecificCheckBox.Text="Plate Specific";
			plateSpecificCheckBox.UseVisualStyleBackColor=true;
			// okBtn
			okBtn.Name="okBtn";
			okBtn.Size=new Size(75, 23);
			okBtn.TabIndex=7;
			okBtn.Text="OK";
			okBtn.UseVisualStyleBackColor=true;
			okBtn.Click+=new EventHandler(okBtn_Click);
			// cancelBtn
			cancelBtn.DialogResult=DialogResult.Cancel;
			cancelBtn.Name="cancelBtn";
			cancelBtn.Size=new Size(75, 23);
			cancelBtn.TabIndex=8;
			cancelBtn.Text="Cancel";
			cancelBtn.UseVisualStyleBackColor=true;
			// PlateExportFieldConfigDg
			AutoScaleDimensions=new SizeF(6f, 13f);
			AutoScaleMode=AutoScaleMode.Font;
			CancelButton=cancelBtn;
			Controls.Add(typeLabel);
			Controls.Add(typeComboBox);
			Controls.Add(headerLabel);
			Controls.Add(headerTextBox);
			Controls.Add(prefixLabel);
			Controls.Add(prefixTextBox);
			Controls.Add(requiredCheckBox);
			Controls.Add(plateSpecificCheckBox);
			Controls.Add(okBtn);
			Controls.Add(cancelBtn);
			FormBorderStyle=FormBorderStyle.FixedDialog;
			MaximizeBox=false;
			MinimizeBox=false;
			Name="PlateExportFieldConfigDg";
			ShowIcon=false;
			ShowInTaskbar=false;
			StartPosition=FormStartPosition.CenterParent;
			Text="Configure Field";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
