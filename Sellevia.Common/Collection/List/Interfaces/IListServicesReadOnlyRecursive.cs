namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  Interface for readonly list as head and tail.
	/// </summary>
	/// <typeparam name="T"> Type of Objects in list. </typeparam>
	public interface IListServicesReadOnlyRecursive<T> : IListServicesReadOnly<T>,
		Sellevia.Common.List.Template.Interfaces.IListServicesReadOnlyRecursive<T, bool, IListSelector<T>, long, long>
	{
	}
}
