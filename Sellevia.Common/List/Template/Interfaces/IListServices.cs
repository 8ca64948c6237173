namespace Sellevia.Common.List.Template.Interfaces
{
	/// <summary>
	///     Interface for addable, indexable .list. with selector services.
	/// </summary>
	/// <typeparam name="T">  Type of contained objects. </typeparam>
	/// <typeparam name="TSearchedObjectResult">
	///     Type of search object e.g. <see cref="string" />. This type should be
	///     used as return value by filter object in type <see cref="IListSelector{T}" />.
	/// </typeparam>
	/// <typeparam name="TListSelector"> Selector e.g. <see cref="IListSelector{T}" />. </typeparam>
	/// <typeparam name="TIndex"> Index type for indexable list. </typeparam>
	/// <typeparam name="TCount"> Type for counter e.g. int. </typeparam>
	public interface IListServices<T, TSearchedObjectResult, in TListSelector, in TIndex, out TCount> :
		IListServicesReadOnly<T, TSearchedObjectResult, TListSelector, TIndex, TCount>, 
		IListServicesAddableSelectable<T, TSearchedObjectResult, TListSelector, TIndex, TCount> 
		where TListSelector : IListSelector<T, TSearchedObjectResult>
	{
		/// <summary>
		///     Retrieves item from list by <see cref="TIndex" />.
		/// </summary>
		/// <param name="index"> Index within the collection, 0 is the first item. </param>
		/// <returns> Item at index from collection at index. </returns>
		new T this[TIndex index] { get; set; }

		/// <summary>
		///     Removes item at indicated index.
		/// </summary>
		/// <param name="index"> </param>
		void RemoveAt(TIndex index);
	}
}
