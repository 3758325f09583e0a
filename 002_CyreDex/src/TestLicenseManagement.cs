/*
 * Builds fixed LicenseData values for tests, each with a hard-coded path, an empty second argument
 * and a chosen set of flags and counts. The nested presenter plugs into LicenseDataPresenterBase.
 * Registering any code returns the Licensed() state, and releasing returns 0, so a test can drive
 * the registration path whatever string it passes. Every factory call builds a new instance.
 */
using System.Windows.Forms;
using CyreDex;
using CyreDex.Licensing;

namespace CyreDex
{
    public class TestLicenseManagement
    {
        public class TestLicenseDataPresenter : LicenseDataPresenterBase
        {
            public TestLicenseDataPresenter(LicenseData d) : base(d)
            {
            }

            /// <summary>
            /// The argument l is ignored, so any string, including null or empty, gives the same
            /// licensed data.
            /// </summary>
            public override LicenseData RegisterCode(string l)
            {
                return TestLicenseManagement.Licensed();
            }

            public override int LicenseReleased()
            {
                return 0;
            }
        }

        public static LicenseData Unregistered()
        {
            string xmd = "C:\\KeyCreator64.10.5\\XMD";
            bool licensed = false;
            int days = -1;
            int copies = -1;
            int expireDays = 30;

            // Not licensed, with days and copies at -1 and expireDays at 30. This is the only
            // factory that sets licensedExportsLeft to 1.
            int licensedDaysLeft = -1;
            int licensedExportsLeft = 1;

            return new LicenseData(xmd, "", licensed, days, copies, expireDays, licensedDaysLeft, licensedExportsLeft);
        }

        public static LicenseData Trial()
        {
            string xmd = "C:\\KeyCreator64.10.5\\XMD";
            bool licensed = false;
            int days = -1;
            int copies = -1;
            int expireDays = 30;

            // Differs from Unregistered only in licensedDaysLeft, which is 29 instead of -1, and
            // licensedExportsLeft, which is 0 instead of 1.
            int licensedDaysLeft = 29;
            int licensedExportsLeft = 0;

            return new LicenseData(xmd, "", licensed, days, copies, expireDays, licensedDaysLeft, licensedExportsLeft);
        }

        public static LicenseData Temp()
        {
            string xmd = "C:\\KeyCreator64.10.5\\XMD";
            bool licensed = true;
            // The only factory with days and copies both at 3 and expireDays at -1.
            int days = 3;
            int copies = 3;
            int expireDays = -1;
            int licensedDaysLeft = -1;
            int licensedExportsLeft = 0;
            return new LicenseData(xmd, "", licensed, days, copies, expireDays, licensedDaysLeft, licensedExportsLeft);
        }

        public static LicenseData Licensed()
        {
            string xmd = "C:\\KeyCreator64.10.5\\XMD";
            bool licensed = true;
            int days = -1;
            int copies = -1;
            int expireDays = 0;
            int licensedDaysLeft = -1;
            int licensedExportsLeft = 0;

            return new LicenseData(xmd, "", licensed, days, copies, expireDays,
                                   licensedDaysLeft, licensedExportsLeft);

        }

        public static LicenseData Expired()
        {
            string xmd = "C:\\KeyCreator64.10.5\\XMD";
            bool licensed = true;
            // Identical to Licensed() except that days is 30 instead of -1.
            int days = 30;
            int copies = -1;
            int expireDays = 0;
            int licensedDaysLeft = -1;

            int licensedExportsLeft = 0;
            return new LicenseData(xmd, "", licensed, days, copies, expireDays,
                                   licensedDaysLeft, licensedExportsLeft);
        }
    }
}
