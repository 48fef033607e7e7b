/*
 * Puts the WMA-5 window's seven min/max string pairs into grid rows and writes them back by row
 * position. The labels and fields differ in places: the H2O Temp row, row 5, goes to min_Temp and
 * max_Temp, and AUX Voltage, row 4, goes to min_Aux and max_Aux. SaveLimits' row numbers must
 * follow the constructor's AddLimits order.
 */
namespace GAS
{
    /// <summary>
    /// The chart limits of the WMA-5 window. OK writes them back and calls updateLegend, which
    /// rescales the chart and saves them for the next window.
    /// </summary>
    public class WMA5_Settings : SettingsForm
    {
        /// <summary>
        /// The window that is read here and updated once OK passes its check.
        /// </summary>
        protected WMA5 CallingForm;

        public WMA5_Settings(WMA5 form)
            : base("WMA-5 Settings")
        {
            CallingForm = form;
            AddLimits("CO2", form.min_CO2, form.max_CO2);
            AddLimits("H2O", form.min_H2O, form.max_H2O);
            AddLimits("O2", form.min_O2, form.max_O2);
            AddLimits("Flow Rate", form.min_Flow, form.max_Flow);
            AddLimits("AUX Voltage", form.min_Aux, form.max_Aux);
            AddLimits("H2O Temp", form.min_Temp, form.max_Temp);
            AddLimits("Air Pressure", form.min_Press, form.max_Press);
        }

        protected override void SaveLimits()
        {
            CallingForm.min_CO2 = Limit(0, 1);
            CallingForm.max_CO2 = Limit(0, 2);
            CallingForm.min_H2O = Limit(1, 1);
            CallingForm.max_H2O = Limit(1, 2);
            CallingForm.min_O2 = Limit(2, 1);
            CallingForm.max_O2 = Limit(2, 2);
            CallingForm.min_Flow = Limit(3, 1);
            CallingForm.max_Flow = Limit(3, 2);
            CallingForm.min_Aux = Limit(4, 1);
            CallingForm.max_Aux = Limit(4, 2);
            CallingForm.min_Temp = Limit(5, 1);
            CallingForm.max_Temp = Limit(5, 2);
            CallingForm.min_Press = Limit(6, 1);
            CallingForm.max_Press = Limit(6, 2);
            // Runs after all fourteen fields are assigned.
            CallingForm.updateLegend();
        }
    }
}
