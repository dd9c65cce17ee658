/*
 * xUnit creates a new instance for each test, so each test gets a fresh kernel whose extra data
 * says connected, and no states leak between tests. Lock and unlock are checked through the
 * drive's F700 value and three extra-data states. The failure cases check that nothing is written.
 * The dialog test drives the real modal window from a timer.
 */
using System.Linq;
using System.Windows.Forms;

using ArchitectureLayer.Architecture;
using ATV212Protection;
using DD.FM.Architecture;
using DD.SysDev.Device;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Lock, unlock and the result dialog, run as the host runs them.
	/// </summary>
	public class ProtectionTests
	{
		private readonly Kernel kernel = new Kernel();
		private readonly ParameterModel extraData = new ParameterModel();

		public ProtectionTests()
		{
			this.extraData.SetValue(Constants.PARAM_CONNECTION_STATUS, true);
			this.kernel.ElementsProvider.AddElement(Constants.extraDataPMFullId, this.extraData);
		}

		/// <summary>
		/// With the default id the drive accepts ProtectionManager's writes; any other id makes
		/// WriteDeviceValue return false.
		/// </summary>
		private DeviceBrick CreateDrive(string protocolId = Constants.MODBUS_ID)
		{
			return new DeviceBrick(this.kernel, new DeviceBrick(this.kernel, null, null), protocolId);
		}

		/// <summary>
		/// The order is protection status, data set, device. Unset values are null, so before any
		/// write this equals new object[3].
		/// </summary>
		private object[] States()
		{
			return new[] { Constants.PARAM_PROTECTION_STATUS, Constants.PARAM_DS_DATASET, Constants.PARAM_DS_DEVICE }
				.Select(this.extraData.GetValue).ToArray();
		}

		[Fact]
		public void LockWritesF700AndLockedStates()
		{
			DeviceBrick drive = this.CreateDrive();

			Assert.True(new ATV212ProtectionLockService(drive).Execute());
			Assert.Equal(Constants.LOCKED_VALUE, drive.ReadDeviceValue(Constants.PARAM_LOCK_VALUE));
			Assert.Equal(new object[] { Constants.LOCKED_VALUE, Constants.DATA_SET_LOCKED, Constants.DEVICE_LOCKED }, this.States());
		}

		[Fact]
		public void UnlockAfterLockRestoresF700AndStates()
		{
			DeviceBrick drive = this.CreateDrive();
			new ATV212ProtectionLockService(drive).Execute();

			Assert.True(new ATV212ProtectionUnLockService(drive).Execute());
			Assert.Equal(Constants.UNLOCKED_VALUE, drive.ReadDeviceValue(Constants.PARAM_LOCK_VALUE));
			Assert.Equal(new object[] { Constants.UNLOCKED_VALUE, Constants.DATA_SET, Constants.DEVICE }, this.States());
		}

		/// <summary>
		/// The two cases reach the same failure path: either the flag is false, or the flag is true
		/// but the drive rejects the write because its protocol differs.
		/// </summary>
		[Theory]
		[InlineData(false, Constants.MODBUS_ID)]
		[InlineData(true, "another protocol")]
		public void LockFailsWhenDriveIsNotConnected(bool connected, string protocolId)
		{
			this.extraData.SetValue(Constants.PARAM_CONNECTION_STATUS, connected);
			DeviceBrick drive = this.CreateDrive(protocolId);

			Assert.False(new ATV212ProtectionLockService(drive).Execute());
			Assert.Null(drive.ReadDeviceValue(Constants.PARAM_LOCK_VALUE));
			Assert.Equal(new object[3], this.States());
		}

		[Theory]
		[InlineData(true, true)]
		[InlineData(false, true)]
		[InlineData(true, false)]
		public void ResultDialogGivesOkWhenPressedOrClosed(bool pressOk, bool withImage)
		{
			FunctionsManagerBrick functionsManager = new FunctionsManagerBrick();
			functionsManager.AddComplexDialogBox("LockResultId", typeof(ATV212ProtectionResult));
			this.kernel.ElementsProvider.AddElement("ATV212#FunctionModule#FunctionModule.DD.UserFunctions", functionsManager);
			string title = null, message = null;
			// A Windows Forms timer ticks on the thread whose message loop ShowDialog is running.
			// It polls every 200 ms until the window opens, then inspects and closes it.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				if (Application.OpenForms.Count == 0)
				{
					return;
				}
				// The timer stops first, so later ticks don't act on a closed window.
				timer.Stop();
				Form window = Application.OpenForms[0];
				title = window.Text;
				// The search covers nested controls, because the label sits inside the dialog
				// control, not directly in the window.
				message = window.Controls.Find("lblMessage", true)[0].Text;
				if (pressOk)
				{
					((Button)window.AcceptButton).PerformClick();
				}
				else
				{
					window.Close();
				}
			};
			timer.Start();

			ATV212ProtectionResult.ModalResult result = ATV212ProtectionResult.ShowModal(this.kernel, withImage ? new object[] { "Done", ATV212Protection.Properties.Resources.info } : new object[] { "Done" });

			// Both pressing OK and closing the window give Ok.
			Assert.Equal(ATV212ProtectionResult.ModalResult.Ok, result);
			Assert.Equal(ATV212Protection.Properties.Resources.TITLE_PROTECTION, title);
			Assert.Equal("Done", message);
		}
	}
}
