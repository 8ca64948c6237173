using System;
using System.Collections.Generic;
using Sellevia.Common.List.Template.Interfaces;

namespace Sellevia.Common.Collection.List.Interfaces
{
	/// <summary>
	///  Interface for list offering readonly access and addable.
	/// </summary>
	/// <typeparam name="T"> Type of Objects to put in list. </typeparam>
	public interface IListServicesAddableSelectable<T> : IListServicesReadOnlySelectable<T>,
		Sellevia.Common.List.Template.Interfaces.IListServicesAddableSelectable<T, bool, IListSelector<T>, long, long>
	{
	    /// <summary>
	    /// Exposes the list as a generic .NET enumerable for LINQ and framework code. The library's
	    /// IEnumerable extends only the non-generic interface.
	    /// </summary>
	    System.Collections.Generic.IEnumerable<T> DotNetEnumerable { get; }
	}
}
