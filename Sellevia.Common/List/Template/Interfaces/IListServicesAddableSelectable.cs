using System;
using System.Collections;
using System.Collections.Generic;

namespace Sellevia.Common.List.Template.Interfaces
{
	/// <summary>
	///     Interface for addable template list with selectable and sort services.
	/// </summary>
	/// <typeparam name="T">  Type of objects in list. </typeparam>
	/// <typeparam name="TSearchedObjectResult">
	///     Type of result of a selector running over a contained object.
	/// </typeparam>
	/// <typeparam name="TListSelector"> Selector class. </typeparam>
	/// <typeparam name="TIndex"> Type of index. </typeparam>
	/// <typeparam name="TCount"> Type of counter / .count. </typeparam>
	public interface IListServicesAddableSelectable<T, TSearchedObjectResult, in TListSelector, in TIndex, out TCount> : IListServicesReadOnlySelectable<T, TSearchedObjectResult, TListSelector, TIndex, TCount>, IEnumerable<T> where TListSelector : IListSelector<T, TSearchedObjectResult>
	{
		/// <summary>
		///     Adds a item to list.
		/// </summary>
		/// <param name="item"> Typed item to add to list. </param>
		void Add(T item);

		/// <summary>
		///     Adds given items to this list.
		/// </summary>
		/// <param name="items"> Items as <see cref="Sellevia.Common.List.Template.Interfaces.IEnumerable{T}" />. </param>
		void AddRange(IEnumerable<T> items);

		/// <summary>
		///     Adds given items to this list.
		/// </summary>
		/// <param name="items"> Items as DotNet enumerable <see cref="System.Collections.Generic.IEnumerable{T}" />. </param>
		void AddRange(System.Collections.Generic.IEnumerable<T> items);
	}
}
