// Stand-in of the host's dialog library: the standard dialog box and the window that shows it.
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.Common.PropertyModel;

namespace GUILibraryInterfaces.Common.PropertyModel
{
	public enum OperationValue
	{
	}
}

namespace GUILibraryInterfaces.DialogBox
{
	/// <summary>
	/// Binds a property of a widget to an attribute.
	/// </summary>
	public class PSAttributeBinding
	{
		public string AttributeName { get; set; }

		public string AttributeType { get; set; }

		public OperationValue Operation { get; set; }
	}

	/// <summary>
	/// The content of a dialog box, shown in a window with an OK button.
	/// </summary>
	public class PSDialogBoxStandard : UserControl
	{
		#region Public members

		public string Title { get; set; }

		public object Result { get; } = new object[1];

		public PSAttributeBinding PSBackColor { get; } = new PSAttributeBinding();

		public PSAttributeBinding PSVisible { get; } = new PSAttributeBinding();

		public PSAttributeBinding PSWidgetIdentifer { get; } = new PSAttributeBinding();

		public virtual void SetUserData(params object[] userData)
		{
		}

		#endregion

		#region Protected members

		/// <returns>true when the dialog may close</returns>
		protected virtual bool ValidateDialog()
		{
			return true;
		}

		protected virtual void CancelOrCloseDialog()
		{
		}

		#endregion

		#region Showing

		/// <summary>
		/// Shows the dialog modally in a window titled with Title. OK closes it when ValidateDialog
		/// returns true; a window closed otherwise calls CancelOrCloseDialog.
		/// </summary>
		/// <returns>Result</returns>
		internal object ShowInWindow()
		{
			using (Form window = new Form())
			{
				Button okButton = new Button { Text = "OK", Dock = DockStyle.Bottom };
				okButton.Click += (sender, e) =>
				{
					if (this.ValidateDialog())
					{
						window.DialogResult = DialogResult.OK;
					}
				};
				this.Dock = DockStyle.Fill;
				window.Text = this.Title;
				window.ClientSize = new Size(this.Width, this.Height + okButton.Height);
				window.Controls.Add(this);
				window.Controls.Add(okButton);
				window.AcceptButton = okButton;
				if (window.ShowDialog() != DialogResult.OK)
				{
					this.CancelOrCloseDialog();
				}
			}
			return this.Result;
		}

		#endregion
	}
}
