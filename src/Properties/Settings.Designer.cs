namespace GAS.Properties
{
    /// <summary>
    /// The chart limits of the device windows, kept per user. Each default is the value that the
    /// window's designer shows in that legend row.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minZeroAD
        {
            get { return ((string)(this["minZeroAD"])); }
            set { this["minZeroAD"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80000")]
        public string maxZeroAD
        {
            get { return ((string)(this["maxZeroAD"])); }
            set { this["maxZeroAD"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minCurrAD
        {
            get { return ((string)(this["minCurrAD"])); }
            set { this["minCurrAD"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80000")]
        public string maxCurrAD
        {
            get { return ((string)(this["maxCurrAD"])); }
            set { this["maxCurrAD"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minCO2_SBA5
        {
            get { return ((string)(this["minCO2_SBA5"])); }
            set { this["minCO2_SBA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public string maxCO2_SBA5
        {
            get { return ((string)(this["maxCO2_SBA5"])); }
            set { this["maxCO2_SBA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minIRGATemp
        {
            get { return ((string)(this["minIRGATemp"])); }
            set { this["minIRGATemp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public string maxIRGATemp
        {
            get { return ((string)(this["maxIRGATemp"])); }
            set { this["maxIRGATemp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minHumidity
        {
            get { return ((string)(this["minHumidity"])); }
            set { this["minHumidity"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public string maxHumidity
        {
            get { return ((string)(this["maxHumidity"])); }
            set { this["maxHumidity"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minHumidSensTemp
        {
            get { return ((string)(this["minHumidSensTemp"])); }
            set { this["minHumidSensTemp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public string maxHumidSensTemp
        {
            get { return ((string)(this["maxHumidSensTemp"])); }
            set { this["maxHumidSensTemp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public string minPress_SBA5
        {
            get { return ((string)(this["minPress_SBA5"])); }
            set { this["minPress_SBA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1200")]
        public string maxPress_SBA5
        {
            get { return ((string)(this["maxPress_SBA5"])); }
            set { this["maxPress_SBA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minCO2_WMA5
        {
            get { return ((string)(this["minCO2_WMA5"])); }
            set { this["minCO2_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public string maxCO2_WMA5
        {
            get { return ((string)(this["maxCO2_WMA5"])); }
            set { this["maxCO2_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minH2O_WMA5
        {
            get { return ((string)(this["minH2O_WMA5"])); }
            set { this["minH2O_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string maxH2O_WMA5
        {
            get { return ((string)(this["maxH2O_WMA5"])); }
            set { this["maxH2O_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minO2_WMA5
        {
            get { return ((string)(this["minO2_WMA5"])); }
            set { this["minO2_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string maxO2_WMA5
        {
            get { return ((string)(this["maxO2_WMA5"])); }
            set { this["maxO2_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minFlow_WMA5
        {
            get { return ((string)(this["minFlow_WMA5"])); }
            set { this["minFlow_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public string maxFlow_WMA5
        {
            get { return ((string)(this["maxFlow_WMA5"])); }
            set { this["maxFlow_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minAux_WMA5
        {
            get { return ((string)(this["minAux_WMA5"])); }
            set { this["minAux_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public string maxAux_WMA5
        {
            get { return ((string)(this["maxAux_WMA5"])); }
            set { this["maxAux_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minTemp_WMA5
        {
            get { return ((string)(this["minTemp_WMA5"])); }
            set { this["minTemp_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public string maxTemp_WMA5
        {
            get { return ((string)(this["maxTemp_WMA5"])); }
            set { this["maxTemp_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        public string minPress_WMA5
        {
            get { return ((string)(this["minPress_WMA5"])); }
            set { this["minPress_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1200")]
        public string maxPress_WMA5
        {
            get { return ((string)(this["maxPress_WMA5"])); }
            set { this["maxPress_WMA5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minCO2r_TARGAS1
        {
            get { return ((string)(this["minCO2r_TARGAS1"])); }
            set { this["minCO2r_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public string maxCO2r_TARGAS1
        {
            get { return ((string)(this["maxCO2r_TARGAS1"])); }
            set { this["maxCO2r_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-50")]
        public string minCO2d_TARGAS1
        {
            get { return ((string)(this["minCO2d_TARGAS1"])); }
            set { this["minCO2d_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public string maxCO2d_TARGAS1
        {
            get { return ((string)(this["maxCO2d_TARGAS1"])); }
            set { this["maxCO2d_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minH2Or_TARGAS1
        {
            get { return ((string)(this["minH2Or_TARGAS1"])); }
            set { this["minH2Or_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public string maxH2Or_TARGAS1
        {
            get { return ((string)(this["maxH2Or_TARGAS1"])); }
            set { this["maxH2Or_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-10")]
        public string minH2Od_TARGAS1
        {
            get { return ((string)(this["minH2Od_TARGAS1"])); }
            set { this["minH2Od_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string maxH2Od_TARGAS1
        {
            get { return ((string)(this["maxH2Od_TARGAS1"])); }
            set { this["maxH2Od_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minPARi_TARGAS1
        {
            get { return ((string)(this["minPARi_TARGAS1"])); }
            set { this["minPARi_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2500")]
        public string maxPARi_TARGAS1
        {
            get { return ((string)(this["maxPARi_TARGAS1"])); }
            set { this["maxPARi_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public string minFlow_TARGAS1
        {
            get { return ((string)(this["minFlow_TARGAS1"])); }
            set { this["minFlow_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public string maxFlow_TARGAS1
        {
            get { return ((string)(this["maxFlow_TARGAS1"])); }
            set { this["maxFlow_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minCi_TARGAS1
        {
            get { return ((string)(this["minCi_TARGAS1"])); }
            set { this["minCi_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public string maxCi_TARGAS1
        {
            get { return ((string)(this["maxCi_TARGAS1"])); }
            set { this["maxCi_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minA_TARGAS1
        {
            get { return ((string)(this["minA_TARGAS1"])); }
            set { this["minA_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string maxA_TARGAS1
        {
            get { return ((string)(this["maxA_TARGAS1"])); }
            set { this["maxA_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string minTcuv_TARGAS1
        {
            get { return ((string)(this["minTcuv_TARGAS1"])); }
            set { this["minTcuv_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public string maxTcuv_TARGAS1
        {
            get { return ((string)(this["maxTcuv_TARGAS1"])); }
            set { this["maxTcuv_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string mingS_TARGAS1
        {
            get { return ((string)(this["mingS_TARGAS1"])); }
            set { this["mingS_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string maxgS_TARGAS1
        {
            get { return ((string)(this["maxgS_TARGAS1"])); }
            set { this["maxgS_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string minE_TARGAS1
        {
            get { return ((string)(this["minE_TARGAS1"])); }
            set { this["minE_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string maxE_TARGAS1
        {
            get { return ((string)(this["maxE_TARGAS1"])); }
            set { this["maxE_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string minTleaf_TARGAS1
        {
            get { return ((string)(this["minTleaf_TARGAS1"])); }
            set { this["minTleaf_TARGAS1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public string maxTleaf_TARGAS1
        {
            get { return ((string)(this["maxTleaf_TARGAS1"])); }
            set { this["maxTleaf_TARGAS1"] = value; }
        }
    }
}
