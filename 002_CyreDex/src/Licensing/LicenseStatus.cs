/*
 * Lists five license states, numbered explicitly from zero to four.
 */
namespace CyreDex.Licensing
{
    public enum LicenseStatus
    {
        UNLICENSED = 0,
        TRIAL_PERIOD = 1,
        TEMP_LICENSE = 2,
        LICENSED = 3,
        EXPIRED = 4
    }
}
