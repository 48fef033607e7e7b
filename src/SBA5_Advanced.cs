namespace GAS
{
    /// <summary>
    /// The raw lines of the SBA-5 window, while open.
    /// </summary>
    public class SBA5_Advanced : AdvancedForm
    {
        public SBA5_Advanced(SBA5 form)
            : base("SBA-5 Advanced")
        {
        }
    }
}
