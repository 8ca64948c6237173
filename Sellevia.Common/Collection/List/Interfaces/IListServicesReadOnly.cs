namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  Interface for list offering readonly access, array and reverse order.
	/// </summary>
	/// <typeparam name="T"> Type of Objects in list. </typeparam>
	public interface IListServicesReadOnly<T> : IListServicesReadOnlySelectable<T>,
		Sellevia.Common.List.Template.Interfaces.IListServicesReadOnly<T, bool, IListSelector<T>, long, long>
	{
	}
}
