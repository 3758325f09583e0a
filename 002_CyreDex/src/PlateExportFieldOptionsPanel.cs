/*
 * Builds Windows Forms group boxes that each edit the options of one plate export field, plus a
 * factory that picks the panel for a field type. Each panel reads its starting values from the
 * field in its constructor, lets the user edit them in its own controls, and writes them back to
 * the field only in OnOk. OnOk shows an error box and returns false when the input is rejected.
 * OnLoad and DefaultControl are optional hooks for the host; the plate code panel relies on OnLoad
 * to bind its grid and set up its columns. The base class builds the Add and Remove buttons, which
 * call virtual handlers that the list-editing panels override.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CyreDex.PlateExport;
using System.ComponentModel;
using System.Collections.Generic;

namespace CyreDex {
    /// <summary>
    /// Base for every options panel; it keeps the field being edited and gives every panel the same
    /// border style, anchoring and "Options" caption.
    /// </summary>
    public abstract class PlateExportFieldOptionsPanel : GroupBox {
        /// <summary>
        /// Each subclass casts this to the concrete field type it edits, so it must be given a
        /// field of that type.
        /// </summary>
        protected PlateExportField row;
        public PlateExportFieldOptionsPanel(PlateExportField row) {
            this.row = row;
            FlatStyle = FlatStyle.Flat;
            Anchor = ((System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            Location = new System.Drawing.Point(0, 0);
            Name = "optionsGroupBox";
            TabIndex = 6;
            TabStop = false;
            Text = "Options";
        }

        /// <summary>
        /// Does nothing by default; PlateCodeOptionsPanel overrides it because its grid columns
        /// exist only after data binding.
        /// </summary>
        virtual public void OnLoad() { }

        /// <summary>
        /// Returns true once the edited values have been written to the field, and false after
        /// showing an error message when they are rejected.
        /// </summary>
        abstract public bool OnOk();

        /// <summary>
        /// Control that the host may focus first; null means none, and only FixedTextOptionsPanel
        /// returns one.
        /// </summary>
        virtual public Control DefaultControl() { return null; }

        /// <summary>
        /// Adds Add and Remove buttons at the two given points and wires their clicks to the
        /// virtual OnClickAdd and OnClickRem handlers.
        /// </summary>
        protected void MakeAddRemoveButtons(int x1, int y1, int x2, int y2) {
            Button addButton = new Button();
            addButton.AutoSize = true;
            addButton.Location = new System.Drawing.Point(x1, y1);
            addButton.Name = "addItemButton";
            addButton.Text = "&Add";
            Controls.Add(addButton);
            addButton.Click += new EventHandler(OnClickAdd);

            Button remBtn = new Button();
            remBtn.AutoSize = true;
            remBtn.Location = new System.Drawing.Point(x2, y2);
            remBtn.Name = "remItemButton";
            remBtn.Text = "&Remove";
            remBtn.Click += new EventHandler(OnClickRem);
            Controls.Add(remBtn);
        }

        /// <summary>
        /// These defaults do nothing, so the buttons have no effect unless a subclass overrides the
        /// handlers.
        /// </summary>
        virtual protected void OnClickAdd(object sender, EventArgs e) {
        }
        virtual protected void OnClickRem(object sender, EventArgs e) {
        }
    }

    /// <summary>
    /// Edits a list of plate name and code pairs in a grid bound to a working list, committing to
    /// the field only in OnOk.
    /// </summary>
    public class PlateCodeOptionsPanel : PlateExportFieldOptionsPanel {
        /// <summary>
        /// When true, the grid is 25 px narrower and up and down buttons are added at x 270 to
        /// reorder the rows.
        /// </summary>
        private bool precedenceSortingMode;

        /// <summary>
        /// Working list shown in the grid; the field's own list is replaced from it only when OnOk
        /// succeeds.
        /// </summary>
        BindingList<Pair<string, string>> items;
        BindingSource pcFieldBs;
        DataGridView grid;

        public PlateCodeOptionsPanel(PlateExportField row)
            : base(row) {
            precedenceSortingMode = false;
            PlateCodeExportField pcFieldRow = row as PlateCodeExportField;

            items = new BindingList<Pair<string, string>>();

            // New pairs are built from each pair's two values, so the grid edits a list that is
            // separate from the field's list.
            foreach (Pair<string, string> p in pcFieldRow.Items) {
                items.Add(new Pair<string, string>(p.First, p.Second));
            }

            // The binding source is attached to the grid later, in OnLoad, not here.
            pcFieldBs = new BindingSource();
            pcFieldBs.DataSource = items;

            grid = new DataGridView();
            grid.Name = "plateCodeDataGridView";
            grid.Location = new System.Drawing.Point(10, 20);

            if (precedenceSortingMode) {
                grid.Size = new System.Drawing.Size(255, 275);
            } else {
                grid.Size = new System.Drawing.Size(280, 275);
            }
            grid.AllowUserToResizeRows = false;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.BackgroundColor = Color.White;
            grid.CellValidating += new DataGridViewCellValidatingEventHandler(grid_CellValidating);

            Controls.Add(grid);            

            // The buttons sit at y 300, just below the grid, which spans y 20 to 295.
            MakeAddRemoveButtons(10, 300, 90, 300);

            if (precedenceSortingMode) {
                Button upBtn = new Button();
                upBtn.Image = Properties.Resources.up;
                upBtn.Location = new System.Drawing.Point(270, 120);
                upBtn.Name = "upBtn";
                upBtn.Size = new System.Drawing.Size(23, 23);
                upBtn.TabIndex = 8;
                upBtn.UseVisualStyleBackColor = true;
                upBtn.Click += new EventHandler(upBtn_Click);
                Controls.Add(upBtn);

                Button downBtn = new Button();
                downBtn.Image = Properties.Resources.down;
                downBtn.Location = new System.Drawing.Point(270, 145);
                downBtn.Name = "downBtn";
                downBtn.Size = new System.Drawing.Size(23, 23);
                downBtn.TabIndex = 7;
                downBtn.UseVisualStyleBackColor = true;
                downBtn.Click += new EventHandler(downBtn_Click);
                Controls.Add(downBtn);
            }

            this.Size = new System.Drawing.Size(300, 330);
        }

        /// <summary>
        /// Appends an empty pair; the binding list adds a grid row for it at index Count - 1, and
        /// that row's first cell is selected. Empty values are rejected later in OnOk.
        /// </summary>
        override protected void OnClickAdd(object sender, EventArgs e) {
            items.Add(new Pair<string, string>("", ""));
            grid[0, items.Count - 1].Selected = true;
        }

        /// <summary>
        /// Removes the row holding the current cell. If that was the last row, the same column is
        /// selected in the new last row. For example, with 3 items, removing row 2 leaves Count 2,
        /// so row 1 is selected. The row &gt; 0 test avoids index -1 when the list becomes empty.
        /// </summary>
        override protected void OnClickRem(object sender, EventArgs e) {
            if (grid.CurrentCell != null) {
                int row = grid.CurrentCell.RowIndex;
                int col = grid.CurrentCell.ColumnIndex;

                items.RemoveAt(row);

                if (row >= items.Count && row > 0) {
                    grid[col, row - 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Moves the current row up through the shared helper; downBtn_Click passes false to move
        /// it down.
        /// </summary>
        private void upBtn_Click(object sender, EventArgs e) {
            PlateExportConfigControl.MoveCurrentRow<Pair<string, string>>(items, grid, true);
        }

        private void downBtn_Click(object sender, EventArgs e) {
            PlateExportConfigControl.MoveCurrentRow<Pair<string, string>>(items, grid, false);
        }

        /// <summary>
        /// Only column 1, headed "Code" in OnLoad, goes through the file-name check; plate names in
        /// column 0 are not checked here.
        /// </summary>
        private void grid_CellValidating(Object sender, DataGridViewCellValidatingEventArgs e) {
            if (e.ColumnIndex == 1) {
                Utility.ValidateFileNameWithPrompt(e.FormattedValue.ToString(), e);
            }
        }

        /// <summary>
        /// Binding the data source first makes the grid generate its columns, which the lines below
        /// then index. The code treats column 0 as the pair's First value and column 1 as its
        /// Second.
        /// </summary>
        override public void OnLoad() {
            grid.DataSource = pcFieldBs;
            if (grid.RowCount > 0) {
                grid.Rows[0].Cells[1].Selected = true;
            }
            grid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            grid.Columns[0].ReadOnly = false;
            grid.Columns[1].ReadOnly = false;

            grid.Columns[0].HeaderText = "Plate Name";
            grid.Columns[1].HeaderText = "Code";
        }

        /// <summary>
        /// Rejects an empty list, then stops at the first pair with an empty name or code. Only
        /// when every pair passes is the field's list cleared and refilled. For example, items
        /// ("A","1") and ("","2") show the plate name error and leave the field unchanged.
        /// </summary>
        override public bool OnOk() {
            PlateCodeExportField pcFieldRow = row as PlateCodeExportField;

            if (items.Count <= 0) {
                MessageBox.Show("At least one item must be added to the list", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            foreach (Pair<string, string> p in items) {
                if (string.IsNullOrEmpty(p.First)) {
                    MessageBox.Show("Plate name fields must not be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                } else if (string.IsNullOrEmpty(p.Second)) {
                    MessageBox.Show("Plate Code fields must not be empty", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            pcFieldRow.Items.Clear();
            foreach (Pair<string,string> p in items) {
                pcFieldRow.Items.Add(new Pair<string, string>(p.First, p.Second));
            }
            return true;
        }
    }

    /// <summary>
    /// Edits the field's list of option strings in a list box with Add and Remove buttons.
    /// </summary>
    public class ComboboxOptionsPanel : PlateExportFieldOptionsPanel {
        ListBox lb;
        public ComboboxOptionsPanel(PlateExportField row) : base(row) {
            GenericComboboxPlateExportField gcspeRow = (GenericComboboxPlateExportField)row;

            lb = new ListBox();
            lb.FormattingEnabled = true;
            lb.Location = new System.Drawing.Point(10, 20);
            lb.Name = "listBox1";
            lb.Size = new System.Drawing.Size(160, 160);
            // A field with null Items starts with an empty list box.
            if (gcspeRow.Items != null) {
                foreach (String s in gcspeRow.Items) {
                    lb.Items.Add(s);
                }
            }
            Controls.Add(lb);


            // Both buttons sit right of the list box at x 180, stacked 30 px apart.
            MakeAddRemoveButtons(180, 20, 180, 50);

            this.Size = new System.Drawing.Size(300, 200);
        }

        /// <summary>
        /// Shows a new input box each time until the user cancels, which adds nothing, or enters
        /// text that passes the file-name check and is not empty. Rejected input shows the box
        /// again.
        /// </summary>
        override protected void OnClickAdd(object sender, EventArgs e) {
            InputBox ib;
            do {
                ib = new InputBox("Add Option", "Please enter a value for the new option:");
                DialogResult result = ib.ShowDialog(this);
                if (result != DialogResult.OK) {
                    return;
                }
            } while (!Utility.ValidateFileNameWithPrompt(ib.GetInput(), null)
                        || string.IsNullOrEmpty(ib.GetInput()));

            lb.Items.Add(ib.GetInput());
        }


        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so Remove does nothing then.
        /// </summary>
        override protected void OnClickRem(object sender, EventArgs e) {
            int curIdx = lb.SelectedIndex;
            if (curIdx >= 0) {
                lb.Items.RemoveAt(curIdx);
            }
        }

        /// <summary>
        /// The list box is copied into a new list first, and the count is checked afterwards. The
        /// field gets the list only when the check passes.
        /// </summary>
        override public bool OnOk() {
            GenericComboboxPlateExportField gcspeRow = (GenericComboboxPlateExportField)row;
            
            List<string> items = new List<string>();
            if (lb.Items != null) {
                foreach (String s in lb.Items) {
                    items.Add(s);
                }
            }

            if (items.Count <= 0) {
                MessageBox.Show("At least one item must be added to the list", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The field gets the new list object in place of its previous one.
            gcspeRow.Items = items;
            return true;
        }
    }

    /// <summary>
    /// Offers one radio button for each entry in DateExportField.DateFormats, laid out in columns,
    /// with a label showing today's date in the chosen format.
    /// </summary>
    public class DateOptionsPanel : PlateExportFieldOptionsPanel {
        Label exLabel;
        public DateOptionsPanel(PlateExportField row) : base(row) {
            DateExportField deFieldRow = (DateExportField)row;

            Label formatLabel = new Label();
            formatLabel.AutoSize = true;
            formatLabel.Location = new System.Drawing.Point(10, 20);
            formatLabel.Name = "formatLabel1";
            formatLabel.Text = "Date Format:";
            Controls.Add(formatLabel);

            int y = 40;
            int x = 10;


            // rbCount is the button's position in the current column. When it reaches Length / 3 -
            // 1, the next button starts a new column 95 px to the right at y 40. rbCount is set to
            // -1 so that the increment makes it 0. With 9 formats the wrap happens at 2, giving
            // three columns of three.
            int rbCount = 0;
            for (int i = 0; i < DateExportField.DateFormats.Length; ++i) {
                string s = DateExportField.DateFormats[i];
                RadioButton rb = new RadioButton();
                rb.AutoSize = true;
                rb.Location = new System.Drawing.Point(x, y);
                rb.Name = "dateFormatRb" + (i + 1);
                rb.Size = new System.Drawing.Size(106, 17);
                rb.TabIndex = 1;
                rb.TabStop = true;
                rb.Text = s;
                rb.UseVisualStyleBackColor = true;
                rb.CheckedChanged += new EventHandler(rb_CheckedChanged);

                // The button whose text equals the field's current pattern starts checked; if none
                // matches, none is checked.
                if (s == deFieldRow.DatePattern) {
                    rb.Checked = true;
                }
                Controls.Add(rb);
                
                if (rbCount >= DateExportField.DateFormats.Length / 3 - 1) {
                    y = 40;
                    x += 95;
                    rbCount = -1;
                } else {
                    y += 20;
                }

                ++rbCount;
            }

            // Vertical space for the buttons, 20 a row and 40 above the first. With 9 formats this is
            // 100, so the example label sits at y 110, below the last row, and the panel is 140 high.
            int labelHeight = DateExportField.DateFormats.Length / 3 * 20 + 40;

            exLabel = new Label();
            exLabel.AutoSize = true;
            exLabel.Location = new System.Drawing.Point(10, labelHeight + 10);
            exLabel.Name = "label1";
            Controls.Add(exLabel);

            // Runs after exLabel exists so the example matches the initial selection.
            SetDateExampleText();

            this.Size = new System.Drawing.Size(300, labelHeight + 40);
        }

        private void rb_CheckedChanged(object sender, EventArgs e) {
            SetDateExampleText();
        }

        /// <summary>
        /// Scans the panel's controls and uses the checked button's text as a DateTime format
        /// string for today's date; with nothing checked, the label text stays as it was.
        /// </summary>
        private void SetDateExampleText() {
            foreach (Control c in Controls) {
                if (c is RadioButton) {
                    RadioButton rb = (RadioButton)c;
                    if (rb.Checked) {
                        exLabel.Text = "Example: " + DateTime.Today.ToString(rb.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the checked button's text into DatePattern. If nothing is checked, the field
        /// keeps its earlier pattern, so the error below appears only when that pattern was also
        /// empty.
        /// </summary>
        override public bool OnOk() {
            DateExportField deFieldRow = (DateExportField)row;
            foreach (Control c in Controls) {
                if (c is RadioButton) {
                    RadioButton rb = (RadioButton)c;
                    if (rb.Checked) {
                        deFieldRow.DatePattern = rb.Text;
                    }
                }
            }

            if (string.IsNullOrEmpty(deFieldRow.DatePattern)) {
                MessageBox.Show("A date format must be specified", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Edits the field's fixed text in a single text box that goes through the file-name check on
    /// validation.
    /// </summary>
    public class FixedTextOptionsPanel : PlateExportFieldOptionsPanel {
        TextBox tb;
        public FixedTextOptionsPanel(PlateExportField row) : base(row) {
            FixedTextPlateExportField ftpeRow = (FixedTextPlateExportField)row;

            Label formatLabel = new Label();
            formatLabel.AutoSize = true;
            formatLabel.Location = new System.Drawing.Point(10, 20);
            formatLabel.Name = "formatLabel1";
            formatLabel.Text = "Text:";
            Controls.Add(formatLabel);

            tb = new TextBox();
            tb.Location = new System.Drawing.Point(40, 20);
            tb.Name = "textBox1";
            tb.Size = new System.Drawing.Size(180, 20);
            tb.Text = ftpeRow.Text;
            tb.TabIndex = 0;
            tb.Validating += new System.ComponentModel.CancelEventHandler(tb_Validating);
            Controls.Add(tb);

            this.Size = new System.Drawing.Size(300, 50);
        }

        /// <summary>
        /// Lets the host put focus straight into the text box.
        /// </summary>
        override public Control DefaultControl() {
            return tb;
        }

        private void tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            Utility.ValidateFileNameWithPrompt(tb.Text, e);
        }

        /// <summary>
        /// The text is stored on the field before the emptiness check, so the field holds it even
        /// when false is returned.
        /// </summary>
        override public bool OnOk() {
            FixedTextPlateExportField ftpeRow = (FixedTextPlateExportField)row;

            ftpeRow.Text = tb.Text;

            if (string.IsNullOrEmpty(ftpeRow.Text)) {
                MessageBox.Show("A value for fixed text must be specified.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Maps a field type to its panel and passes the field on; any PefType not listed here yields
    /// null.
    /// </summary>
    static public class OptionsPanelFactory {
        public static PlateExportFieldOptionsPanel Go(PlateExportField.PefType fieldType, PlateExportField row) {
            switch (fieldType) {
                case PlateExportField.PefType.COMBO:
                    return new ComboboxOptionsPanel(row);
                case PlateExportField.PefType.PLATECODE:
                    return new PlateCodeOptionsPanel(row);
                case PlateExportField.PefType.DATE:
                    return new DateOptionsPanel(row);
                case PlateExportField.PefType.FIXED_TEXT:
                    return new FixedTextOptionsPanel(row);
            }

            return null;
        }
    }
}
