/*
 * The equality-based list, limited to element types that implement
 * IMustImplementEqualsAndGetHashcode; all of its behavior comes from ListServicesEqAnyType.
 */
using Sellevia.Common.Collection.List.Interfaces;
using Sellevia.Common.DotNetServices;

namespace Sellevia.Common.Collection.List.Implementation {
    public class ListServicesEq<T> : ListServicesEqAnyType<T>, IListServicesEq<T>
        where T : IMustImplementEqualsAndGetHashcode  {
        public ListServicesEq() : base() { }
    }
}
