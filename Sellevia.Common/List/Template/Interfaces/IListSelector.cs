namespace Sellevia.Common.List.Template.Interfaces
{
	/// <summary>
	///     Interface for classes, which provide filter functionality for selectable list, like in
	///     <see cref="IListServicesReadOnlySelectable{T}" />.s
	/// </summary>
	/// <typeparam name="T"> Type of objects in Container. </typeparam>
	/// <typeparam name="TSearchedObjectResult">
	///     Type, which should be returned by <see cref="IsSearchedObject" />. Be careful, that
	///     most <see cref="IListSelector{T}" />-Call this with bool.
	/// </typeparam>
	public interface IListSelector<in T, out TSearchedObjectResult>
	{
		/// <summary>
		///     Checks if indicating searched object. The potentional seached object is given in parameter objectToMatch. Searched
		///     object means an item in list, which may be the result of a filter condition.
		/// </summary>
		/// <param name="objectToMatch"> Object to selector to filter so result is true or false. </param>
		/// <returns> Result of selectro on object. </returns>
		TSearchedObjectResult IsSearchedObject(T objectToMatch);
	}
}
