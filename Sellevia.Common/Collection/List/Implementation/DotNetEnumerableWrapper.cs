/*
 * Exposes one of the library's own enumerables as a standard .NET IEnumerable<T>, so it works with
 * foreach and LINQ. Each GetEnumerator call takes a fresh inner enumerator and wraps it in
 * DotNetEnumeratorWraper; the non-generic overload returns the same object.
 */
using System.Collections;
using System.Collections.Generic;

namespace Sellevia.Common.Collection.List.Implementation {
    public class DotNetEnumerableWrapper<T> : IEnumerable<T> {
        private readonly Common.List.Template.Interfaces.IEnumerable<T> enumerable;

        public DotNetEnumerableWrapper(Common.List.Template.Interfaces.IEnumerable<T> enumerable) {
            this.enumerable = enumerable;
        }

        public Common.List.Template.Interfaces.IEnumerable<T> Enumerable => enumerable;

        public IEnumerator<T> GetEnumerator() {
            return new DotNetEnumeratorWraper<T>(enumerable.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
