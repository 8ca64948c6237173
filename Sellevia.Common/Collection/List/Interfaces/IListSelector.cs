namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  Selector for lists of this namespace, answering with bool.
	/// </summary>
	/// <typeparam name="T"> Type of objects to select from. </typeparam>
	public interface IListSelector<in T> : Sellevia.Common.List.Template.Interfaces.IListSelector<T, bool>
	{
	}
}
