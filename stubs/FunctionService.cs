// Stand-in of the host's function service, the base of the services that the host runs.
using ArchitectureLayer.Architecture;

namespace DD.SysDev.Architecture
{
	/// <summary>
	/// A function that the host runs on the element that owns it.
	/// </summary>
	public abstract class FunctionService
	{
		protected FunctionService(string serviceId, string functionId, IArchitectureElement serviceOwner)
		{
		}

		/// <summary>
		/// Runs the function, as the host does.
		/// </summary>
		public bool Execute()
		{
			return this.ExecuteFunction();
		}

		protected abstract bool ExecuteFunction();
	}
}
