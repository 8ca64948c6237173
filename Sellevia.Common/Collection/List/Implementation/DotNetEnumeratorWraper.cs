/*
 * Adapts one of the library's own enumerators to the standard .NET IEnumerator<T> by forwarding
 * MoveNext, Reset and Current to it unchanged.
 */
using System.Collections;
using System.Collections.Generic;

namespace Sellevia.Common.Collection.List.Implementation {
    public class DotNetEnumeratorWraper<T> : IEnumerator<T> {
        private readonly Common.List.Template.Interfaces.IEnumerator<T> enumerator;

        public DotNetEnumeratorWraper(Common.List.Template.Interfaces.IEnumerator<T> enumerator) {
            this.enumerator = enumerator;
        }

        public Common.List.Template.Interfaces.IEnumerator<T> Enumerator => enumerator;

        /// <summary>
        /// Empty, so disposing the wrapper, as foreach does, leaves the wrapped enumerator
        /// untouched.
        /// </summary>
        public void Dispose() { }

        public bool MoveNext() {
            return enumerator.MoveNext();
        }

        public void Reset() {
            enumerator.Reset();
        }

        public T Current => enumerator.Current;

        object IEnumerator.Current => Current;
    }
}
