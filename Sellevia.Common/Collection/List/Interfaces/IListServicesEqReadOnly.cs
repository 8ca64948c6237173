using Sellevia.Common.DotNetServices;

namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  Readonly list of objects, which implement Equals and GetHashCode themselves.
	/// </summary>
	/// <typeparam name="T"> Type of Objects in list. </typeparam>
	public interface IListServicesEqReadOnly<T> : IListServicesEqAnyTypeReadOnly<T>
		where T : IMustImplementEqualsAndGetHashcode
	{
	}
}
