/*
 * Holds fixed identifier strings that the tool's text boxes are matched to, with one getter-only
 * string property per text box. They are grouped into input-side identifiers and read-only
 * output-side identifiers. Most values follow the form of an S- or P- prefix, a set digit, a
 * four-digit number and two dot-separated suffix fields, while one block holds short decimal
 * strings with no prefix. The properties are instance members with initializers, so a caller
 * creates a TextBox_Parameters object and reads the values, and nothing in the class can change
 * them afterwards.
 */
namespace Commissioning_Tool.Parameters
{
    /// <summary>
    /// Kept internal, so only this assembly can see it. Since the properties are not static, every
    /// instance carries an identical set of values, and it does not matter which instance a caller
    /// reads from.
    /// </summary>
    internal class TextBox_Parameters
    {
        // This parameters are used to link with the ZALROVO TextBox (SERCOS Input) objects.
        public string txtBusPower_Prop { get; } = "S-0-0382.0.0";
        /// <summary>
        /// The two suffix fields are .0.0 for every property here except tBox_FKM_Prop, which ends
        /// in .0.1, so code that strips or rebuilds the suffix must keep both fields.
        /// </summary>
        public string txtBusVoltage_Prop { get; } = "S-0-0380.0.0";
        public string txtEnergyCounter_Prop { get; } = "P-0-0819.0.0";
        public string txtMotorPower_Prop { get; } = "S-0-0385.0.0";
        public string txtStatus_Prop { get; } = "P-0-0115.0.0";
        public string txtWarningNr_Prop { get; } = "P-0-1412.0.0";
        public string txtErrorNr_Prop { get; } = "P-0-1413.0.0";
        public string tBox_P4084_Prop { get; } = "P-0-4084.0.0";
        public string txtReturnFilter_Prop { get; } = "P-0-1283.0.0";
        public string txtLeakage_Prop { get; } = "P-0-1293.0.0";
        public string txtLeakageTemperature_Prop { get; } = "P-0-1294.0.0";
        public string txt_P1273_Prop { get; } = "P-0-1273.0.0";
        public string txt_S0813_Prop { get; } = "S-0-0813.0.0";
        public string txtNominalPressure_Prop { get; } = "P-0-1403.0.0";
        public string txtMaxFlow_Prop { get; } = "P-0-1404.0.0";
        public string txtSpeedLimitation_Prop { get; } = "S-0-0091.0.0";
        /// <summary>
        /// txtSpeedLimitation_Prop and txtSpeedLimitation2_Prop hold the same identifier, so both
        /// text boxes address one parameter. Editing one value here does not move the other, and a
        /// lookup from identifier back to property name cannot tell them apart.
        /// </summary>
        public string txtSpeedLimitation2_Prop { get; } = "S-0-0091.0.0";
        /// <summary>
        /// From here to txtSpeedDIDO_Prop the values are bare decimal numbers without the S-/P-
        /// prefix or suffix fields, so they do not match the identifier pattern used above and
        /// below. Within this block no two values are the same.
        /// </summary>
        public string tBox_CoolStop_Prop { get; } = "18";
        public string tBox_CoolStart_Prop { get; } = "19";
        public string txtWarningTempMin_Prop { get; } = "25";
        public string txtWarningTempMax_Prop { get; } = "26";
        public string txtErrorTempMin_Prop { get; } = "27";
        public string txtErrorTempMax_Prop { get; } = "28";
        public string txtWarningOilLevelMin_Prop { get; } = "71";
        public string txtWarningOilLevelMax_Prop { get; } = "72";
        public string txtErrorOilLevelMin_Prop { get; } = "73";
        public string txtErrorOilLevelMax_Prop { get; } = "74";
        public string txtOxygenWarning_Prop { get; } = "7";
        public string txtOxygenError_Prop { get; } = "8";
        public string txtWaterWarning_Prop { get; } = "13";
        public string txtWaterError_Prop { get; } = "14";
        public string txtPressureWarning_Prop { get; } = "30";
        public string txtPressureError_Prop { get; } = "31";
        public string txtReturnFilterWarning_Prop { get; } = "33";
        public string txtReturnFilterError_Prop { get; } = "34";
        public string txtSWarning_Prop { get; } = "61";
        public string txtMWarning_Prop { get; } = "62";
        public string txtLWarning_Prop { get; } = "63";
        public string txtXLWarning_Prop { get; } = "64";
        public string txtSError_Prop { get; } = "65";
        public string txtMError_Prop { get; } = "66";
        public string txtLError_Prop { get; } = "67";
        public string txtXLError_Prop { get; } = "68";
        public string txtLeakageWarning_Prop { get; } = "39";
        public string txtLeakageError_Prop { get; } = "40";
        public string txtLeakageTempWarning_Prop { get; } = "47";
        public string txtLeakageTempError_Prop { get; } = "48";
        public string txtDisplacement_Prop { get; } = "160";
        public string txtPressureDIDO_Prop { get; } = "100";
        public string txtSpeedDIDO_Prop { get; } = "110";
        public string txtWarningMaxMotorTemp_Prop { get; } = "S-0-0201.0.0";
        public string txtAlarmMaxMotorTemp_Prop { get; } = "S-0-0204.0.0";
        /// <summary>
        /// txtMinSystemPressure_Prop through txtOxygenContent_Prop all hold P-0-1270.0.0, so five
        /// properties point at one identifier and a change to one of them leaves the other four as
        /// they are.
        /// </summary>
        public string txtMinSystemPressure_Prop { get; } = "P-0-1270.0.0";
        public string txtSystemPressureDelayTime_Prop { get; } = "P-0-1270.0.0";
        public string txtMaxSystemPressure_Prop { get; } = "P-0-1270.0.0";
        public string txtOilTempDelay_Prop { get; } = "P-0-1270.0.0";
        public string txtOxygenContent_Prop { get; } = "P-0-1270.0.0";
        public string txtWaterContent_Prop { get; } = "P-0-1272.0.0";
        public string txtLiquidData_Prop { get; } = "P-0-1273.0.0";
        public string txtOilTemperature_Prop { get; } = "P-0-1279.0.0";
        public string txtOilLevel_Prop { get; } = "P-0-1291.0.0";
        public string txtAvgParticleContent_Prop { get; } = "P-0-1292.0.0";
        public string txtParticleContentS_Prop { get; } = "P-0-1424.0.0";
        public string txtParticleContentM_Prop { get; } = "P-0-1425.0.0";
        public string txtParticleContentL_Prop { get; } = "P-0-1426.0.0";
        public string txtParticleContentXL_Prop { get; } = "P-0-1427.0.0";
        public string txtEffectiveStrokeVolume_Prop { get; } = "P-0-1275.0.0";
        public string txtActualFlowRate_Prop { get; } = "P-0-1301.0.0";
        /// <summary>
        /// txtPressure_Prop repeats the value of txt_S0813_Prop, and txtS_0_0813_Prop in the output
        /// block carries it a third time.
        /// </summary>
        public string txtPressure_Prop { get; } = "S-0-0813.0.0";
        public string txtrpm_Prop { get; } = "S-0-0040.0.0";
        public string txtControllerTemp_Prop { get; } = "S-0-0384.0.0";
        public string txtMotorTemp_Prop { get; } = "S-0-0383.0.0";
        public string txtLiquidDetec_Prop { get; } = "P-0-1274.0.0";
        public string txtP1401_Prop { get; } = "P-0-1401.0.0";
        public string txtP1402_Prop { get; } = "P-0-1402.0.0";
        public string txtP4085_Prop { get; } = "P-0-4085.0.0";
        public string txtP0120_Prop { get; } = "P-0-0120.0.0";
        public string txtP1460_Prop { get; } = "P-0-1460.0.0";

