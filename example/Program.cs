/*
 * Builds one kernel whose extra data starts with the connection flag set to true, so a lock or
 * unlock given before any disconnect finds the drive connected. Each argument then either runs a
 * service and prints its result, or only sets the flag for the arguments after it.
 */
using System;

using ArchitectureLayer.Architecture;
using ATV212Protection;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using DD.SysDev.Device;

namespace Example
{
	/// <summary>
	/// Does the host's part: registers the extra-data model and the function manager, creates the
	/// drive under the system device and runs the arguments in order (lock, unlock, disconnect, connect).
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			Kernel kernel = new Kernel();
			ParameterModel extraData = new ParameterModel();
			extraData.SetValue(Constants.PARAM_CONNECTION_STATUS, true);
			// ProtectionManager fetches the extra data by this id, so it must be registered before
			// any service runs.
			kernel.ElementsProvider.AddElement(Constants.extraDataPMFullId, extraData);
			FunctionsManagerBrick functionsManager = new FunctionsManagerBrick();
			functionsManager.AddComplexDialogBox("LockResultId", typeof(ATV212ProtectionResult));
			kernel.ElementsProvider.AddElement("ATV212#FunctionModule#FunctionModule.DD.UserFunctions", functionsManager);
			DeviceBrick drive = new DeviceBrick(kernel, new DeviceBrick(kernel, null, null), Constants.MODBUS_ID);

			foreach (string arg in args)
			{
				FunctionService service;
				switch (arg)
				{
					case "lock":
						service = new ATV212ProtectionLockService(drive);
						break;
					case "unlock":
						service = new ATV212ProtectionUnLockService(drive);
						break;
					case "connect":
					case "disconnect":
						// This only sets the flag. For example, "disconnect lock" prints False and
						// leaves F700 unwritten.
						extraData.SetValue(Constants.PARAM_CONNECTION_STATUS, arg == "connect");
						continue;
					default:
						Console.WriteLine("unknown: " + arg);
						continue;
				}
				bool result = service.Execute();
				// F700 is null and prints empty until a lock or unlock succeeds.
				Console.WriteLine("{0}: {1}, F700 = {2}, protection status = {3}", arg, result,
					drive.ReadDeviceValue(Constants.PARAM_LOCK_VALUE), extraData.GetValue(Constants.PARAM_PROTECTION_STATUS));
			}
		}
	}
}
