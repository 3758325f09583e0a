namespace CyreDex
{
    /// <summary>
    /// Two integer style codes carried as-is; no range is enforced here.
    /// </summary>
    public class PlStyleData
    {
        public int PlanStyle { get; set; }
        public int SectionStyle { get; set; }
    }
}
