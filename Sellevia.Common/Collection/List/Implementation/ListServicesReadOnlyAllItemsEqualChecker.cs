/*
 * Reports whether every item of a read-only list equals the first item, using that item's Equals.
 * Lists with zero or one item count as all equal. Any single mismatch returns false at once,
 * without checking the remaining items.
 */
using System.Collections.Generic;
using Sellevia.Common.Collection.List.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation
{
	public class ListServicesReadOnlyAllItemsEqualChecker<T> : IListServicesReadOnlyAllItemsEqualChecker<T>
	{
		private IListServicesReadOnly<T> list;

		public ListServicesReadOnlyAllItemsEqualChecker(IListServicesReadOnly<T> list)
		{
			List = list;
		}

		private IListServicesReadOnly<T> List
		{
			get { return list; }
			set { list = value; }
		}

		#region IListServicesReadOnlyAllItemsEqualChecker<T> Members

		public bool AllItemsEqual
		{
			get
			{
				if (List.Count == 0)
				{
					return true;
				}

				if (List.Count == 1)
				{
					return true;
				}

				// Index 0 and the first item the loop yields are the same element, so the loop
				// skips that first pass instead of comparing the item with itself.
				var first = List[0];
				var isFirstLoop = true;

				foreach (var item in List)
				{
					if (isFirstLoop)
					{
						isFirstLoop = false;
						continue;
					}

					if (!first.Equals(item))
					{
						return false;
					}
				}

				return true;
			}
		}

		#endregion
	}
}
