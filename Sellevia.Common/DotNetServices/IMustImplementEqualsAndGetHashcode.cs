namespace Sellevia.Common.DotNetServices
{
	/// <summary>
	///     Interface for classes which have to implement the interfaces <see cref="System.Object.GetHashCode" /> and
	///     <see cref="System.Object.Equals" /> of Systm.object which is a implicit interface for all objects in dotnet. An
	///     implementer has to implement the following functions: <see cref="GetHashCodeOverriden" /> and
	///     <see cref="EqualsOverriden" />.
	///     This has to be done, because <see cref="System.Object.Equals" /> and <see cref="System.Object.GetHashCode" /> will
	///     normally not work with generic objects, as equals and gethashcode will use reference comparison, which may not
	///     always be, what one wants.
	/// </summary>
	/// <remarks>
	///     If you wan't to know, why you have to implement thede functions you are recommended to read some sources in
	///     hashing in internet, especially collided hashing.
	/// </remarks>
	public interface IMustImplementEqualsAndGetHashcode
	{
		/// <summary>
		///     Has to be used internal, which has to be implemented as override of <see cref="System.Object.GetHashCode" />.
		/// </summary>
		/// <returns> Hashcode for object. </returns>
		int GetHashCodeOverriden();

		/// <summary>
		///     Has to be used internal, which has to be implemented as override of <see cref="System.Object.Equals" />..
		/// </summary>
		/// <param name="obj"> The object to compare this simple type with for likeness. </param>
		/// <returns>true, if eqal.</returns>
		bool EqualsOverriden(object obj);
	}
}
