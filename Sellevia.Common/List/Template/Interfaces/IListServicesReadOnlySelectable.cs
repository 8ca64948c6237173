namespace Sellevia.Common.List.Template.Interfaces
{
	/// <summary>
	///     Interface for templated .list with access, count and selector services.
	/// </summary>
	/// <typeparam name="T">  Type of contained objects. </typeparam>
	/// <typeparam name="TSearchedObjectResult">
	///     Type of search object e.g. <see cref="string" />. This type should be
	///     used as return value by filter object in type <see cref="IListSelector{T}" />.
	/// </typeparam>
	/// <typeparam name="TListSelector">
	///     Selector e.g. <see cref="IListSelector{T}" />.
	/// </typeparam>
	/// <typeparam name="TIndex"> Index type for indexable list. </typeparam>
	/// <typeparam name="TCount"> Type for counter e.g. int. </typeparam>
	public interface
		IListServicesReadOnlySelectable<out T, TSearchedObjectResult, in TListSelector, in TIndex, out TCount> :
			IEnumerable<T> where TListSelector : IListSelector<T, TSearchedObjectResult>
	{
		/// <summary>
		///     List also implements indexers e.g. item[0].
		/// </summary>
		/// <param name="index"> Index within the collection, 0 is the first item. </param>
		/// <returns> Item at index from collection at index. </returns>
		T this[TIndex index] { get; }

		/// <summary>
		///     Gets the number of items the list contains.
		/// </summary>
		TCount Count { get; }

		/// <summary>
		///     Selects a subset of the items contained in this collection.
		/// </summary>
		/// <param name="genericListSelector">
		///     Selector object, which may provide a filter on the items contained in this
		///     collection.
		/// </param>
		/// <returns>
		///     A new list with selected items created form this collection, if <see cref="genericListSelector" /> is
		///     null, all items are returned, but not as the same list.
		/// </returns>
		IEnumerable<T> Select(TListSelector genericListSelector);
    }
}
