/*
 * Holds one snapshot of the license state and works out a status and a remaining day count from
 * it. In the count fields, -1 acts as a marker. On a licensed record, an expiration count of -1
 * means permanent. On a licensed record that is not permanent, a days-left count of -1 means
 * expired. An unlicensed record is reported as unlicensed when trialElapsed is 1 and as a trial
 * otherwise.
 */
namespace CyreDex.Licensing {
    public struct LicenseData {
        public string xmdDir;
        public string code;
        public bool licensed;
        public int licensedExpirationDaysCount;
        public int licenseExpirationDaysLeftCount;
        public int trialDaysCount;
        public int trialDaysLeftCount;
        public int trialElapsed;

        public LicenseData(string xmdDir, string code, bool licensed, int licensedExpirationDaysCount, int licenseExpirationDaysLeftCount, int trialDaysCount, int trialDaysLeftCount, int trialElapsed) {
            this.xmdDir = xmdDir;
            this.code = code;
            this.licensed = licensed;
            this.licensedExpirationDaysCount = licensedExpirationDaysCount;
            this.licenseExpirationDaysLeftCount = licenseExpirationDaysLeftCount;
            this.trialDaysCount = trialDaysCount;
            this.trialDaysLeftCount = trialDaysLeftCount;
            this.trialElapsed = trialElapsed;
        }

        /// <summary>
        /// Resets to the unlicensed state with trialElapsed set to 1, so GetLicenseStatus then
        /// reports UNLICENSED; xmdDir is left as it was.
        /// </summary>
        public void SetToUnlicensed() {
            this.licensed = false;
            this.code = "";
            this.licensedExpirationDaysCount = -1;
            this.licenseExpirationDaysLeftCount = -1;
            this.trialDaysCount = -1;
            this.trialDaysLeftCount = -1;
            this.trialElapsed = 1;
        }

        public bool IsPermanentLicense() {
            return licensed && (licensedExpirationDaysCount == -1);
        }

        public LicenseStatus GetLicenseStatus() {
            if (licensed) {
                if (IsPermanentLicense())
                    return LicenseStatus.LICENSED;
                else if (licenseExpirationDaysLeftCount == -1)
                    return LicenseStatus.EXPIRED;
                else
                    return LicenseStatus.TEMP_LICENSE;
            } else {
                if (trialElapsed == 1)
                    return LicenseStatus.UNLICENSED;
                else
                    return LicenseStatus.TRIAL_PERIOD;
            }
        }

        /// <summary>
        /// Returns the license's days left when licensed and the trial's otherwise; either value
        /// may be -1, as it is after SetToUnlicensed.
        /// </summary>
        public int GetDaysLeft() {
            if (licensed) {
                return licenseExpirationDaysLeftCount;
            } else {
                return trialDaysLeftCount;
            }
        }
    }
}
