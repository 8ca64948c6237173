namespace Sellevia.Common.List.Template.Interfaces
{
	/// <summary>
	///     Interface for templated .list with read access, count and selector services.
	/// </summary>
	/// <typeparam name="T">  Type of contained objects. </typeparam>
	/// <typeparam name="TSearchedObjectResult">
	///     Type of search object e.g. <see cref="string" />. This type should be
	///     used as return value by filter object in type <see cref="IListSelector{T}" />.
	/// </typeparam>
	/// <typeparam name="TListSelector"> Selector e.g. <see cref="IListSelector{T}" />. </typeparam>
	/// <typeparam name="TIndex"> Index type for indexable list. </typeparam>
	/// <typeparam name="TCount"> Type for counter e.g. int. </typeparam>
	public interface IListServicesReadOnly<out T, TSearchedObjectResult, in TListSelector, in TIndex, out TCount>
		: IListServicesReadOnlySelectable<T, TSearchedObjectResult, TListSelector, TIndex, TCount>, IEnumerable<T>
		where TListSelector : IListSelector<T, TSearchedObjectResult>
	{
		/// <summary>
		///     Puts enumeration into an array. The order of elements is the same as in list.
		/// </summary>
		/// <returns> Array with elements in order, as enumeration enumerates them,. </returns>
		T[] ToArray();

		/// <summary>
		/// Like <see cref="IEnumerable{T}"/>, but order is reversed.
		/// </summary>
		/// <returns>Enumerable as <see cref="IEnumerable{T}"/> with elements in reverse order.</returns>
		IEnumerable<T> Reverse { get; }
	}
}
