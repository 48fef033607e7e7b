/*
 * Shows the SBA-5 window's fourteen limit strings as seven grid rows and, once the base dialog's
 * OK has found each one numeric, writes them back by position. The row numbers in SaveLimits must
 * follow the AddLimits order, row 0 Zero A/D through row 6 Air Pressure, with column 1 the min and
 * column 2 the max. Adding or moving a row means changing both methods, or a value lands in the
 * wrong field.
 */
namespace GAS
{
    /// <summary>
    /// The chart limits of the SBA-5 window. OK writes them back and calls updateLegend, which
    /// rescales the chart and saves them for the next window.
    /// </summary>
    public class SBA5_Settings : SettingsForm
    {
        /// <summary>
        /// The window whose limit fields the constructor reads and SaveLimits overwrites.
        /// </summary>
        protected SBA5 CallingForm;

        public SBA5_Settings(SBA5 form)
            : base("SBA-5 Settings")
        {
            CallingForm = form;
            AddLimits("Zero A/D", form.min_ZeroAD, form.max_ZeroAD);
            AddLimits("Current A/D", form.min_CurrAD, form.max_CurrAD);
            AddLimits("CO2", form.min_CO2_SBA5, form.max_CO2_SBA5);
            AddLimits("IRGA Temp", form.min_IRGATemp, form.max_IRGATemp);
            AddLimits("H2O", form.min_Humidity, form.max_Humidity);
            AddLimits("H2O Temp", form.min_HumidSensTemp, form.max_HumidSensTemp);
            AddLimits("Air Pressure", form.min_Press_SBA5, form.max_Press_SBA5);
        }

        protected override void SaveLimits()
        {
            CallingForm.min_ZeroAD = Limit(0, 1);
            CallingForm.max_ZeroAD = Limit(0, 2);
            CallingForm.min_CurrAD = Limit(1, 1);
            CallingForm.max_CurrAD = Limit(1, 2);
            CallingForm.min_CO2_SBA5 = Limit(2, 1);
            CallingForm.max_CO2_SBA5 = Limit(2, 2);
            CallingForm.min_IRGATemp = Limit(3, 1);
            CallingForm.max_IRGATemp = Limit(3, 2);
            CallingForm.min_Humidity = Limit(4, 1);
            CallingForm.max_Humidity = Limit(4, 2);
            CallingForm.min_HumidSensTemp = Limit(5, 1);
            CallingForm.max_HumidSensTemp = Limit(5, 2);
            CallingForm.min_Press_SBA5 = Limit(6, 1);
            CallingForm.max_Press_SBA5 = Limit(6, 2);
            // Called only after all fourteen fields are set, so it sees the new pairs together.
            CallingForm.updateLegend();
        }
    }
}
