/*
 * Adapts a standard .NET IEnumerable<T> to the library's own enumerable interface, the reverse of
 * DotNetEnumerableWrapper. Every GetEnumerator call asks the inner sequence for a new enumerator
 * and wraps it in EnumeratorWrapper.
 */
using System.Collections;
using System.Collections.Generic;

namespace Sellevia.Common.Collection.List.Implementation {
    public class EnumerableWrapper<T> : Common.List.Template.Interfaces.IEnumerable<T> {
        private readonly IEnumerable<T> innerEnumerable;

        public EnumerableWrapper(IEnumerable<T> innerEnumerable) {
            this.innerEnumerable = innerEnumerable;
        }

        public Common.List.Template.Interfaces.IEnumerator<T> GetEnumerator() {
            return new EnumeratorWrapper<T>(innerEnumerable.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
