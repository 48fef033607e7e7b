/*
 * Maps the TARGAS-1 window's twelve min/max string pairs onto grid rows and back. The
 * constructor's AddLimits order fixes the row numbers, CO2r at row 0 through Tleaf at row 11.
 * SaveLimits must use the same numbers, with column 1 for min and column 2 for max. For example,
 * the gs row is row 9, so Limit(9, 1) goes to min_gS. A row added or moved in one method but not
 * the other would write a value into the wrong field.
 */
namespace GAS
{
    /// <summary>
    /// The chart limits of the TARGAS-1 window. OK writes them back and calls updateLegend, which
    /// rescales the chart and saves them for the next window.
    /// </summary>
    public class TARGAS1_Settings : SettingsForm
    {
        /// <summary>
        /// The window read when the dialog is built and written by SaveLimits.
        /// </summary>
        protected TARGAS1 CallingForm;

        public TARGAS1_Settings(TARGAS1 form)
            : base("TARGAS-1 Settings")
        {
            CallingForm = form;
            AddLimits("CO2r", form.min_CO2r, form.max_CO2r);
            AddLimits("CO2d", form.min_CO2d, form.max_CO2d);
            AddLimits("H2Or", form.min_H2Or, form.max_H2Or);
            AddLimits("H2Od", form.min_H2Od, form.max_H2Od);
            AddLimits("PARi", form.min_PARi, form.max_PARi);
            AddLimits("Flow", form.min_Flow, form.max_Flow);
            AddLimits("Ci", form.min_Ci, form.max_Ci);
            AddLimits("A", form.min_A, form.max_A);
            AddLimits("Tcuv", form.min_Tcuv, form.max_Tcuv);
            AddLimits("gs", form.min_gS, form.max_gS);
            AddLimits("E", form.min_E, form.max_E);
            AddLimits("Tleaf", form.min_Tleaf, form.max_Tleaf);
        }

        protected override void SaveLimits()
        {
            CallingForm.min_CO2r = Limit(0, 1);
            CallingForm.max_CO2r = Limit(0, 2);
            CallingForm.min_CO2d = Limit(1, 1);
            CallingForm.max_CO2d = Limit(1, 2);
            CallingForm.min_H2Or = Limit(2, 1);
            CallingForm.max_H2Or = Limit(2, 2);
            CallingForm.min_H2Od = Limit(3, 1);
            CallingForm.max_H2Od = Limit(3, 2);
            CallingForm.min_PARi = Limit(4, 1);
            CallingForm.max_PARi = Limit(4, 2);
            CallingForm.min_Flow = Limit(5, 1);
            CallingForm.max_Flow = Limit(5, 2);
            CallingForm.min_Ci = Limit(6, 1);
            CallingForm.max_Ci = Limit(6, 2);
            CallingForm.min_A = Limit(7, 1);
            CallingForm.max_A = Limit(7, 2);
            CallingForm.min_Tcuv = Limit(8, 1);
            CallingForm.max_Tcuv = Limit(8, 2);
            CallingForm.min_gS = Limit(9, 1);
            CallingForm.max_gS = Limit(9, 2);
            CallingForm.min_E = Limit(10, 1);
            CallingForm.max_E = Limit(10, 2);
            CallingForm.min_Tleaf = Limit(11, 1);
            CallingForm.max_Tleaf = Limit(11, 2);
            // Called once after all twenty-four fields are set, so it works on the complete new
            // set of limits.
            CallingForm.updateLegend();
        }
    }
}
