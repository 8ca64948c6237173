namespace Sellevia.Common.DotNetServices
{
	/// <summary>
	/// Interface for classes wrapping an object of the type system object.
	/// The aim is to distinguish dotnet objects from each other.
	/// </summary>
	public interface IDotNetObjectWrapper
	{
		/// <summary>
		/// Referenz of type system object.
		/// </summary>
		object WrappedDotNetObject { get; }
	}
}
