/*
 * Runs the lock command for an ATV212 device as a function service. The constructor casts the
 * owning element to a device brick and walks its parent chain to find the root device. On each
 * execution, the lock call is delegated to a ProtectionManager bound to the owner device.
 */
using ArchitectureLayer.Architecture;

using DD.SysDev.Architecture;
using DD.SysDev.Device;

namespace ATV212Protection
{
    public class ATV212ProtectionLockService : FunctionService
    {
        #region Constants
        const string FUNCTION_ID = "LockService";

        const string SERVICE_ID = "LockService";
        #endregion

        #region Fields

        private readonly DeviceBrick deviceBrick;
        private readonly DeviceBrick systemBrick;

        private ProtectionManager protectionManager;
        #endregion

        #region Constructeur

        public ATV212ProtectionLockService(IArchitectureElement serviceOwner)
            : base(SERVICE_ID, FUNCTION_ID, serviceOwner)
        {
            // The cast throws if the owner is not a DeviceBrick, so this service can only be
            // attached to a device brick.
            this.deviceBrick = (DeviceBrick) serviceOwner;
            this.systemBrick = (DeviceBrick)GetRootDevice(deviceBrick);
        }
        #endregion

        #region Implantation
        /// <summary>
        /// Follows ParentDevice links upward until a device has no parent or is its own parent. For
        /// a chain A→B→C where C's parent is null, it returns C.
        /// </summary>
        protected static IDeviceBrick GetRootDevice(DeviceBrick deviceBrick)
        {
			IDeviceBrick currentDevice = deviceBrick;

            // on cherche le device racine
            while ((currentDevice.ParentDevice != null) && (currentDevice.ParentDevice != currentDevice))
            {
                currentDevice = currentDevice.ParentDevice;
            }
            return currentDevice;
        }

        /// <summary>
        /// Executes the Lock command for the ATV212 protection
        /// </summary>
        /// <returns></returns>
        protected override bool ExecuteFunction()
        {
            // The manager is built on the first execution and reused by later executions of this
            // service instance.
            if (this.protectionManager == null)
            {
                this.protectionManager = new ProtectionManager(this.deviceBrick);
            }
            // Passing true selects the lock path of the shared lock/unlock routine.
            return this.protectionManager.ExecuteLockUnlockFunction(true);
        }
        #endregion
    }
}