        public string tBox_Reset_Prop { get; } = "S-0-0099.0.0";
        public string tBox_Functions_Prop { get; } = "P-0-1380.0.0";
        /// <summary>
        /// tBox_Functions_Prop and tBox_Func1_Prop to tBox_Func3_Prop share P-0-1380.0.0, and the
        /// activation boxes likewise share P-0-1418.0.0. The numbered boxes are told apart by name
        /// only, not by value.
        /// </summary>
        public string tBox_Func1_Prop { get; } = "P-0-1380.0.0";
        public string tBox_Func2_Prop { get; } = "P-0-1380.0.0";
        public string tBox_Activation_Prop { get; } = "P-0-1418.0.0";
        public string tBox_Activ1_Prop { get; } = "P-0-1418.0.0";
        public string tBox_Activ2_Prop { get; } = "P-0-1418.0.0";
        public string tBox_Func3_Prop { get; } = "P-0-1380.0.0";
        public string tBox_Activ3_Prop { get; } = "P-0-1418.0.0";
        public string tBox_FKM_Prop { get; } = "P-0-4089.0.1";
        public string tBox_Parametriermodus_Prop { get; } = "S-0-0420.0.0";
        public string tBox_Reboot_Prop { get; } = "S-0-1350.0.0";
        public string tBox_P1370_Prop { get; } = "P-0-1370.0.0";

        // This parameters are used to link with the Results TextBoxes (SERCOS Output) objects.
        // Read-only parameters.
        public string txtS_0_0135_Prop { get; } = "S-0-0135.0.0";
        /// <summary>
        /// In this block each property name spells out its own identifier, e.g. txtS_0_0135_Prop
        /// holds S-0-0135.0.0, so a changed value should keep the name in step. Several values
        /// repeat input-side ones, such as P-0-0115.0.0, which is shared with txtStatus_Prop.
        /// </summary>
        public string txtP_0_4078_Prop { get; } = "P-0-4078.0.0";
        public string txtP_0_0115_Prop { get; } = "P-0-0115.0.0";
        public string txtS_0_0813_Prop { get; } = "S-0-0813.0.0";
        public string txtS_0_0040_Prop { get; } = "S-0-0040.0.0";
        public string txtP_0_1301_Prop { get; } = "P-0-1301.0.0";
        public string txtP_0_1279_Prop { get; } = "P-0-1279.0.0";
        public string txtP_0_1291_Prop { get; } = "P-0-1291.0.0";
        public string txtP_0_1300_Prop { get; } = "P-0-1300.0.0";
        public string txtS_0_0134_Prop { get; } = "S-0-0134.0.0";
        public string txtS_0_0145_Prop { get; } = "S-0-0145.0.0";
        public string txtP_0_4077_Prop { get; } = "P-0-4077.0.0";
        public string txtS_0_0800_Prop { get; } = "S-0-0800.0.0";
        public string txtP_0_1377_Prop { get; } = "P-0-1377.0.0";
    }
}
