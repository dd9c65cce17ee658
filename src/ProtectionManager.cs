using System.Drawing;

using ArchitectureLayer.Architecture;
using DD.SysDev.Device;

namespace ATV212Protection
{
	/// <summary>
	/// Locks or unlocks the parameters of the ATV212 drive: writes F700 to the drive over Modbus,
	/// updates the protection and data source states and reports the result in the result dialog.
	/// </summary>
	public class ProtectionManager
	{
		#region Fields

		private readonly DeviceBrick deviceBrick;

		#endregion

		#region Constructor

		public ProtectionManager(DeviceBrick deviceBrick)
		{
			this.deviceBrick = deviceBrick;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Writes the lock value (lockRequested true) or the unlock value (false) to the drive.
		/// </summary>
		/// <returns>true when the drive took the value; false when it is not connected</returns>
		public bool ExecuteLockUnlockFunction(bool lockRequested)
		{
			IKernel kernel = this.deviceBrick.Kernel;
			ParameterModel extraData = kernel.ElementsProvider.GetElement<ParameterModel>(Constants.extraDataPMFullId);
			uint lockValue = lockRequested ? Constants.LOCKED_VALUE : Constants.UNLOCKED_VALUE;

			if (!true.Equals(extraData.GetValue(Constants.PARAM_CONNECTION_STATUS))
				|| !this.deviceBrick.WriteDeviceValue(Constants.MODBUS_ID, Constants.PARAM_LOCK_VALUE, lockValue))
			{
				ATV212ProtectionResult.ShowModal(kernel, new object[] { Properties.Resources.MSG_NOT_CONNECTED, SystemIcons.Error.ToBitmap() });
				return false;
			}

			extraData.SetValue(Constants.PARAM_PROTECTION_STATUS, lockValue);
			extraData.SetValue(Constants.PARAM_DS_DATASET, lockRequested ? Constants.DATA_SET_LOCKED : Constants.DATA_SET);
			extraData.SetValue(Constants.PARAM_DS_DEVICE, lockRequested ? Constants.DEVICE_LOCKED : Constants.DEVICE);
			string message = lockRequested ? Properties.Resources.MSG_LOCKED : Properties.Resources.MSG_UNLOCKED;
			ATV212ProtectionResult.ShowModal(kernel, new object[] { message, Properties.Resources.info });
			return true;
		}

		#endregion
	}
}
