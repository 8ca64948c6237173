/*
 * Adapts a standard .NET enumerator to the library's own enumerator interface by forwarding
 * MoveNext, Reset and Current.
 */
using System.Collections;
using System.Collections.Generic;

namespace Sellevia.Common.Collection.List.Implementation {
    public class EnumeratorWrapper<T> : Common.List.Template.Interfaces.IEnumerator<T> {
        private readonly IEnumerator<T> baseEnumerator;

        public EnumeratorWrapper(IEnumerator<T> baseEnumerator) {
            this.baseEnumerator = baseEnumerator;
        }

        public IEnumerator<T> BaseEnumerator => baseEnumerator;

        public bool MoveNext() {
            return BaseEnumerator.MoveNext();
        }

        /// <summary>
        /// Forwarded as is, so this throws NotSupportedException whenever the inner enumerator
        /// comes from a C# iterator method.
        /// </summary>
        public void Reset() {
            BaseEnumerator.Reset();
        }

        public T Current => BaseEnumerator.Current;

        object IEnumerator.Current => Current;
    }
}
