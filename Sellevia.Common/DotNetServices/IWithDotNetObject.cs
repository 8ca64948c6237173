namespace Sellevia.Common.DotNetServices
{
	/// <summary>
	///     Interface for objects whichs wrap an object of dotnet, in order to distinguish the case where you may have a
	///     referenz of dotnet type system.object.
	/// </summary>
	public interface IWithDotNetObject
	{
		/// <summary>
		///     dotnet object being wrapped by object.
		/// </summary>
		object DotNetObject { get; }
	}
}
