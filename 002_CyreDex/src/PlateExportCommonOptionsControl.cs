/*
 * Edits the export options shared by plate exports: output directory, hole style and threads,
 * output formats, and file naming. Init must be called first; it stores the options object and a
 * notifier, then fills the controls from the options. The output directory has two modes: default
 * mode shows the default directory in a disabled text box, and override mode shows a user-picked
 * path in an enabled one. UpdateUnboundDataFromDg writes the control states back into the same
 * options object, which GetComOpts and GetParams return, and ValidateOutput can check the choices
 * beforehand.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace CyreDex
{
    public partial class PlateExportCommonOptionsControl : UserControl
    {
        /// <summary>
        /// A copy of the options given to Init, edited in place, so the caller sees the changes
        /// only through what GetComOpts and GetParams return.
        /// </summary>
        private PlateExportCommonOptions mComOpts;
        /// <summary>
        /// Optional listener for the naming check boxes; when null, their changes are not reported.
        /// </summary>
        private EventNotifier mNotifier;

        public PlateExportCommonOptionsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The notifier is stored before SetupControls runs because setting a naming check box to a
        /// value other than its designer default raises CheckedChanged, which then reaches the
        /// notifier.
        /// </summary>
        public void Init(PlateExportCommonOptions comOpts, EventNotifier notifier)
        {
            mComOpts = comOpts;
            mNotifier = notifier;
            SetupControls();
        }

        public PlateExportCommonOptions GetComOpts()
        {
            return mComOpts;
        }

        private void useDefaultOutDirButton_Click(object sender, EventArgs e)
        {
            SetOutDirToDefault();
        }

        private void changeOutDirButton_Click(object sender, EventArgs e)
        {
            using var outDirPicker = new FolderBrowserDialog();
            outDirPicker.Description = "Select the output directory";

            // If there is a valid default dir, open it when we click the button. Otherwise, open
            // the default directory given to us.
            if (Directory.Exists(outDir.Text))
            {
                outDirPicker.SelectedPath = outDir.Text;
            }
            else
            {
                outDirPicker.SelectedPath = mComOpts.DefaultOutDir;
            }

            // If the user has clicked a directory, then set this to the new output directory. Picking
            // the default directory goes back to default mode.
            if (outDirPicker.ShowDialog() == DialogResult.OK)
            {
                // The comparison is an exact string match, so only the default path itself returns
                // to default mode; Cancel leaves the mode as it was.
                if (outDirPicker.SelectedPath != mComOpts.DefaultOutDir)
                {
                    SetOutDirToUserSelected(outDirPicker.SelectedPath);
                }
                else
                {
                    SetOutDirToDefault();
                }
            }
        }

        /// <summary>
        /// Returns false with errMsg set at the first problem and leaves errMsg untouched on
        /// success. The path check runs only in override mode, because default mode shows a
        /// read-only default. For example, with all seven format boxes clear the result is false
        /// with the format message.
        /// </summary>
        public bool ValidateOutput(ref String errMsg)
        {
            if (outDir.Enabled)
            {
                var invalidChars = Path.GetInvalidPathChars();
                foreach (var invalidChar in invalidChars)
                {
                    if (outDir.Text.Contains(invalidChar))
                    {
                        errMsg = "The specified output directory contains invalid characters for a path.";
                        return false;
                    }
                }
            }

            int numFormatChecked = 0;
            // Counts every CheckBox directly inside the format group, so any check box added there
            // counts as a format.
            foreach (var checkBox in outputFormatGroupBox.Controls.OfType<CheckBox>())
            {
                if (checkBox.Checked)
                {
                    numFormatChecked++;
                }
            }

            if (numFormatChecked == 0)
            {
                errMsg = "You must specify at least one output format.";
                return false;
            }

            return true;
        }


        private void SetupControls()
        {
            SetPlateOptions();
            SetHoleOptions();
            SetOutputFormats();
            SetMiscOptions();

            // If we don't have an override directory (either because we're not overriding the
            // output directory, or because the value to here is garbage (because it hasn't been
            // set, set it to the job path to get the "Use Job Directory" mode.
            if (String.IsNullOrEmpty(mComOpts.OverrideOutDir) || mComOpts.OverrideOutDir == JobDirDefault)
            {
                SetOutDirToDefault();
            }
            else
            {
                SetOutDirToUserSelected(mComOpts.OverrideOutDir);
            }
        }

        private void SetPlateOptions()
        {

        }

        private void SetHoleOptions()
        {
            rbExtractedHoles.Checked = mComOpts.Holes.extractedHoles;
            // Both radio buttons come from the single extractedHoles flag, so exactly one of them
            // ends up set.
            rbWireHoles.Checked = !mComOpts.Holes.extractedHoles;
            cbEyeboltsOnly.Checked = mComOpts.Holes.eyeboltsOnly;
            cbAddGenThreads.Checked = mComOpts.Holes.addGenThreads;
            cbAddPtThreads.Checked = mComOpts.Holes.addPtThreads;
        }

        private void SetOutputFormats()
        {
            cbOutputCkd.Checked = mComOpts.Formats.Ckd;
            cbOutputIges.Checked = mComOpts.Formats.Iges;
            cbOutputStep.Checked = mComOpts.Formats.Step;
            cbOutputSat.Checked = mComOpts.Formats.Sat;
            cbOutputPara.Checked = mComOpts.Formats.Para;
            cbOutputCatiaV4.Checked = mComOpts.Formats.CatiaV4;
            cbOutputCatiaV5.Checked = mComOpts.Formats.CatiaV5;
        }

        private void SetMiscOptions()
        {
            useUnderscoreCb.Checked = mComOpts.Misc.useUnderscores;
            allCapsCb.Checked = mComOpts.Misc.allCaps;
        }

        /// <summary>
        /// Placeholder meaning the job directory; SetupControls reads an override equal to it as
        /// default mode, and UpdateUnboundDataFromDg clears it to null.
        /// </summary>
        public const String JobDirDefault = "<Job Directory>";

        /// <summary>
        /// Call this before GetParams or GetComOpts when the result should include the user's
        /// edits. For the hole style only extractedHoles is stored, since the wireframe button is
        /// its complement.
        /// </summary>
        public void UpdateUnboundDataFromDg()
        {
            mComOpts.Holes.extractedHoles = rbExtractedHoles.Checked;
            mComOpts.Holes.eyeboltsOnly = cbEyeboltsOnly.Checked;
            mComOpts.Holes.addGenThreads = cbAddGenThreads.Checked;
            mComOpts.Holes.addPtThreads = cbAddPtThreads.Checked;
            mComOpts.Formats.Ckd = cbOutputCkd.Checked;
            mComOpts.Formats.Iges = cbOutputIges.Checked;
            mComOpts.Formats.Step = cbOutputStep.Checked;
            mComOpts.Formats.Sat = cbOutputSat.Checked;
            mComOpts.Formats.Para = cbOutputPara.Checked;
            mComOpts.Formats.CatiaV4 = cbOutputCatiaV4.Checked;
            mComOpts.Formats.CatiaV5 = cbOutputCatiaV5.Checked;
            mComOpts.Misc.useUnderscores = useUnderscoreCb.Checked;
            mComOpts.Misc.allCaps = allCapsCb.Checked;
            // The override is taken from the text box in override mode only. In default mode, and
            // for the placeholder text, it is null.
            mComOpts.OverrideOutDir = outDir.Enabled ? outDir.Text : null;

            if (mComOpts.OverrideOutDir == JobDirDefault)
            {
                mComOpts.OverrideOutDir = null;
            }
        }

        public PlateExportCommonOptions GetParams()
        {
            return mComOpts;
        }

        public bool UseUnderscores()
        {
            return useUnderscoreCb.Checked;
        }

        public bool UseAllCaps()
        {
            return allCapsCb.Checked;
        }

        /// <summary>
        /// Default mode stores an empty override, which SetupControls treats like no override, and
        /// disables the box so ValidateOutput skips the path check.
        /// </summary>
        private void SetOutDirToDefault()
        {
            mComOpts.OverrideOutDir = "";
            outDir.Text = mComOpts.DefaultOutDir;
            outDir.Enabled = false;
        }

        /// <summary>
        /// The box stays editable, so text typed after picking replaces this path when
        /// UpdateUnboundDataFromDg runs.
        /// </summary>
        private void SetOutDirToUserSelected(String selectedPath)
        {
            mComOpts.OverrideOutDir = selectedPath;
            outDir.Text = mComOpts.OverrideOutDir;
            outDir.Enabled = true;
        }

        /// <summary>
        /// Forwards the new state at once, so the listener need not wait for
        /// UpdateUnboundDataFromDg.
        /// </summary>
        private void useUnderscoreCb_CheckedChanged(object sender, EventArgs e)
        {
            if (mNotifier != null)
            {
                mNotifier.useUnderscoreCheckChanged(useUnderscoreCb.Checked);
            }
        }

        private void allCapsCb_CheckedChanged(object sender, EventArgs e)
        {
            if (mNotifier != null)
            {
                mNotifier.allCapsCheckChanged(allCapsCb.Checked);
            }
        }

        public interface EventNotifier
        {
            void allCapsCheckChanged(bool val);
            void useUnderscoreCheckChanged(bool val);
        }
    }
}
