using GUILibraryInterfaces.DialogBox;
using System.Drawing;
using System;

using ArchitectureLayer.Architecture;
using OperationValue = GUILibraryInterfaces.Common.PropertyModel.OperationValue;
using DD.FM.Architecture;

namespace ATV212Protection
{
	/// <summary>
	/// Summary description for Modal Result.
	/// </summary>
	public class ATV212ProtectionResult : PSDialogBoxStandard
	{
		#region Nested types

		/// <summary>
		/// The numeric values are what is stored in and read back from the dialog result array, so
		/// renumbering changes how stored results are read.
		/// </summary>
		public enum ModalResult
		{
			Cancel = 0,
			Ok = 1,
			None = 2,
			Error = 3
		}

		#endregion

		#region Constants

		/// <summary>
		/// This identifier selects which complex dialog the function manager displays.
		/// </summary>
		private const string _LockResultId = "LockResultId";
		private const string _FunctionManagerBrickPath = "ATV212#FunctionModule#FunctionModule.DD.UserFunctions";

		#endregion

		#region Fields

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pbStatusImage;
		private System.Windows.Forms.Label lblMessage;

		#endregion

		#region Constructor

		public ATV212ProtectionResult()
		{
			InitializeComponent();

			this.Title = Properties.Resources.TITLE_PROTECTION;
		}

		#endregion

		#region Public methods
        
		/// <summary>
		/// Opens the lock-result dialog through the function manager brick and returns the first
		/// element of its result array. Returns None when the brick is not found or the result is
		/// null or empty.
		/// </summary>
		public static ModalResult ShowModal(IKernel kernel, Object[] userData)
		{
			ModalResult modalResult = ModalResult.None;

			FunctionsManagerBrick functionManagerBrick = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(_FunctionManagerBrickPath);
			if (functionManagerBrick != null)
			{
				Object[] returnValue = functionManagerBrick.DisplayComplexDialogBox(_LockResultId, userData) as Object[];
				if (returnValue != null && returnValue.Length > 0)
				{
					// Only the first result element is read. Unboxing to ModalResult requires that
					// element to be a boxed ModalResult; any other type throws here.
					modalResult = (ModalResult)returnValue[0];
				}
			}

			return modalResult;
		}

		public override void SetUserData(params object[] userData)
		{
			base.SetUserData(userData);
			if (userData != null && userData.Length > 0)
			{
				// A message is applied only when the first user data item is a string. Otherwise
				// the designer's default text and info image are kept.
				if (userData[0] is string)
				{
					this.lblMessage.Text = userData[0] as string;
					// A missing or non-Image second item clears the status image rather than
					// throwing.
					this.pbStatusImage.Image = userData.Length > 1 ? userData[1] as Image : null;
				}
			}
		}

		#endregion

		#region Overrides declared in PSDialogBoxStandard class

		/// <summary>
		/// This function is called when validate button is pressed by user
		/// if validation of dialogbox has succeded, derived class have to set result
		/// </summary>
		/// <returns>true if dialog box has been validated, user data can be sent to ParentWidget</returns>
		protected override bool ValidateDialog()
		{
			((object[])this.Result)[0] = ModalResult.Ok;
			
			return true;
		}

		/// <summary>
		/// This function is called when Cancel button is pressed by user
		/// </summary>
		protected override void CancelOrCloseDialog()
		{
			((object[])this.Result)[0] = ModalResult.Ok;
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ATV212ProtectionResult));
			this.pbStatusImage = new System.Windows.Forms.PictureBox();
			this.lblMessage = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pbStatusImage)).BeginInit();
			this.SuspendLayout();
			// 
			// pbStatusImage
			// 
			this.pbStatusImage.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.pbStatusImage, "pbStatusImage");
			this.pbStatusImage.ErrorImage = null;
			this.pbStatusImage.Image = Properties.Resources.info;
			this.pbStatusImage.InitialImage = null;
			this.pbStatusImage.Name = "pbStatusImage";
			this.pbStatusImage.TabStop = false;
			// 
			// lblMessage
			// 
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Name = "lblMessage";
			// 
			// ATV212ProtectionResult
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.pbStatusImage);
			this.Name = "ATV212ProtectionResult";
			this.PSBackColor.AttributeName = "";
			this.PSBackColor.AttributeType = "";
			this.PSBackColor.Operation = default(OperationValue);
			this.PSVisible.AttributeName = "";
			this.PSVisible.AttributeType = "";
			this.PSVisible.Operation = default(OperationValue);
			this.PSWidgetIdentifer.AttributeName = "";
			this.PSWidgetIdentifer.AttributeType = "";
			this.PSWidgetIdentifer.Operation = default(OperationValue);
			this.Controls.SetChildIndex(this.pbStatusImage, 0);
			this.Controls.SetChildIndex(this.lblMessage, 0);
			((System.ComponentModel.ISupportInitialize)(this.pbStatusImage)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
