using Sellevia.Common.DotNetServices;

namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  Readonly list of objects of any type, equal to another list holding equal objects.
	/// </summary>
	/// <typeparam name="T"> Type of Objects in list. </typeparam>
	public interface IListServicesEqAnyTypeReadOnly<T> : IListServicesReadOnly<T>, IMustImplementEqualsAndGetHashcode
	{
	}
}
