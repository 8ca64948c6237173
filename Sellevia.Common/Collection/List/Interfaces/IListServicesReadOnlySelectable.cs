namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  Interface for list offering readonly access, count and selector services.
	/// </summary>
	/// <typeparam name="T"> Type of Objects in list. </typeparam>
	public interface IListServicesReadOnlySelectable<T> :
		Sellevia.Common.List.Template.Interfaces.IListServicesReadOnlySelectable<T, bool, IListSelector<T>, long, long>
	{
	}
}
