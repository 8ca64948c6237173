/*
 * Adds a string-typed accessor to the object-wrapper interface.
 */
namespace Sellevia.Common.DotNetServices
{
	public interface IDotNetStringWrapper : IDotNetObjectWrapper
	{
		string WrappedDotNetString { get; }
	}
}
