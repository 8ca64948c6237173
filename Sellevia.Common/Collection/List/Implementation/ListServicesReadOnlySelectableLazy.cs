using System.Collections.Generic;
using Sellevia.Common.Collection.List.Interfaces;
using Sellevia.Common.List.Template.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation
{
	/// <summary>
	///     List with items wrapped by <see cref="System.Collections.IEnumerator" /> pattern, items are only taken from
	///     enumerator, 
	///     if they are asked for. Cache ensures, that enumerator runs once, even if accessed by different details of app.
	/// </summary>
	/// <typeparam name="T"> List item type. </typeparam>
	public class ListServicesReadOnlySelectableLazy<T> : IListServicesReadOnlySelectable<T>
	{
		/// <summary>
		/// This single source enumerator is handed to every CachedEnumerator created by
		/// GetEnumerator.
		/// </summary>
		private readonly Sellevia.Common.List.Template.Interfaces.IEnumerator<T> enumerator;
		/// <summary>
		/// Holds the items already taken from the source. It is shared by all enumerators of this
		/// list.
		/// </summary>
		private readonly IListServices<T> cacheList;

		/// <summary>
		/// Initialize list with items wrapped by <see cref="System.Collections.IEnumerator" /> pattern, items are only taken, if
		/// they are asked for.
		/// </summary>
		/// <param name="enumerable"> items, which are wrapped into an lazy <see cref="Sellevia.Common.List.Template.Interfaces.IEnumerable{T}" />. </param>
		public ListServicesReadOnlySelectableLazy(System.Collections.Generic.IEnumerable<T> enumerable)
			: this (enumerable.GetEnumerator())
		{
		}

		/// <summary>
		/// Initialize list with items wrapped by <see cref="System.Collections.IEnumerator" /> pattern, items are only taken, if
		/// they are asked for.
		/// </summary>
		/// <param name="enumerator"> items, which are wrapped into an lazy <see cref="Sellevia.Common.List.Template.Interfaces.IEnumerator{T}" />. </param>
		public ListServicesReadOnlySelectableLazy(System.Collections.Generic.IEnumerator<T> enumerator)
            : this(new EnumeratorWrapper<T>(enumerator)) 
		{
		}

		/// <summary>
		/// Initialize list with items wrapped by <see cref="System.Collections.IEnumerator" /> pattern, items are only taken, if
		/// they are asked for.
		/// </summary>
		/// <param name="enumerable"> items, which are wrapped into an lazy <see cref="Sellevia.Common.List.Template.Interfaces.IEnumerable{T}" />. </param>
		public ListServicesReadOnlySelectableLazy(Sellevia.Common.List.Template.Interfaces.IEnumerable<T> enumerable)
			: this(enumerable.GetEnumerator())
		{
		}

		/// <summary>
		/// Initialize list with items wrapped by <see cref="System.Collections.IEnumerator" /> pattern, items are only taken, if
		/// they are asked for.
		/// </summary>
		/// <param name="enumerator"> items, which are wrapped into an lazy <see cref="Sellevia.Common.List.Template.Interfaces.IEnumerator{T}" />. </param>
	    public ListServicesReadOnlySelectableLazy(Sellevia.Common.List.Template.Interfaces.IEnumerator<T> enumerator)
		{
			// Nothing is read from the source here. Reading starts when an item or Count is
			// requested.
			this.enumerator = enumerator; 

			cacheList = new ListServices<T>();
		}

		/// <summary>
		///  Loads items from enumerator only up to <see cref="index" />.
		/// </summary>
		/// <param name="index"> Item idex up to wich loading is carried out. </param>
		private void LoadAllUptoIndex(long index)
		{
			// The loop tests cacheList, not a local position, so it ends only because moving the
			// cached enumerator adds items to cacheList.
			var localEnumerator = GetEnumerator();

			// Example: index 2 needs three cached items. If three are already cached, the source
			// is not touched.
			while (cacheList.Count <= index)
			{
				var loaded = localEnumerator.MoveNext();
				// A source that ends before index is reached throws ArgumentOutOfRangeException,
				// like List<T> does for an index past the end.
				if (!loaded)
				{
					// END of List reached loop has nothing to do anymore
					throw new System.ArgumentOutOfRangeException("index");
				}
			}
		}

		/// <summary>
		///  Load all items from enumerator. 
		/// </summary>
		private void LoadAll()
		{
			var localEnumerator = GetEnumerator();

		    // Drains the source so that cacheList holds every item.
		    while (localEnumerator.MoveNext()) {}
		}

        #region IEnumerable<T> Members

        /// <summary>
		/// Get templated object from <see cref="Sellevia.Common.List.Template.Interfaces.IEnumerable{T}" />.
		/// </summary>
		/// <returns> <see cref="Sellevia.Common.List.Template.Interfaces.IEnumerator{T}" /> for item. </returns>
		public Common.List.Template.Interfaces.IEnumerator<T> GetEnumerator()
		{
            return new CachedEnumerator<T>(enumerator, cacheList);
		}

        /// <summary>
        /// See <see cref="System.Collections.IEnumerator"/>. 
        /// </summary>
        /// <returns>An IEnumerator object that can be used to iterate through collection.
        ///</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region IListServicesReadOnlySelectable<T> Members
        
        /// <summary>
        /// Gets item at index.
        /// </summary>
        /// <param name="index">Item index in list.</param>
        /// <returns>Item at index.</returns>
        public T this[long index]
        {
            get
            {
                // Loading first keeps the cacheList read at index in range.
                LoadAllUptoIndex(index);
                return cacheList[index];
            }
        }

	    /// <summary>
        /// Count of items in list.
        /// </summary>
        public long Count
        {
            get
            {
					   // Count forces the whole source to be read. Use the indexer to read only a
					   // prefix.
					   LoadAll();
					   return cacheList.Count; 
            }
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
			// This method reads no items itself. The selector and this list are passed on as they
			// are.
			return new LazyListSelectorEnumerable<T> (genericListSelector, this);
		}

		#endregion

		/// <summary>
		/// <see cref="IListServicesReadOnlySelectable{T}"/>. 
		/// </summary>
		public System.Collections.Generic.IEnumerable<T> DotNetEnumerable => new DotNetEnumerableWrapper<T>(this);
	}
}
