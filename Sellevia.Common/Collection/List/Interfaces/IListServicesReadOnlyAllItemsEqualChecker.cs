/*
 * Exposes whether all items of a list are equal.
 */
namespace Sellevia.Common.Collection.List.Interfaces
{
	public interface IListServicesReadOnlyAllItemsEqualChecker<T>
	{
		bool AllItemsEqual { get; }
	}
}
