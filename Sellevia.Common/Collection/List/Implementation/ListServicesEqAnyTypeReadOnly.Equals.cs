using System.Linq;
using Sellevia.Common.DotNetServices;

namespace Sellevia.Common.Collection.List.Implementation
{
	public partial class ListServicesEqAnyTypeReadOnly<T>
	{
		/// <summary>
		///     Compares with another list of this kind item by item, in order.
		/// </summary>
		/// <param name="obj"> Object to compare. </param>
		/// <returns>true, if obj is such a list holding equal items in the same order, otherwise false</returns>
		public bool EqualsOverriden(object obj)
		{
			var other = obj as ListServicesEqAnyTypeReadOnly<T>;

			return other != null && InnerList.SequenceEqual(other.InnerList, new EqualityComparerObjectEquals<T>());
		}
	}
}
