// Stand-in of the host's architecture layer: its kernel and the provider of the elements it holds.
using System.Collections.Generic;

namespace ArchitectureLayer.Architecture
{
	/// <summary>
	/// An element of the host's architecture, attached to its kernel.
	/// </summary>
	public interface IArchitectureElement
	{
		IKernel Kernel { get; }
	}

	/// <summary>
	/// The host's kernel.
	/// </summary>
	public interface IKernel
	{
		ElementsProvider ElementsProvider { get; }
	}

	/// <summary>
	/// The kernel that the host creates.
	/// </summary>
	public class Kernel : IKernel
	{
		public ElementsProvider ElementsProvider { get; } = new ElementsProvider();
	}

	/// <summary>
	/// Holds the host's elements by their full id.
	/// </summary>
	public class ElementsProvider
	{
		#region Fields

		private readonly Dictionary<string, object> elements = new Dictionary<string, object>();

		#endregion

		#region Public methods

		public void AddElement(string fullId, object element)
		{
			this.elements[fullId] = element;
		}

		/// <returns>the element registered under fullId, or null</returns>
		public T GetElement<T>(string fullId) where T : class
		{
			object element;
			this.elements.TryGetValue(fullId, out element);
			return element as T;
		}

		#endregion
	}
}
