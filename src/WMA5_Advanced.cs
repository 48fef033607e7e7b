namespace GAS
{
    /// <summary>
    /// The raw lines of the WMA-5 window, while open.
    /// </summary>
    public class WMA5_Advanced : AdvancedForm
    {
        public WMA5_Advanced(WMA5 form)
            : base("WMA-5 Advanced")
        {
        }
    }
}
