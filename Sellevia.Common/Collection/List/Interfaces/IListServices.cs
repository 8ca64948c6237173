namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  Interface for addable, indexable list with selector services.
	/// </summary>
	/// <typeparam name="T"> Type of Objects in list. </typeparam>
	public interface IListServices<T> : IListServicesReadOnly<T>, IListServicesAddableSelectable<T>,
		Sellevia.Common.List.Template.Interfaces.IListServices<T, bool, IListSelector<T>, long, long>
	{
	}
}
