using System;
using System.Collections;
using System.Collections.Generic;
using Sellevia.Common.Collection.List.Interfaces;
using Sellevia.Common.List.Template.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation
{
    /// <summary>
    /// List for objects supporting read access.
    /// </summary>
    /// <typeparam name="T"> Type of list items </typeparam>
    public class ListServicesReadOnly<T> : ListServicesReadOnlySelectable<T>, IListServicesReadOnly<T>
	{
		/// <summary>
		/// Static fields of a generic class exist once per type argument, so each T gets its own
		/// empty list.
		/// </summary>
		private static IListServicesReadOnly<T> empty;

	    /// <summary>
	    ///     Initializes a new instance of the <see cref="ListServicesReadOnly{T}" /> class that is empty and has the default
	    ///     initial capacity.
	    /// </summary>
	    public ListServicesReadOnly()
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="ListServicesReadOnly{T}" /> class that contains elements copied from
		///     <see cref="enumerable" />. The new list has the same initial capacity as the number of
		///     elements copied.
		/// </summary>
		/// <param name="enumerable"> </param>
		public ListServicesReadOnly(System.Collections.Generic.IEnumerable<T> enumerable) : base(enumerable)
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="ListServicesReadOnly{T}" /> class that contains elements copied from
		///     <see cref="enumerable" />. The new list has the same initial capacity as the number of
		///     elements copied.
		/// </summary>
		/// <param name="enumerable"> </param>
		public ListServicesReadOnly(Sellevia.Common.List.Template.Interfaces.IEnumerable<T> enumerable) : base(enumerable)
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="ListServicesReadOnly{T}" /> class with the items contained in
		///     <see cref="objects" />.
		/// </summary>
		/// <param name="objects"> All objects contained in this collection. </param>
		public ListServicesReadOnly(params T[] objects) : base(objects)
		{
		}

		/// <summary>
		/// Emptry readonly list of correct type.
		/// </summary>
		public static IListServicesReadOnly<T> Empty
		{
			get
			{
				// Created on first access. Every later call returns that same instance, not a
				// fresh list.
				if (empty == null)
				{
					empty = new ListServicesReadOnly<T>();
				}
				return empty;
			}
		}

	    #region IListServicesReadOnly<T> Members

	    /// <summary>
		/// Puts all contained objects into array. 
		/// </summary>
		/// <returns>Array containing all Objects of ListServices.</returns>
		public T[] ToArray()
		{
			// List<T>.ToArray returns a copy, so writing to the array leaves the list unchanged.
			return InnerList.ToArray();
		}

		/// <summary>
		///     Returns a new <see cref="IListServicesReadOnly{T}" />, which contains the elements in reversed order.
		/// </summary>
		/// <returns>new ListServices object with items in reversed order.</returns>
		public Sellevia.Common.List.Template.Interfaces.IEnumerable<T> Reverse
		{
			get
			{
				// Fills from the end. With Count 3, the first item goes to index 2, the second to
				// 1 and the third to 0.
				var newArray = new T[Count];

				// The type is long to match the long Count. Arrays accept a long index.
				long position = 0;

				foreach (var item in this)
				{
					newArray[Count - 1 - position] = item;
					position++;
				}

				// Builds a new list and leaves this one unchanged.
				return new ListServicesReadOnly<T>(newArray);
			}
		}

	    #endregion

		/// <summary>
		/// Looks, if item matching obj is contained in list using equals method.
		/// </summary>
		/// <param name="obj"> obj to search for. </param>
		/// <returns>true, if item matching obj exists.</returns>
		public bool Contains(T obj)
		{
			// List<T>.Contains uses EqualityComparer<T>.Default, so the item type's Equals decides
			// the match.
			return InnerList.Contains(obj);
		}
	}
}
