using Sellevia.Common.Collection.List.Interfaces;
using Sellevia.Common.DotNetServices;

namespace Sellevia.Common.Collection.List.Implementation
{
	/// <summary>
	///     Generic list of otbjects of type T, which all have to implement IMustImplementEqualsAndGetHashcode. Implements
	///     Equals and GetHashCode.
	/// </summary>
	/// <typeparam name="T">Type of objects to put in collection, all subtypes of IMustImplementEqualsAndGetHashcode</typeparam>
	public class ListServicesEqReadOnly<T> : ListServicesEqAnyTypeReadOnly<T>, IListServicesEqReadOnly<T>
		where T : IMustImplementEqualsAndGetHashcode
	{
		/// <summary>
		///     Initializes empty list.
		/// </summary>
		public ListServicesEqReadOnly() : base(new T[] {})
		{
		}
	}
}
