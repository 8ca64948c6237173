namespace Sellevia.Common.List.Template.Interfaces
{
	/// <summary>
	///     Extension methods for <see cref="IListServicesReadOnlySelectable{T}" />.
	/// </summary>
	/// <typeparam name="T"> Item type. </typeparam>
	/// <typeparam name="TSearchedObjectResult">
	///     Result type of searched object, which may be aggregate in <see cref="IListSelector{T}" />, but
	///     is often able to be returned as bool.
	/// </typeparam>
	/// <typeparam name="TListSelector"> Selector type, which is able to select objects of type <see cref="T" />. </typeparam>
	/// <typeparam name="TIndex"> Type of index, mostly int. </typeparam>
	/// <typeparam name="TCount"> Type of counter, most int. </typeparam>
	public interface IListContainsHelper<T, TSearchedObjectResult, out TListSelector, out TIndex, in TCount>
		where TListSelector : IListSelector<T, TSearchedObjectResult>
	{
		/// <summary>
		///     Searches through list item by item, if item is searched object, if it is item, true will be returned.
		/// </summary>
		/// <param name="obj"> .obj to table. </param>
		/// <param name="listServicesReadOnlySelectable">
		///     Selectable lsit to search object trough.
		/// </param>
		/// <returns> true, if table is equal to one instance in Tables, else false.</returns>
		bool Contains(T obj, IListServicesReadOnlySelectable<T, TSearchedObjectResult, TListSelector, TIndex, TCount> listServicesReadOnlySelectable);
	}
}
