namespace Sellevia.Common.List.Template.Interfaces
{
	/// <summary>
	///     Inteface for <see cref="IEnumerable{T}" />. Dotnet has its own interface in
	///     <see cref="System.Collections.Generic.IEnumerable{T}" /> too, because <see cref="System.Collections.IEnumerable" />
	///     does not capture generic type as parameter correctly.
	/// </summary>
	/// <typeparam name="T">  </typeparam>
	public interface IEnumerable<out T> : System.Collections.IEnumerable
	{
		#region IEnumerable<T> Members

		IEnumerator<T> GetEnumerator();

		#endregion
	}
}
