using System;
using System.Collections;
using System.Collections.Generic;
using Sellevia.Common.Collection.List.Interfaces;
using Sellevia.Common.List.Template.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation
{
	/// <summary>
	/// Selectable readonly list of templated objects supporting but only read access.
	/// </summary>
	/// <typeparam name="T">Item Type in List.</typeparam>
	public class ListServicesReadOnlySelectable<T> : IListServicesReadOnlySelectable<T>
	{
		/// <summary>
		/// Contains all items of list.
		/// </summary>
		protected readonly List<T> InnerList;

		/// <summary>
		/// Initializes an empty list.
		/// </summary>
		public ListServicesReadOnlySelectable()
		{
			InnerList = new List<T>();
		}

		/// <summary>
		/// Initializes a list with items in <see cref="System.Collections.IEnumerable"/>.
		/// </summary>
		/// <param name="enumerable">dotNet IEnumerable of items to be put in list during construction.</param>
		public ListServicesReadOnlySelectable(System.Collections.Generic.IEnumerable<T> enumerable)
		{
			// The items are copied, so later changes to the source are not seen. A null source
			// throws ArgumentNullException.
			InnerList = new List<T>(enumerable);
		}

		/// <summary>
		/// Initializes a list with items in <see cref="System.Collections.IEnumerable"/>.
		/// </summary>
		/// <param name="enumerable">dotNet IEnumerable of items to be put in list during construction.</param>
		public ListServicesReadOnlySelectable(Sellevia.Common.List.Template.Interfaces.IEnumerable<T> enumerable)
		{
		    // Adapts the library enumerable to the .NET interface so that List<T> can copy it.
		    InnerList = new List<T>(new DotNetEnumerableWrapper<T>(enumerable));
		}

		/// <summary>
		/// Initializes a list with items in <see cref="objects"/>.
		/// </summary>
		/// <param name="objects">Array of items to initialize list with.</param>
		public ListServicesReadOnlySelectable(params T[] objects)
		{
			// The array is copied, so later writes to the params array do not change the list.
			InnerList = new List<T>(objects);
		}

        /// <summary>
        /// Converts the long to an int. This is necessary that the interfaces use a long instead of an int
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        protected int ConvertIndex(long index)
        {
            // Indices outside int range, such as 2147483648, throw OverflowException here.
            // Negative values within range reach List<T>, which throws
            // ArgumentOutOfRangeException.
            return Convert.ToInt32(index);
        }

		#region IEnumerable<T> Members

		/// <summary>
		/// Returns an newly created typed <see cref="Sellevia.Common.List.Template.Interfaces.IEnumerator{T}"/>.
		/// </summary>
		/// <returns>Return typed <see cref="Sellevia.Common.List.Template.Interfaces.IEnumerator{T}"/>.</returns>
		public Sellevia.Common.List.Template.Interfaces.IEnumerator<T> GetEnumerator()
		{
			// Each call wraps a fresh List<T> enumerator. It throws InvalidOperationException if
			// InnerList changes during enumeration.
			return new EnumeratorWrapper<T> (InnerList.GetEnumerator());
		}

        /// <summary>
        /// See <see cref="IEnumerator"/>. 
        /// </summary>
        /// <returns> </returns>
        IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

        #endregion

		#region IListServicesReadOnlySelectable<T> Members
        
        /// <summary>
        /// Retrieve item(s) via list index.
        /// </summary>
        /// <param name="index"> index of item to retrieve.</param>
        /// <returns>item at index</returns>
        public T this[long index]
        {
            get
            {
                return InnerList[ConvertIndex(index)];
            }
        }

        /// <summary>
        /// Count of items in list.
        /// </summary>
        public long Count
		{
			// The int count of List<T> is widened to long for the interface.
			get { return InnerList.Count; }
		}
        #endregion

        #region IListServicesReadOnlySelectable<T,string,IListSelector<T>,int,int> Members

        /// <summary>
		/// Use templated-selector to create a text list of items.
		/// </summary>
		/// <param name="genericListSelector">Selects items contained in returned list of items.</param>
		/// <returns>List of items matching selector using a string as result for type of results.</returns>
        public Sellevia.Common.List.Template.Interfaces.IEnumerable<T> Select(IListSelector<T> genericListSelector)
		{
			IList<T> selectedStrings = new List<T>();

			foreach (var item in InnerList)
			{
				// The selector is called once per item, in list order. An empty list never calls
				// it.
				if (genericListSelector.IsSearchedObject(item))
				{
					selectedStrings.Add(item);
				}
			}

			// The result is a new list, and this list keeps all its items.
			return new ListServicesReadOnlySelectable<T>(selectedStrings);
		}

		#endregion

        /// <summary>
        /// Each access creates a new wrapper around this list.
        /// </summary>
        public System.Collections.Generic.IEnumerable<T> DotNetEnumerable => new DotNetEnumerableWrapper<T>(this);
	}
}
