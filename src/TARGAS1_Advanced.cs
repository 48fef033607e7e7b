namespace GAS
{
    /// <summary>
    /// The raw lines of the TARGAS-1 window, while open.
    /// </summary>
    public class TARGAS1_Advanced : AdvancedForm
    {
        public TARGAS1_Advanced(TARGAS1 form)
            : base("TARGAS-1 Advanced")
        {
        }
    }
}
