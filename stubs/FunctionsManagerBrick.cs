// Stand-in of the host's function manager, which shows the complex dialog boxes registered with it.
using System;
using System.Collections.Generic;
using GUILibraryInterfaces.DialogBox;

namespace DD.FM.Architecture
{
	/// <summary>
	/// Creates and shows the dialog boxes registered under their ids.
	/// </summary>
	public class FunctionsManagerBrick
	{
		private readonly Dictionary<string, Type> dialogTypes = new Dictionary<string, Type>();

		public void AddComplexDialogBox(string dialogId, Type dialogType)
		{
			this.dialogTypes[dialogId] = dialogType;
		}

		/// <summary>
		/// Shows the dialog registered under dialogId modally, with the user data.
		/// </summary>
		/// <returns>the dialog's Result, or null when nothing is registered under dialogId</returns>
		public object DisplayComplexDialogBox(string dialogId, object[] userData)
		{
			Type dialogType;
			if (!this.dialogTypes.TryGetValue(dialogId, out dialogType))
			{
				return null;
			}
			using (PSDialogBoxStandard dialog = (PSDialogBoxStandard)Activator.CreateInstance(dialogType))
			{
				dialog.SetUserData(userData);
				return dialog.ShowInWindow();
			}
		}
	}
}
