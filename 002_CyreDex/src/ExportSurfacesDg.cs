/*
 * Dialog that asks which cavity-half and core-half geometry groups to convert to part references.
 * The caller passes one flag per group saying whether that geometry exists. After Convert (OK) or
 * Cancel closes the dialog, the caller reads the eight read-only properties, each reporting its
 * check box's current state.
 */
using System.Windows.Forms;

namespace CyreDex
{
    public partial class ExportSurfacesDg : Form
    {
        public ExportSurfacesDg(bool haveCavPart, bool haveCavPl, bool haveCorePart, bool haveCorePl, bool haveCavHe, bool haveCavMrg, bool haveCoreHe, bool haveCoreMrg)
        {
            InitializeComponent();

            // Checked is set first and its value is then copied to Enabled, so a group that is
            // absent, such as haveCavPl false, shows cleared and greyed out and can't be picked,
            // overriding the designer's checked default.
            cavPartGeo.Enabled = cavPartGeo.Checked = haveCavPart;
            cavPlGeo.Enabled = cavPlGeo.Checked = haveCavPl;
            corePartGeo.Enabled = corePartGeo.Checked = haveCorePart;
            corePlGeo.Enabled = corePlGeo.Checked = haveCorePl;
            cavHeGeo.Enabled = cavHeGeo.Checked = haveCavHe;
            cavMrgGeo.Enabled = cavMrgGeo.Checked = haveCavMrg;
            coreHeGeo.Enabled = coreHeGeo.Checked = haveCoreHe;
            coreMrgGeo.Enabled = coreMrgGeo.Checked = haveCoreMrg;
        }

        public bool CavPartGeo
        {
            get
            {
                return cavPartGeo.Checked;
            }
        }
        public bool CavPlGeo
        {
            get
            {
                return cavPlGeo.Checked;
            }
        }
        public bool CorePartGeo
        {
            get
            {
                return corePartGeo.Checked;
            }
        }
        public bool CorePlGeo
        {
            get
            {
                return corePlGeo.Checked;
            }
        }
        public bool CavHeGeo
        {
            get
            {
                return cavHeGeo.Checked;
            }
        }
        public bool CavMrgGeo
        {
            get
            {
                return cavMrgGeo.Checked;
            }
        }
        public bool CoreHeGeo
        {
            get
            {
                return coreHeGeo.Checked;
            }
        }
        public bool CoreMrgGeo
        {
            get
            {
                return coreMrgGeo.Checked;
            }
        }

    }
}
