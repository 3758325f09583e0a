/*
 * Bundles three related strings into one value for passing together.
 */
namespace CyreDex
{
    public struct PlateExportComData
    {
        public string Jobno;
        public string LastOverrideDir;
        public string CfgPath;
    }
}
