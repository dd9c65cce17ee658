/*
 * Runs the unlock command for an ATV212 device as a function service, mirroring the lock service.
 * The constructor casts the owner to a device brick and resolves its root device. Execution
 * delegates to a lazily created ProtectionManager.
 */
using ArchitectureLayer.Architecture;
using DD.SysDev.Architecture;
using DD.SysDev.Device;

namespace ATV212Protection
{
    public class ATV212ProtectionUnLockService : FunctionService
    {
        #region Constants
        const string FUNCTION_ID = "UnLockService";

        const string SERVICE_ID = "UnLockService";
        #endregion

        #region Fields

        private readonly DeviceBrick deviceBrick;
        private readonly DeviceBrick systemBrick;

        private ProtectionManager protectionManager;
        #endregion

        #region Constructeur

        public ATV212ProtectionUnLockService(IArchitectureElement serviceOwner)
            : base(SERVICE_ID, FUNCTION_ID, serviceOwner)
        {
            this.deviceBrick = (DeviceBrick)serviceOwner;
            this.systemBrick = (DeviceBrick)GetRootDevice(deviceBrick);
        }
        #endregion

        #region Implantation
        /// <summary>
        /// Climbs ParentDevice links to the topmost device. The self-parent check stops the loop
        /// from running forever on a device that points to itself.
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
        protected override bool ExecuteFunction()
        {

            // The manager is created once per service instance on first use and kept for later
            // calls.
            if (this.protectionManager == null)
            {
                this.protectionManager = new ProtectionManager(this.deviceBrick);
            }
            // Passing false selects the unlock path of the same routine the lock service calls
            // with true.
            return this.protectionManager.ExecuteLockUnlockFunction(false);
        }


        #endregion
    }
}
