using Sellevia.Common.DotNetServices;

namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  List of objects, which implement Equals and GetHashCode themselves.
	/// </summary>
	/// <typeparam name="T"> Type of Objects in list. </typeparam>
	public interface IListServicesEq<T> : IListServicesEqReadOnly<T>, IListServicesEqAnyType<T>
		where T : IMustImplementEqualsAndGetHashcode
	{
	}
}
