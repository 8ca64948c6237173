using System;

namespace Sellevia.Common.List.Template.Interfaces
{
	/// <summary>
	/// List as head-tail enumeration, which means you only set of head and rest of list.
	/// </summary>
	/// <typeparam name="T">Type of result of selector as <see cref="T"/> e.g. string.</typeparam>
	/// <typeparam name="TSearchedObjectResult">
	///     Type of search object e.g. <see cref="string" />. This type should be
	///     used as return value by filter object in type <see cref="IListSelector{T}" />.
	/// </typeparam>
	/// <typeparam name="TListSelector"> Selector e.g. <see cref="IListSelector{T}" />. </typeparam>
	/// <typeparam name="TIndex">  Index type for indexable list. </typeparam>
	/// <typeparam name="TCount"> Type for counter e.g. int. </typeparam>
	public interface IListServicesReadOnlyRecursive<out T, TSearchedObjectResult, in TListSelector, in TIndex, out TCount>
		: IListServicesReadOnly<T, TSearchedObjectResult, TListSelector, TIndex, TCount>
		where TListSelector : IListSelector<T, TSearchedObjectResult>
	{
		/// <summary>
		/// List without first object Head. List may in result contain no items.
		/// </summary>
		IEnumerable<T> Tail { get; }

		/// <summary>
		/// First element of list, i.e. all other items are in tail. 
		/// </summary>
		T Head { get; }

		/// <summary>
		/// Separated list of items as string e.g. [a,b,c]. Items are separated by indicated separator e.g. ",".
		/// </summary>
		/// <param name="seperator"> Separator e.g. ",". </param>
		/// <returns> Representation as list e.g. [a,b,c], with items of this list.</returns>
		string GetAsStringSeparatedList(string seperator);
	}
}
