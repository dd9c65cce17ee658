// Stand-in of the host's device bricks, the drive behind them and the host's parameter models.
using System.Collections.Generic;
using ArchitectureLayer.Architecture;

namespace DD.SysDev.Device
{
	/// <summary>
	/// A device of the host, under its parent device.
	/// </summary>
	public interface IDeviceBrick : IArchitectureElement
	{
		IDeviceBrick ParentDevice { get; }
	}

	/// <summary>
	/// A device brick, standing for the device too: it holds the values written to it over its protocol.
	/// </summary>
	public class DeviceBrick : IDeviceBrick
	{
		#region Fields

		private readonly string protocolId;
		private readonly ParameterModel deviceValues = new ParameterModel();

		#endregion

		#region Constructor

		public DeviceBrick(IKernel kernel, IDeviceBrick parentDevice, string protocolId)
		{
			this.Kernel = kernel;
			this.ParentDevice = parentDevice;
			this.protocolId = protocolId;
		}

		#endregion

		#region Public members

		public IKernel Kernel { get; }

		public IDeviceBrick ParentDevice { get; }

		/// <returns>true when the device took the value: only over the protocol it was created with</returns>
		public bool WriteDeviceValue(string protocolId, string path, object value)
		{
			if (protocolId != this.protocolId)
			{
				return false;
			}
			this.deviceValues.SetValue(path, value);
			return true;
		}

		/// <returns>the value held by the device, or null when it was never written</returns>
		public object ReadDeviceValue(string path)
		{
			return this.deviceValues.GetValue(path);
		}

		#endregion
	}

	/// <summary>
	/// Values held by their path.
	/// </summary>
	public class ParameterModel
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		/// <returns>the value, or null when it was never set</returns>
		public object GetValue(string path)
		{
			object value;
			this.values.TryGetValue(path, out value);
			return value;
		}

		public void SetValue(string path, object value)
		{
			this.values[path] = value;
		}
	}
}
