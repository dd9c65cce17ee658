/*
 * Holds the identifiers, parameter-model paths and numeric state values used by the ATV212
 * protection lock and unlock code. Paths are pipe-separated segment strings.
 */
namespace ATV212Protection
{
    public class Constants
    {
        #region Constants

        internal const string MODBUS_ID = "59629a40-285f-11db-a98b-0800200c9a66";

        internal const string PARAM_LOCK_Path = "MDL#DeviceParameters|CFG#RAM|PRM#F700";
        /// <summary>
        /// Built by appending the attribute segment to PARAM_LOCK_Path, so editing that path
        /// changes both constants.
        /// </summary>
        public const string PARAM_LOCK_VALUE = PARAM_LOCK_Path + "|ATB#Value";

        internal const string extraDataPMFullId = "ATV212#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        internal const string PARAM_DS_DATASET = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DeviceConfigurationStatus|ATB#DataSourceDataSet.Value";
        internal const string PARAM_DS_DEVICE = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DeviceConfigurationStatus|ATB#DataSourceDevice.Value";
        internal const string PARAM_CONNECTION_STATUS = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#ConnexionStatus|ATB#value";
        internal const string PARAM_PROTECTION_STATUS = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#ProtectionStates|PRM#oldCOD|ATB#value";
        /// <summary>
        /// DATA_SET and DEVICE share 0x0001, and their locked counterparts share 0x0002, so the two
        /// pairs hold equal values.
        /// </summary>
        internal const ushort DATA_SET = 0x0001;
        internal const ushort DATA_SET_LOCKED = 0x0002;
        internal const ushort DEVICE = 0x0001;
        internal const ushort DEVICE_LOCKED = 0x0002;
        /// <summary>
        /// The unlocked and locked values are typed uint, unlike the ushort state codes above.
        /// </summary>
        internal const uint UNLOCKED_VALUE = 0x0000;
        internal const uint LOCKED_VALUE = 0x0001;
        #endregion
    }
}
