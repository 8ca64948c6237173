using System;
using System.Linq;
using Sellevia.Common.Collection.List.Interfaces;
using Sellevia.Common.List.Template.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation
{
	/// <summary>
	///     List of objects of type T. List supports only read access.
	/// </summary>
	/// <typeparam name="T">  Type of objects to put in list. </typeparam>
	public class ListServicesReadOnlyRecursive<T> : ListServicesReadOnly<T>, IListServicesReadOnlyRecursive<T>
	{
		#region Constructors

		/// <summary>
		///     Initializes list, so that it is empty.
		/// </summary>
		public ListServicesReadOnlyRecursive()
		{
		}

		/// <summary>
		///     Initializes list, so that it contains all objects in <see cref="System.Collections.IEnumerable" />.
		/// </summary>
		/// <param name="enumerable"> Objects to put in list. </param>
		public ListServicesReadOnlyRecursive(System.Collections.Generic.IEnumerable<T> enumerable) : base(enumerable)
		{
		}

		/// <summary>
		/// Initializes list, so that it contains all objects in <see cref="enumerable"/>.
		/// </summary>
		/// <param name="enumerable"> Objects to put in list. </param>
		public ListServicesReadOnlyRecursive(IEnumerable<T> enumerable) : base(enumerable)
		{
		}

		/// <summary>
		/// Initializes list, so that it contains all objects in <see cref="objects"/>.
		/// </summary>
		/// <param name="objects"> Objects to put in list as array of objects. </param>
		public ListServicesReadOnlyRecursive(params T[] objects) : base(objects)
		{
		}

		#endregion

		#region IListServicesRecursiveReadOnly<T> Members

		/// <summary>
		/// Tail is the sublist of all but the first element, a subset of all elements up to count-1.
		/// </summary>
		public IEnumerable<T> Tail
		{
			// Nothing is read here. The first item is skipped only when the tail is enumerated, so
			// an empty list fails at that point.
			get { return new TailEnumerable<T>(this); }
		}

		/// <summary>
		/// Head is the first element.
		/// </summary>
		public T Head
		{
			// On an empty list, the List<T> indexer throws ArgumentOutOfRangeException.
			get { return this[0]; }
		}

		/// <summary>
		/// Creates a string separated by the seperator string.
		/// </summary>
		/// <param name="seperator"> String, which separates single items.</param>
		/// <returns>String of all items separated by seperator.</returns>
		public string GetAsStringSeparatedList(string seperator)
		{
			var toStringList = new ListServices<string>();

			foreach (var item in this)
			{
				// ToString is called on every item, so a null item throws NullReferenceException.
				var itemString = item.ToString();
				toStringList.Add(itemString);
			}

			// Items 1, 2, 3 with separator ", " give "1, 2, 3". An empty list gives an empty
			// string.
			return string.Join(seperator, toStringList.ToArray());
		}

		#endregion
	}
}
