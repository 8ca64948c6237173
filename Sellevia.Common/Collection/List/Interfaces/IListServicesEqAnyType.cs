namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  List of objects of any type, equal to another list holding equal objects.
	/// </summary>
	/// <typeparam name="T"> Type of Objects in list. </typeparam>
	public interface IListServicesEqAnyType<T> : IListServicesEqAnyTypeReadOnly<T>, IListServices<T>
	{
	}
}
