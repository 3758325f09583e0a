/*
 * Shows license state by copying every label text, color and button setting from a presenter, and
 * hands button clicks and closing back to that presenter. After each click the dialog re-reads the
 * presenter, so whatever the presenter changed appears at once. The presenter is stored before the
 * controls are filled.
 */
using System;
using System.Windows.Forms;

namespace CyreDex.Licensing
{
    public partial class LicenseManagerDg : Form
    {
        private LicenseDataPresenterBase p;

        public LicenseManagerDg(LicenseDataPresenterBase p)
        {
            this.p = p;
            // InitializeComponent must run first, because the controls are null until it creates
            // them.
            InitializeComponent();
            InitFromPresenter();
        }

        /// <summary>
        /// Replaces the designer's placeholder texts and colors; both buttons get the same back and
        /// text colors.
        /// </summary>
        void InitFromPresenter()
        {
            LicenseStatus.Text = p.GetLicenseStatusString();
            LicenseStatus.ForeColor = p.GetLicenseStatusStringColor();
            LicenseExpiry.Text = p.GetLicenseExpiryString();
            LicenseExpiry.ForeColor = p.GetLicenseExpiryColor();
            LicFileText.Text = p.GetLicenseFileText();
            licCodeTextBox.Text = p.GetLicenseTextBoxText();
            impExpBtn.Text = p.GetImpExpButtonText();
            impExpBtn.BackColor = p.GetButtonColor();
            impExpBtn.ForeColor = p.GetButtonTextColor();
            impExpBtn.Enabled = p.CanImpExp();
            regBtn.Text = p.GetRegButtonText();
            regBtn.BackColor = p.GetButtonColor();
            regBtn.ForeColor = p.GetButtonTextColor();
        }

        void regBtn_Click(object sender, EventArgs e)
        {
            p.OnReleaseRefreshButtonClicked(this);
            InitFromPresenter();
        }

        void impExpBtn_Click(object sender, EventArgs e)
        {
            p.ImpExpButtonClicked(this);
            // Re-reads the presenter so the display matches its changed state.
            InitFromPresenter();
        }
        void LicenseManagerDg_FormClosing(object sender, FormClosingEventArgs e)
        {
            p.OnClose();
        }
    }
}
